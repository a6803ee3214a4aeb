/*
 * Runs the in-match HUD and the end-of-level flow through one scene singleton. It reads counters
 * from GameManager and static ControllerScript state to refresh the score label and the star fill
 * bar. On a win it computes a one-to-three star rating, saves it, and fills the completion panel.
 * The description and level-up panels slide with iTween, and iTween completion callbacks pause
 * time or reset images. SetupHudForLevels must run before updateScore, because it captures the
 * totals used as denominators.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Assets;
using Assets.Plugins.SmartLevelsMap.Scripts;

public class HUDManagerScript : MonoBehaviour
{
	public GameObject TargetScoreLable;
	public GameObject rewardImage;
	public GameObject LevelUpImage;

	/// <summary>
	/// Shared scratch value written by both ManageStars and UpdateStarSlider; it always ends
	/// clamped to 0..3.
	/// </summary>
	private float ratio;
	public GameObject WindDirection;
	public GameObject timerOrModeIDLabel1;
	public GameObject Hud; //scorerHUDAndPauseButtonParentGamebject
	public bool isTimeActive;
	/// <summary>
	/// Captured once in SetupHudForLevels; until then it stays 0 and the score label reads "n / 0".
	/// </summary>
	private float totalTargets;
	private float totalGoals;

	/// <summary>
	/// The first instance to run Awake becomes the singleton; any later copy destroys its own
	/// GameObject.
	/// </summary>
	private static HUDManagerScript mInstance = null;
	public static HUDManagerScript instance{
		get{
			return mInstance;
		}
	}

	public GameObject[] Stars;
	public GameObject LevelCompletePanel;
	public GameObject LevelDescriptionPanel;
	public GameObject restartBtn;
	public GameObject mainBtn;
	public GameObject nextLevelBtn;

	public Text rewardScoreLabel1;
	public Text scoreLabel1;
	public Text scoreText;
	public Text shootOrTimeText1;
	public Text levelNumber_Complete1;
	public Text scoreOnComplete1;
	public Text levelNumber_Fail1;
	public Image starSlider1;
	public Text secondsShots1;

	/// <summary>
	/// Fill fraction for starSlider1, starting full at 1 before the first UpdateStarSlider call.
	/// </summary>
	private float starRatio = 1f;

	public void Awake()
	{
		if (mInstance == null) {
			mInstance = this;
		} else {
			Destroy (this.gameObject);
		}
	}

	private void Start()
	{
		// The label shows one less than the current level counter, the same offset used by the
		// completion code and by ManageStars.
		levelNumber_Complete1.text = "Level " + (ControllerScript.CURRENT_PLAYING_LEVEL-1 ).ToString();
		Hud = GameObject.FindGameObjectWithTag ("HUD");

		// Levels above 100 get only the main button, moved to x = 0 with its y and z kept.
		if (ControllerScript.CURRENT_PLAYING_LEVEL > 100) {
			restartBtn.SetActive (false);
			nextLevelBtn.SetActive (false);
			mainBtn.transform.localPosition = new Vector3 (0f, mainBtn.transform.localPosition.y, mainBtn.transform.localPosition.z);
		}
         
		// The reward image starts at zero scale; rewardAnimationCompleted returns it to zero after
		// each reward.
		rewardImage.transform.localScale = new Vector3 (0f,0f,0f);
		rewardScoreLabel1.gameObject.SetActive (false);

		//Disable All the Stars
		for (int i = 0; i < Stars.Length; i++) {
			Stars [i].SetActive (false);
		}
	}

	void Update()
	{
		// Copies Timer's static countdown into GameManager every frame, so star rating and slider
		// read the current time.
		GameManager.instance.timeRemaining = Timer.timer;
	}

	public void pauseButtonClicked()
	{
		// Pauses only while time is running, so repeated clicks can't open several pause menus.
		if (Time.timeScale > 0) {
			Time.timeScale = 0f;
			Instantiate (Resources.Load ("SubMenus/PauseMenu"));
		}
	}

	public void SetupHudForLevels()
	{
		// Timed levels let the Timer count down; otherwise the label shows remaining hits and the
		// Timer is disabled.
		if (isTimeActive) {
			timerOrModeIDLabel1.GetComponent<Timer> ().enabled = true;
		} else {
			secondsShots1.text = "" + GameManager.instance.hitsRemaining;
			timerOrModeIDLabel1.GetComponent<Timer> ().enabled = false;
		}

		totalTargets = GameManager.instance.targetRemaining;
		totalGoals = GameManager.instance.goalsRemaining;
	}

	public void setupHudForMode()
	{
		// Every mode except against-the-clock removes the Timer component outright; the
		// against-clock branch keeps it.
		if (ControllerScript.GAME_MODE == Constants.GAME_MODE_PLAY_LEVELS) {
			TargetScoreLable.SetActive (false);
			Destroy(timerOrModeIDLabel1.gameObject.GetComponent<Timer>());  
		} 
		else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGAINST_CLOCK) {
		}
		else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_AGINST_WALL) {
			Destroy(timerOrModeIDLabel1.gameObject.GetComponent<Timer>());  
		}	else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_KNOCK_OUT) {
			Destroy(timerOrModeIDLabel1.gameObject.GetComponent<Timer>());
		}	else if (ControllerScript.GAME_MODE == Constants.GAME_MODE_EASY_COINS) {
			Destroy(timerOrModeIDLabel1.gameObject.GetComponent<Timer>());
		}	
	}

	private void ManageProgressBar(bool isGoalLevel)
	{
	}

	public void updateScore()
	{
		UpdateStarSlider ();
		// Shows progress as destroyed/total targets, or scored/total goals on goal levels, e.g. "3
		// / 5".
		if (!GameManager.instance.isGoalLevel) {
			scoreLabel1.text = GameManager.instance.targetDestroyed + " / " + totalTargets;
		} else {
			scoreLabel1.text = GameManager.instance.Goals + " / " + totalGoals;
		}

	}

	public void updateRemainingKicks()
	{
		if (!isTimeActive)
			shootOrTimeText1.text = "Shots";
		else
			shootOrTimeText1.text = "time";
		// Refreshes the star bar after the caption changes, since time or shots left feed its
		// fraction.
		UpdateStarSlider ();
	}

	public void updateLevelLabel()
	{
	}

	public void playRewardAnimationForScore(int score)
	{
	}

	private void onLevelComplete()
	{	
		// ManageStars runs first, so MAXIMUM_LEVEL_STAR is set before LevelComplete and before
		// ShowLevelComplete passes it to LevelsMap.
		ManageStars ();
		GameManager.instance.LevelComplete ();

		// Levels up to 100 read "Level n"; anything higher reads "Challenge".
		if (ControllerScript.CURRENT_PLAYING_LEVEL - 1 < 101) {
			levelNumber_Complete1.text = "Level " + (ControllerScript.CURRENT_PLAYING_LEVEL - 1).ToString ();
		} else {
			levelNumber_Complete1.text = "Challenge";
		}

		scoreOnComplete1.text = GameManager.instance.score.ToString();
	}


	public void ShowLevelComplete()
	{
		Debug.Log ("1.win ");	
		// The isLevelOver flag makes completion run once, even if the timer and the final goal
		// both call in.
		if (GameManager.instance.isLevelOver){
			Debug.Log ("2.Level over ");
			return;
		}
		GameManager.instance.isLevelOver = true;
		// Each branch ends in onLevelComplete; the rated-app check only changes what is logged.
		if (ControllerScript.CURRENT_PLAYING_LEVEL > 10 && ControllerScript.userConstantlyPlayedLevel >= 4) {
			Debug.Log ("Has user already rated the app : " + ControllerScript.hasUserRatedApp ());
			if (!ControllerScript.hasUserRatedApp ()) {
				onLevelComplete ();

			} else {
				onLevelComplete ();
			}
		} else {
			onLevelComplete ();
		}


		Debug.Log ("3.playing level: " + ControllerScript.CURRENT_PLAYING_LEVEL);
		// Uses the same minus-one level index and the star count just stored by ManageStars.
		LevelsMap.CompleteLevel(ControllerScript.CURRENT_PLAYING_LEVEL-1, ControllerScript.MAXIMUM_LEVEL_STAR); 

	}
	private void ManageStars()
	{
		// starValue is a zero-based index 0..2; the stored star count is starValue + 1.
		int starValue = 2;

		// Gameplay stars
		if (Application.loadedLevelName.Equals ("1.Shoot")) {
			if (isTimeActive) {
				float timePercentageRemaining = GameManager.instance.timeRemaining * 100 / GameManager.instance.totalTimeForThisLevel;
				if (timePercentageRemaining <= 35) {
					starValue = 0;

				} else if( timePercentageRemaining > 35 && timePercentageRemaining < 70 ){
					starValue = 1;
				} else {
					starValue = 2;
				}
			 
			} else {
				float hitPercentageRemaining = GameManager.instance.hitsRemaining * 100 / GameManager.instance.totalHitsForThisLevel;
				if (hitPercentageRemaining <= 35) {
					starValue = 0;
				} else if( hitPercentageRemaining > 35 && hitPercentageRemaining < 70 ){
					starValue = 1;
				} else {
					starValue = 2;
				}
			}
		} else {
			if (isTimeActive) {
				// Other scenes: the clamped score in thousands, minus half of goals plus targets
				// (capped at 2), clamped to 0..3. E.g. score 2500 with 2 goals gives 2.5 - 1 =
				// 1.5, so starValue 1. Timed and untimed branches compute the same value.
				float currentScore = Mathf.Clamp (GameManager.instance.score, 0, 4000);
				ratio = (currentScore / 1000) - Mathf.Clamp (((GameManager.instance.Goals + GameManager.instance.targetDestroyed) / 2), 0, 2);

				ratio = Mathf.Clamp (ratio, 0, 3);

				if (ratio <= 1) {
					starValue = 0;
				} else if (ratio > 1 && ratio <= 2) {
					starValue = 1;
				} else {
					starValue = 2;
				}
			} else {

				float currentScore = Mathf.Clamp (GameManager.instance.score, 0, 4000);
				ratio = (currentScore / 1000) - Mathf.Clamp (((GameManager.instance.Goals + GameManager.instance.targetDestroyed) / 2), 0, 2);

				ratio = Mathf.Clamp (ratio, 0, 3);

				if (ratio <= 1) {
					starValue = 0;
				} else if (ratio > 1 && ratio <= 2) {
					starValue = 1;
				} else {
					starValue = 2;
				}

			}
		}

		ControllerScript.MAXIMUM_LEVEL_STAR = starValue + 1;
		// The star total grows only by the gain over the saved best: best 1, now 3 adds 2; best 3,
		// now 1 adds 0 through Mathf.Max.
		ControllerScript.updateTotalStars (ControllerScript.getTotalStars () + Mathf.Max (ControllerScript.MAXIMUM_LEVEL_STAR - ControllerScript.getLevelStars (ControllerScript.CURRENT_PLAYING_LEVEL - 1), 0));
		// The saved best is overwritten only when this run is higher.
		if (ControllerScript.getLevelStars (ControllerScript.CURRENT_PLAYING_LEVEL - 1) < starValue + 1) {
			ControllerScript.saveLevelStars (ControllerScript.CURRENT_PLAYING_LEVEL - 1, starValue + 1);
		}

		// Reveals stars 0..starValue and scales each to full after a 0.5 s delay; Stars needs at
		// least three entries.
		for (int i = 0; i <= starValue; i++) {
			Stars [i].SetActive (true);
			iTween.ScaleTo (Stars[i], iTween.Hash ("scale", new Vector3 (1,1,1), "time", 1.2f, "delay", 0.5f));
		}


		// Hides the star right after the last earned one, unless all stars were earned.
		if (starValue < Stars.Length - 1) {
			Stars [starValue + 1].SetActive (false);
		}
	}

	public void UpdateStarSlider()
	{
		// Uses the same formulas as ManageStars, but as a continuous fraction: remaining/total in
		// the shoot scene, otherwise ratio / 3 (ratio 1.5 fills half).
		if (Application.loadedLevelName.Equals ("1.Shoot")) {
			if (isTimeActive) {
				starRatio = GameManager.instance.timeRemaining / GameManager.instance.totalTimeForThisLevel;
			} else {
				starRatio = GameManager.instance.hitsRemaining / GameManager.instance.totalHitsForThisLevel;
			}
		} else {
			if (isTimeActive) {
				float currentScore = Mathf.Clamp (GameManager.instance.score, 0, 4000);
				ratio = (currentScore / 1000) - Mathf.Clamp (((GameManager.instance.Goals + GameManager.instance.targetDestroyed) / 2), 0, 2);

				ratio = Mathf.Clamp (ratio, 0, 3);
				starRatio = ratio / 3f;
			} else {

				float currentScore = Mathf.Clamp (GameManager.instance.score, 0, 4000);
				ratio = (currentScore / 1000) - Mathf.Clamp (((GameManager.instance.Goals + GameManager.instance.targetDestroyed) / 2), 0, 2);
				ratio = Mathf.Clamp (ratio, 0, 3);
				starRatio = ratio / 3f;
			}
		}

		starSlider1.fillAmount = starRatio;
	}

	private void ScaleBack()
	{
		// Sets every star back to zero scale, so the next ScaleTo grows it from nothing.
		for (int i = 0; i < Stars.Length; i++) {
			Stars[i].gameObject.transform.localScale = Vector3.zero;
		}
	}

	public void ShowLevelDescription()
	{

		// The panel slides to local (0, 70); its iTween completion calls pause(), which freezes
		// time until StartGameplay.
		playAnimation (LevelDescriptionPanel);
		if (GameManager.instance.isGoalLevel){
			// The level data is indexed directly by CURRENT_PLAYING_LEVEL, unlike the completion
			// code's minus one. Goal and non-goal levels fill the label the same way.
			if (LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled) {
				secondsShots1.text = LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].levelTime.ToString ();
			} else {
				secondsShots1.text = LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits.ToString ();
			}

		}
		else {
			if (LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].isTimeEnabled) {
				secondsShots1.text = LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].levelTime.ToString ();
			} else {
				secondsShots1.text = LevelInstatination.levelsArray [ControllerScript.CURRENT_PLAYING_LEVEL].remainingHits.ToString ();
			}
		}
		//Disable All the Stars
		for (int i = 0; i < Stars.Length; i++) {
			Stars [i].SetActive (false);
		}
	}
	public void StartGameplay()
	{
		LevelDescriptionPanel.SetActive (false);
		// Time resumes before the panel slides away, so its move and the Invoke delays below can
		// run.
		Time.timeScale = 1f;
		AnimationCompleted (LevelDescriptionPanel.gameObject);
		if (Application.loadedLevelName.Equals("3.GoalKeeper")){	

			// In the goalkeeper scene, Mode 1 level 2 waits for the tutorial to end before the AI
			// shoots; other cases shoot after 1.3 s.
			if (PlayerPrefs.GetInt ("Mode") == 1){
				if (ControllerScript.CURRENT_PLAYING_LEVEL == 2){
					if (!GoalKeeperToutorial.endToutorial){
						StartCoroutine ("waiting");	
					}
				}else{
					Invoke ("callForAIShoot", 1.3f);
				}
			} else {
				Invoke ("callForAIShoot", 1.3f);
			}
		} else {
			// In other scenes, Mode 1 level 1 starts the tutorial.
			if ( PlayerPrefs.GetInt ("Mode") == 1 &&  ControllerScript.CURRENT_PLAYING_LEVEL == 1){
				coupleLevelManager.StartToutorial = true;
			}
		}

	}
	/// <summary>
	/// Checks the tutorial flag once per frame, then schedules the AI shot 1.3 s after it turns
	/// true.
	/// </summary>
	IEnumerator waiting () {
		while (!GoalKeeperToutorial.endToutorial){
			yield return null;
			Debug.Log ("waiting" + GoalKeeperToutorial.endToutorial);
		}
		Debug.Log ("Shooting now");
		Invoke ("callForAIShoot", 1.3f);
	}
	private void callForAIShoot()
	{
		ShootAI.shareAI.shoot ();
	}
	/// <summary>
	/// Steps the level counter back one before reloading; after a win the counter already points
	/// past the finished level.
	/// </summary>
	public void restartComplete()
	{		
		Time.timeScale = 1f;
		ControllerScript.CURRENT_PLAYING_LEVEL--;
		ControllerScript.LoadGamePlayScene ();
	}

	public void Restart()
	{
		Time.timeScale = 1f;
		// Reloads with the counter unchanged.
		ControllerScript.CURRENT_PLAYING_LEVEL = ControllerScript.CURRENT_PLAYING_LEVEL;
		ControllerScript.LoadGamePlayScene ();
	}
	public void NextLevel()
	{
		// Loads the next level only within the first 100. The counter was already advanced on
		// completion. The streak count feeds the check in ShowLevelComplete.
		if(ControllerScript.CURRENT_PLAYING_LEVEL <= 100){
			Time.timeScale = 1f;
			ControllerScript.userConstantlyPlayedLevel++;
			ControllerScript.LoadGamePlayScene ();
		}
	}

	private void pause()
	{
		Time.timeScale = 0f;
	}
	private void play()
	{
		Time.timeScale = 1f;
	}
	public void playAnimation(GameObject  go)
	{
		iTween.MoveTo (go, iTween.Hash ("x", 0f, "y",70f,"Time",1.5f, "islocal", true, "oncomplete", "pause", "oncompletetarget", gameObject));
	}

	private void AnimationCompleted(GameObject  go)
	{
		// Moves the panel to local y 950 over 1.5 s; no completion callback is attached.
		iTween.MoveTo (go, iTween.Hash ("x", 0f, "y", 950f, "islocal", true, "Time", 1.5f));
	}

	public void showReward()
	{
		// Adds scoreValue to the number already in scoreText, so that text must parse as an
		// integer. The popped label is hidden again in OnRewardAnimCompleted.
		rewardScoreLabel1.text = "+" + GameManager.instance.scoreValue.ToString ();
		rewardScoreLabel1.gameObject.SetActive (true);
		scoreText.text = (int.Parse (scoreText.text) + (int)GameManager.instance.scoreValue).ToString ();
		iTween.ScaleTo (rewardScoreLabel1.gameObject, iTween.Hash ("x", 1, "y", 1,"z", 1, "Time", 1.5f, "oncomplete", "OnRewardAnimCompleted", "oncompletetarget", gameObject));
	}

	public void OnRewardAnimCompleted()
	{
		rewardScoreLabel1.transform.localScale = new Vector3 (0f,0f,0f);
		rewardScoreLabel1.gameObject.SetActive (false);
	}

	private void rewardAnimationCompleted()
	{
		rewardImage.transform.localScale = new Vector3 (0f,0f,0f);
		// Throwing is allowed again only once the reward image has been reset.
		Constants.canthrow = true;
	}

	public void playLevelUpAnimation()
	{
		// Moves the level-up image to (-25, 244), then revelUpAnimationCompleted sends it to y
		// 511.1.
		iTween.MoveTo (LevelUpImage, iTween.Hash ("x", -25f, "y", 244f, "Time", 1, "islocal", true, "oncomplete", "revelUpAnimationCompleted", "oncompletetarget", gameObject));
	}
	private void revelUpAnimationCompleted()
	{
		iTween.MoveTo (LevelUpImage, iTween.Hash ("x", -25f, "y", 511.1074f, "islocal", true, "Time", 1));
	}

	public void MoreGamesButtonClicked()
	{
	}

	public void HomeButton()
	{
		// Resets time scale, which a pause may have left at 0, and clears addedCoins before
		// loading the menu in the background.
		Time.timeScale = 1f;
		GameManager.addedCoins = 0;
		Application.LoadLevelAsync ("MenuScene");
	}



  
}
