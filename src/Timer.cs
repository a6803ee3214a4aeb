using UnityEngine;

public class Timer : MonoBehaviour
{
	public static float timer = 199.0f;
	
	void Start()
	{
		int levelIndex = ControllerScript.CURRENT_PLAYING_LEVEL+ (ControllerScript.CURRENT_PLAYING_EPISODE-1)* Constants.TOTAL_NUMBER_OF_LEVELS_PER_EPISODE;
		timer = LevelInstatination.levelsArray[levelIndex].levelTime +2;
	}
	
	void Update()
	{
#if UNITY_EDITOR
		if(  Input.GetKey(KeyCode.A)){
			timer = 2;
		}
#endif
		if (Time.timeScale == 0.0f) {
			return;		
		}

		timer -= Time.deltaTime;

		if( timer <=0 && !GameManager.instance.isLevelOver)
		{
			if (Application.loadedLevelName.Equals ("3.GoalKeeper")) {
				if (GameManager.instance.targetRemaining != 0 || GameManager.instance.goalsRemaining != 0 ) {
					AchievmentHandlingManager.isLevelAchievementUnlock ();
					ControllerScript.CURRENT_PLAYING_LEVEL++; 
					if (ControllerScript.getMaximumUnlockLevel () < ControllerScript.CURRENT_PLAYING_LEVEL && ControllerScript.CURRENT_PLAYING_LEVEL <= 100) {
						ControllerScript.setMaximumUnlockLevel (ControllerScript.CURRENT_PLAYING_LEVEL);
					}
					Debug.Log ("1. time over");

					HUDManagerScript.instance.ShowLevelComplete ();
					GameManager.instance.SaveCoins ();
				

					gameObject.SetActive (false);

				} else {
					GameManager.instance.displaySummaryDilog ();
				}

			} else {  
				GameManager.instance.displaySummaryDilog ();
			}
		}
	}
}
