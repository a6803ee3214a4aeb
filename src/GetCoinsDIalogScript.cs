using UnityEngine;

public class GetCoinsDIalogScript : MonoBehaviour {

	public static float requiredCoins = 0f;

	// Use this for initialization
	void Start () { }
	// Update is called once per frame
	void Update () { }
	public void GetCoinsButtonClicked()
	{
		Destroy(transform.root.gameObject);
		// Both this dialog and the tagged Menu are removed before the shop opens, so only the shop
		// remains.
		Destroy(GameObject.FindGameObjectWithTag("Menu"));
		Instantiate(Resources.Load("Menus/CoinsShopMenu"));
	}

	public void cancelButtonClicked()
	{ 	Destroy(transform.root.gameObject); }
}
