/*
 * Drives a three-page level-selection panel. The arrow buttons call SlideLeft or SlideRight, which
 * step the shared ControllerScript.currentLevelScreen by one page and pass the target to
 * moveToPage. moveToPage tweens the panel to that page's local x position over one second and
 * records the new page. Other buttons load another menu prefab from Resources and destroy this
 * menu's root object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionDragScript : MonoBehaviour {


	public GameObject panel;
	public static LevelSelectionDragScript share;
	// Use this for initialization
	void Start () {
		updateCoinsLabel ();


		// The page counter is static, so it is reset here to keep a value from an earlier visit
		// from making the arrows step from the wrong page.
		ControllerScript.currentLevelScreen = 1;
		
		if(ControllerScript.currentLevelScreen==1)
		{
			
		}
		
		ShowLockedImage (false);
		ShowComingSoon (false);
	}

	public void ShowLockedImage(bool setTo){
		
	}
	
	public void ShowComingSoon(bool setTo){	
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void TopScoresButtonClicked()
	{

	}

	public void MoreGamesButtonClicked()
	{

		AdConstants.currentState = AdConstants.States.OnMoreGames;
		
		// The ad state must be assigned before ChangeState is called on the UI-tagged object's
		// AdManager.
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
		
	}
	
	public void SettingsButtonClicked()
	{
		// Destroy takes effect at the end of the frame, so the Settings prefab is still created
		// below.
		Destroy(transform.root.gameObject);
		
		Object.Instantiate(Resources.Load("SubMenus/Settings"));
	}

	/// <summary>
	/// Moves right only from pages 1 and 2. On page 3, or any other value, nothing happens.
	/// </summary>
	public void SlideRight(){
		
		
		if(ControllerScript.currentLevelScreen==1)
		{

			Debug.Log(" panel value is " + panel);
			moveToPage(2);
			
		}else if(ControllerScript.currentLevelScreen==2){
			
			moveToPage(3);
			
		}
	}

	/// <summary>
	/// Moves left only from pages 3 and 2. Page 1 stays put.
	/// </summary>
	public void SlideLeft(){
		
		
		if(ControllerScript.currentLevelScreen==3)
		{
			
			moveToPage(2);
			
		}else if(ControllerScript.currentLevelScreen==2){
			
			moveToPage(1);
		}
	}

	/// <summary>
	/// Page numbers outside 1–3 are ignored and leave the counter unchanged. For example, page 2
	/// tweens the panel to local x -1957.4.
	/// </summary>
	void moveToPage(int pageNumber){


		if (pageNumber == 1) {

			iTween.MoveTo (panel, iTween.Hash ("position", new Vector3 (-385f, 0f, 0f), "islocal", true, "time", 1));

			ControllerScript.currentLevelScreen=1;

		} else if (pageNumber == 2) {

			iTween.MoveTo (panel, iTween.Hash ("position", new Vector3 (-1957.4f, 0, 0), "islocal", true, "time", 1));

			ControllerScript.currentLevelScreen=2;

		} else if (pageNumber == 3) {

			iTween.MoveTo (panel, iTween.Hash ("position", new Vector3 (-3416.8f, 0, 0), "islocal", true, "time", 1));

			ControllerScript.currentLevelScreen=3;
		}

	}
	
	
	public void backButtonClicked()
	{
		Object.Instantiate(Resources.Load("Menus/MainMenu"));
		
		Destroy(transform.root.gameObject);
	}
	
	public void leftArrowButtonClicked()
	{
		SlideLeft();
	}

	public void rightArrowButtonClicked()
	{
		SlideRight();
	}
	
	private void updateCoinsLabel()
	{

	}
	
}
