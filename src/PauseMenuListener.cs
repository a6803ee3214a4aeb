using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuListener : MonoBehaviour {

	public GameObject restartBtn;

	void Awake()
	{
		if ( ControllerScript.CURRENT_PLAYING_LEVEL > 100 )
		{
			restartBtn.SetActive ( false );
		}

		if ( ControllerScript.GAME_MODE != Constants.GAME_MODE_PLAY_LEVELS ) 
		{
			ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		}
		for(int i = 0; i<Constants.random.Length ; i++ )
		{
			Constants.random[ i ] = false;
		}
		Constants.randomLevel = 0;
		Constants.timerTargetAvailable = false;
	}

	// Use this for initialization
	void Start () {
		AdConstants.currentState = AdConstants.States.OnPause;
	
	}

	public void ResumeButtonClicked()
	{
		Time.timeScale = 1;

		Destroy ( gameObject.transform.root.gameObject );

	}
	public void playAgainButtonCLicked()
	{
		ControllerScript.CURRENT_PLAYING_LEVEL = ControllerScript.CURRENT_PLAYING_LEVEL;

		ControllerScript.LoadGamePlayScene ();

		

		Time.timeScale = 1;

		GameManager.addedCoins = 0;
	}

	public void mainMenuButtonClicked()
	{
		
		
		Time.timeScale = 1;
		float score = GameManager.instance.score;		
		
		Application.LoadLevel ( "MenuScene" );
		
	}

}
