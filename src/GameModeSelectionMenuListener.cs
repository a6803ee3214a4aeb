/*
 * On start, this may switch the ad manager to its playing state and removes the lock overlays of
 * unlocked modes. Each mode button writes the shared GAME_MODE and leaderboard name before
 * leaving, for later screens to read. Easy coins first passes an unlock check that opens a
 * purchase or get-coins dialog. processUnlockItem then charges coinsRequired and unlocks whatever
 * GAME_MODE holds at that moment.
 */
using UnityEngine;

public class GameModeSelectionMenuListener : MonoBehaviour {
	
	private float coinsRequired;
	public GameObject easyCoinsModeLock;
	public GameObject agaisntWallModeLock;

	// Use this for initialization
	void Start () {
		if (ControllerScript.shouldDisplayAds()) {
		    // Finds the ad canvas by the "UI" tag; if none exists, the state change is skipped.
		    GameObject canvasForAd = GameObject.FindGameObjectWithTag("UI");
			if(canvasForAd != null){
				AdConstants.currentState = AdConstants.States.OnPlaying;
				canvasForAd.GetComponent<AdManager>().ChangeState();
			}
		}



		if(ControllerScript.isItemUnlocked(Constants.GAME_MODE_AGINST_WALL))
		{
			Destroy(agaisntWallModeLock);
		}
		
		if(ControllerScript.isItemUnlocked(Constants.GAME_MODE_EASY_COINS))
		{
			Destroy(easyCoinsModeLock);
		}

		updateCoinsLabel ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BackButtonClicked()
	{
		Instantiate (Resources.Load("Menus/MainMenu"));
		Destroy (transform.root.gameObject);
	}
	
	public void FreeKicksButtonClicked()
	{
		// Unlike the other modes, this goes straight to level selection rather than stadium
		// selection.
		ControllerScript.GAME_MODE = Constants.GAME_MODE_PLAY_LEVELS;
		Constants.LEADERBOARD_NAME = "leaderboard_levels";

		Instantiate (Resources.Load("Menus/LevelSelectionMenu"));
		Destroy (transform.root.gameObject);
	}

	public void AgainstClockButtonClicked()
	{
		ControllerScript.GAME_MODE = Constants.GAME_MODE_AGAINST_CLOCK;
		Constants.LEADERBOARD_NAME = "leaderboard_time";

		openStadiumSelectionMenu ();
	}
	
	public void KnockOutButtonClicked()
	{
		ControllerScript.GAME_MODE = Constants.GAME_MODE_KNOCK_OUT;
		Constants.LEADERBOARD_NAME = "leaderboard_ko";
		openStadiumSelectionMenu ();
	}
	
	public void EasyCoinsButtonClicked()
	{
		// The only assignment of coinsRequired, so processUnlockItem charges 6000 after this
		// button, or 0 if it was never pressed.
		coinsRequired = 6000;
		ControllerScript.GAME_MODE = Constants.GAME_MODE_EASY_COINS;
		Constants.LEADERBOARD_NAME = "leaderboard_coins";

		performUnlockCheckOnGameModes ();
	}

	public void secButtonClicked()
	{
		ControllerScript.GAME_MODE = Constants.GAME_MODE_SECS;
		Constants.LEADERBOARD_NAME = "leaderboard_secs";

		openStadiumSelectionMenu ();
	}
	
	public void AgainstWallButtonClicked()
	{
	}

	private void openStadiumSelectionMenu()
	{
		Instantiate (Resources.Load ("Menus/StadiumSelectionMenu"));
		Destroy (transform.root.gameObject);
	}

	public void processUnlockItem()
	{
		// Charges before unlocking; the mode unlocked comes from GAME_MODE, so it must still be
		// the one checked in performUnlockCheckOnGameModes.
		ControllerScript.updateCoins(ControllerScript.getCoins() - coinsRequired);
		ControllerScript.unlockItem(ControllerScript.GAME_MODE);
		if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS) {
			AchievmentHandlingManager.isUnlockItemAchievementUnlock ("achievement_unlockgamemode");		
		}

		openStadiumSelectionMenu ();
	}

	private void updateCoinsLabel()
	{
	}

	private void performUnlockCheckOnGameModes()
	{
		// With the mode locked and a cost of 6000, a balance of 7000 opens the confirm dialog and
		// 5000 opens the get-coins dialog.
		if(!ControllerScript.isItemUnlocked(ControllerScript.GAME_MODE))
		{
			if(ControllerScript.getCoins() >= coinsRequired)
			{
				Instantiate(Resources.Load("Dialogues/ConfirmPurchaseDialogue"));
			}
			else
			{
				Instantiate(Resources.Load("Dialogues/GetCoinsDialogue"));
			}
		}
		else
		{
			openStadiumSelectionMenu();
		}
	}
}
