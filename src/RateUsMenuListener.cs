using UnityEngine;
using UnityEngine.SceneManagement;

public class RateUsMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void RateUsButtonClicked()
	{
		ControllerScript.userHasRatedApp ();

		loadNextMenu ();
		Destroy ( gameObject.transform.root.gameObject );
	}

	public void RemindLaterButtonClicked ()
	{
		loadNextMenu ();
		Destroy ( gameObject.transform.root.gameObject );
	}

	private void loadNextMenu ()
	{
		ControllerScript.userConstantlyPlayedLevel = 0;
		GameManager.instance.LevelComplete ();
	}
}
