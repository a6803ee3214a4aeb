/*
 * Controls the main menu. Start sets the ad state: the first visit sets OnBecomeActive without
 * calling ChangeState, and later visits set OnMainMenu and call it. Start also restores time
 * scale, selects level-play mode and hides the loading screen. Most buttons either load a scene or
 * instantiate another menu prefab and destroy this menu's root. The ad buttons set
 * AdConstants.currentState before calling AdManager.ChangeState.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MainMenuListener : MonoBehaviour {


	public GameObject loadingScreen; 
	void Start () {
		GameObject uiObject=GameObject.FindGameObjectWithTag("UI");
		// If no UI-tagged object exists, all ad handling is skipped and isFirstTime stays
		// unchanged.
		if (uiObject != null) {
			if(GameConstants.isFirstTime)
			{
				GameConstants.isFirstTime=false;
				AdConstants.currentState=AdConstants.States.OnBecomeActive;
			}else
			{
				AdConstants.currentState=AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}
		// Time.timeScale persists across scenes, so it is set back to normal speed here.
		Time.timeScale=1;
		
		updateCoins ();
		ControllerScript.GAME_MODE = Constants.GAME_MODE_PLAY_LEVELS;
		loadingScreen.SetActive (false);


	}
	
	public void addStars(){
		// Reads the stored total and writes it back plus two.
		ControllerScript.updateTotalStars (ControllerScript.getTotalStars () + 2);
	}

	public void updateCoins(){

	}
	
	public static void getSystemLanguage(){
		Debug.Log(Application.systemLanguage);
		
		
		// When several entries match, the highest matching index is stored.
		for (int i=0; i<GameConstants.lang.Length; i++) {
			
			if(Application.systemLanguage.ToString().ToLower () == GameConstants.lang[i].ToLower ())
			{
				// Stores the index into GameConstants.lang, not the name. If English matches
				// lang[2], 2 is stored. Nothing is written when no entry matches.
				PlayerPrefs.SetInt("MyLanguage", i);
			}
		}
	}
	
	public void clearAllData(){
		// Removes every PlayerPrefs key, including the MyLanguage index.
		PlayerPrefs.DeleteAll();
	} 
	
	public void UnlockNextLevel(){
		
	} 

	void Update() {
		// On Android, Escape is the back button, so pressing back on this menu quits.
		if (Input.GetKeyDown(KeyCode.Escape)) {

			Application.Quit();
		}
		
	}


	
	public void extButton() {
		Application.Quit ();
	} 

	public void CloseAlert() {		
		
	} 
	
	public void StartButtonClicked()
	{
		ControllerScript.LoadMapScene ();
		// Destroy is deferred to the end of the frame, so the scene load above is issued first.
		Destroy (this.transform.root.gameObject);
	}

	public void EditPlayerButtonClicked()
	{

		Object.Instantiate(Resources.Load("Menus/ChangePlayerMenu"));

		Destroy (this.transform.root.gameObject);

	}
	
	
	public void CustomizationMenu()
	{
		
		Object.Instantiate(Resources.Load("Menus/CustomizationMenu"));

		Destroy (this.transform.root.gameObject);

	}
	
	public void GetCoinsButtonClicked()
	{
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdController>().ShowRewardedVideo ();
		
	}
	
	public void TestButtonClicked()
	{
		ControllerScript.GAME_MODE = Constants.GAME_MODE_Test;

		// The scene loads asynchronously, and this menu is destroyed without waiting for it.
		Application.LoadLevelAsync("2.ShootWall");
		Destroy (transform.root.gameObject);
	}
	
	
	
	public void MoreGamesButtonClicked()
	{
		
		
		AdConstants.currentState = AdConstants.States.OnMoreGames;
		
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
		
	}
	
	public void TopScoresButtonClicked()
	{
		
		
	}
	
	public void SettingsButtonClicked()
	{
		
		Object.Instantiate(Resources.Load("SubMenus/Settings"));

		Destroy (transform.root.gameObject);
	}
	
	
	
	public void PlayerSelectionButtonClicked()
	{

		Object.Instantiate(Resources.Load("Menus/PlayerSelectionMenu"));

		Destroy (transform.root.gameObject);
	}
	
	public void AchievmentButtonClicked()
	{
		Debug.Log ("cgefe clidke");

	}
	
	
}
