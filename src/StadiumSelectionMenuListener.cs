/*
 * Lets the player pick a stadium. Start destroys the lock overlays of stadiums that are already
 * unlocked. Each button sets ControllerScript.STADIUM, and buttons 2–4 also set coinsRequired.
 * performUnlockCheckOnStadium then starts the game if the stadium is unlocked, or otherwise opens
 * a purchase or get-coins dialogue. processUnlockItem charges the price and unlocks the stadium
 * stored by the last click.
 */
using UnityEngine;

public class StadiumSelectionMenuListener : MonoBehaviour {

	/// <summary>
	/// Holds the price of the last clicked stadium so processUnlockItem, which is called
	/// separately, can charge it.
	/// </summary>
	private float coinsRequired;	
	
	public GameObject stadium2Lock;
	public GameObject stadium3Lock;
	public GameObject stadium4Lock;
	
	// Use this for initialization
	void Start () {	
		if (ControllerScript.isItemUnlocked (Constants.STADIUM_2)) {
			Destroy (stadium2Lock);
		}
		if (ControllerScript.isItemUnlocked (Constants.STADIUM_3)) {
			Destroy (stadium3Lock);
		}
		if (ControllerScript.isItemUnlocked (Constants.STADIUM_4)) {
			Destroy(stadium4Lock);
		}
		updateCoinsLabel ();
	}
	
	public void BackButtonClicked()
	{
		// In level-play mode, Back returns to level selection. Otherwise it returns to the
		// game-mode menu.
		if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS) {

			Object.Instantiate (Resources.Load ("Menus/LevelSelectionMenu"));
			
			Destroy (transform.root.gameObject);
		} else {
			
			Object.Instantiate(Resources.Load("Menus/GameModeSelectionMenu"));
			
			Destroy (transform.root.gameObject);
		}
	}
	
	public void Stadium1ButtonClicked()
	{
		// Stadium 1 has no price and skips the unlock check.
		ControllerScript.STADIUM = Constants.STADIUM_1;
		startGame ();	
	}
	
	public void Stadium2ButtonClicked()
	{		
		coinsRequired = 1000;
		ControllerScript.STADIUM = Constants.STADIUM_2;
		performUnlockCheckOnStadium ();		
	}
	
	public void Stadium3ButtonClicked()
	{
		coinsRequired = 3000;
		ControllerScript.STADIUM = Constants.STADIUM_3;
		performUnlockCheckOnStadium ();
	}
	
	public void Stadium4ButtonClicked()
	{
		coinsRequired = 5500;
		ControllerScript.STADIUM = Constants.STADIUM_4;
		performUnlockCheckOnStadium ();
	}
	
	private void updateCoinsLabel()
	{

	}
	
	private void startGame(){
		Debug.Log ("Load Game Play Scene");		
		ControllerScript.LoadGamePlayScene ();
	}
	
	public void processUnlockItem(){
		// With 3200 coins, buying stadium 3 at 3000 leaves 200.
		ControllerScript.updateCoins (ControllerScript.getCoins () - coinsRequired);
		ControllerScript.unlockItem (ControllerScript.STADIUM);		
		AchievmentHandlingManager.isUnlockItemAchievementUnlock ("achievement_unlockfirststadium");
		startGame ();		
	}
	
	private void performUnlockCheckOnStadium(){		
		if (!ControllerScript.isItemUnlocked (ControllerScript.STADIUM)) {			
			// An equal amount is enough: 1000 coins can buy stadium 2.
			if(ControllerScript.getCoins ()>=coinsRequired){				
				Object.Instantiate(Resources.Load("Dialogues/ConfirmPurchaseDialogue"));
			}else{
				Object.Instantiate(Resources.Load("Dialogues/GetCoinsDialogue"));
			}
		} else {
			startGame ();
		}
	}	
}
