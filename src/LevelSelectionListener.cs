/*
 * Handles clicks on a level tile whose GameObject name is its level number. Start finds the
 * LevelSelectionDragScript on the object named MenuListener.
 */
using UnityEngine;

public class LevelSelectionListener : MonoBehaviour {


	private LevelSelectionDragScript levelSelectionDragScript; 


	void Awake(){
	
		Debug.Log ("3. MainMenu:" + System.DateTime.Now); 

	}

	// Use this for initialization
	void Start () {	
		levelSelectionDragScript=GameObject.Find("MenuListener").GetComponent<LevelSelectionDragScript>();
	}

	private void turnOffLockedLabel(){
		levelSelectionDragScript.ShowLockedImage (false);
	}
	private void hideComingSoon(){
		
		levelSelectionDragScript.ShowComingSoon (false);
	}

	private void OnClick()
	{

		// Plays only if the number is at or below both the maximum unlocked level and 100.
		// int.Parse throws if the name is not an integer.
		if (int.Parse (name) <= ControllerScript.getMaximumUnlockLevel () && int.Parse (name) <= 100) {
			ControllerScript.CURRENT_PLAYING_LEVEL = int.Parse (gameObject.name);
			ControllerScript.LoadGamePlayScene ();

		} else if(int.Parse (name) > 100)
		{
		}
	}
}
