using UnityEngine;

public class ConfirmPurchaseDialogueListener : MonoBehaviour {


	public static float value = 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void confirmPurchaseButtonClicked()
	{
		print(GameObject.FindGameObjectWithTag("MenuListener").name);
		// The unlock itself runs in the object tagged MenuListener. This dialog only forwards the
		// confirm and then closes.
		GameObject.FindGameObjectWithTag("MenuListener").SendMessage("processUnlockItem");
		Destroy(transform.root.gameObject);
	}

	public void cancelButtonClicked()
	{
		Destroy(transform.root.gameObject);
	}

}
