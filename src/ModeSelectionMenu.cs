/*
 * Either swaps to another menu prefab and destroys this one, or sets the game mode and leaderboard
 * name on shared statics and loads gameplay.
 */
using UnityEngine;

public class ModeSelectionMenu: MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LevelButtonClicked(){
		
		Object.Instantiate(Resources.Load("Menus/EpisodeSelectionMenu"));
		
		Destroy (transform.root.gameObject);
	}
	
	public void BackButtonClicked(){

		Object.Instantiate(Resources.Load("Menus/MainMenu"));
		
		Destroy (transform.root.gameObject);
	}

	public void ClockModeClicked(){
		Constants.LEADERBOARD_NAME = "leaderboard_time";
		// Both timed modes use the same leaderboard name. The statics are set before loading so
		// they are in place when gameplay starts.
		ControllerScript.GAME_MODE = Constants.GAME_MODE_AGAINST_CLOCK;	
		ControllerScript.LoadGamePlayScene ();
	}

	public void KnockOutButtoonClicked(){
		Constants.LEADERBOARD_NAME = "leaderboard_time";
		ControllerScript.GAME_MODE = Constants.GAME_MODE_KNOCK_OUT;
		ControllerScript.LoadGamePlayScene ();
	}
	
}
