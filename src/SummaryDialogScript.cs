using UnityEngine;
using UnityEngine.UI;

public class SummaryDialogScript : MonoBehaviour {

	public GameObject background;
	public GameObject Ball;
	public GameObject Target;
	public GameObject SkipButton;
	public GameObject restartBtn;
	public GameObject mainBtn;
	public GameObject mainBtn2;

	private float TargetScore;
	private float resultCoins;

	void Start () 
	{

		if ( ControllerScript.CURRENT_PLAYING_LEVEL >= 101 )
		{
			restartBtn.SetActive ( false );
			mainBtn.SetActive ( false );
			mainBtn2.SetActive ( true );
		} 
		else 
		mainBtn2.SetActive ( false );
		Constants.WindCheck = false;

		AdConstants.currentState = AdConstants.States.OnPause;
		Constants.timerTargetAvailable = false; 
		Constants.randomLevel = 0;
		Constants.canthrow = true;
		if ( GameObject.FindGameObjectWithTag ( "Finish" ))
		{
			Ball = GameObject.FindGameObjectWithTag ( "Finish" );
			Ball.SetActive ( false );
		}

		AdConstants.currentState = AdConstants.States.OnGameOver;
		GameObject.FindGameObjectWithTag ( "UI" ).GetComponent < AdManager >().ChangeState ();
		resultCoins = GameManager.addedCoins;
		float score = GameManager.instance.score;
		TargetScore = GameConstants.targetScore [ Constants.ClockModeLevel - 1 ];
	}


	public void mainMenuButtonCLicked()
	{


		Time.timeScale = 1;

		GameManager.addedCoins = 0;

		Application.LoadLevel ( "MenuScene" );

	}
	public void playAgainButtonCLicked()
	{
		ControllerScript.LoadGamePlayScene ();
		
		Time.timeScale= 1;
		
		GameManager.addedCoins = 0;

		Destroy ( gameObject.transform.root.gameObject);
	}

	public void SkipLevel()
	{
		if ( ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS )
		{
			int currentLevel = ControllerScript.CURRENT_PLAYING_LEVEL + 1;
			if ( ControllerScript.TOTAL_NUMBER_OF_LEVELS >= currentLevel )
			{
				if ( currentLevel <= ControllerScript.getMaximumUnlockLevel () )
				{
					ControllerScript.CURRENT_PLAYING_LEVEL ++;
					Time.timeScale = 1;
					ControllerScript.LoadGamePlayScene ();
					print ("max levels:" + ControllerScript.TOTAL_NUMBER_OF_LEVELS);
					print ( "level skipped" );
				}
			}


		}
		else if ( ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK )
		{
			if ( GameManager.instance.score >= TargetScore )
			{
				ControllerScript.UpdateClockLevel ( Constants.ClockModeLevel + 1 );
				ControllerScript.UpdateClockLevelScore ( ( int ) GameManager.instance.score );
				Time.timeScale = 1;
				ControllerScript.LoadGamePlayScene ();
			}
		}

		GameManager.addedCoins = 0;
	}

	private void loadGamePlayScene()
	{
		print ( "invoke called" );
		ControllerScript.LoadGamePlayScene ();
	}
}
