/*
 * On start, removes the lock overlays of episodes already unlocked. An episode button either opens
 * level selection or, for a locked episode, publishes the coin shortfall and shows the get-coins
 * dialog.
 */
using UnityEngine;

public class EpisodeMenuListener : MonoBehaviour {

	public GameObject episodeTwoLock;
	public GameObject episodeThreeLock;
	public static int requredCoins;
	
	// Use this for initialization
	void Start () {
		updateCoins ();

		// 3 removes both locks and 2 removes only episode two's; any other value keeps both.
		switch (ControllerScript.getMaximumUnlockEpisode ()) {
		case 3:
			Destroy(episodeThreeLock);
			Destroy(episodeTwoLock);
			break;
		case 2:
			Destroy(episodeTwoLock);
			break;
		}
	}
	
	public void BackButtonClicked()
	{
		Instantiate (Resources.Load ("Menus/ModeSelectionMenu"));
		Destroy (transform.root.gameObject);
	}

	public void EpisodeOnceButtonClicked()
	{
		ControllerScript.CURRENT_PLAYING_EPISODE = 1;
		openLevelMenu ();
	}

	public void EpisodeTwoButtonClicked()
	{
		Debug.Log (gameObject.name);
		// Set before the check, so it stays 2 even when the episode is locked and no menu opens.
		ControllerScript.CURRENT_PLAYING_EPISODE = 2;
		if (ControllerScript.CURRENT_PLAYING_EPISODE <= ControllerScript.getMaximumUnlockEpisode ()) {
			openLevelMenu ();
		} else {
			requredCoins = 200;
			// Clamped at zero: a cost of 200 with 150 coins gives 50, and with 300 coins gives 0.
			GetCoinsDIalogScript.requiredCoins = Mathf.Max (requredCoins - ControllerScript.getCoins (), 0);

			displayLockedDoalog (requredCoins);
		}
	}

	public void EpisodeThreeButtonClicked()
	{
		ControllerScript.CURRENT_PLAYING_EPISODE = 3;

		if (ControllerScript.CURRENT_PLAYING_EPISODE <= ControllerScript.getMaximumUnlockEpisode ()) {
			openLevelMenu ();
		} else {
			requredCoins = 400;
			GetCoinsDIalogScript.requiredCoins = Mathf.Max (requredCoins - ControllerScript.getCoins (), 0);
			displayLockedDoalog (requredCoins);
		}
	}

	private void displayLockedDoalog(int coinsRequiredToUnlock)
	{
		Instantiate (Resources.Load ("Dialogues/GetCoinsDialogue"));
	}

	public void processUnlockItem()
	{
	}

	private void openLevelMenu()
	{
		Instantiate (Resources.Load ("Menus/LevelSelectionMenu"));
		// Level selection always opens in levels mode, whichever mode was set earlier.
		ControllerScript.GAME_MODE = Constants.GAME_MODE_PLAY_LEVELS;
		Destroy (gameObject.transform.root.gameObject);
	}
	private void updateCoins()
	{
	}
}
