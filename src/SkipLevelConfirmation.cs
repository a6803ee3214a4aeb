/*
 * Skip-level dialog. On start it may report a coins achievement from the game score. Confirming
 * pays the skip cost, unlocks and advances to the next level, and loads that level's scene at
 * normal time scale.
 */
using UnityEngine;

public class SkipLevelConfirmation : MonoBehaviour {

	public GameObject background;

	void Start () 
    {
        // Integer division: a score of 150000 gives 150, which is above 100, so 150 is passed on;
        // this happens only while ads are enabled.
        if (ControllerScript.shouldDisplayAds() && ((int)GameManager.instance.score/1000)>100)
        {
            AchievmentHandlingManager.isCoinsAchievementUlock((int)GameManager.instance.score / 1000);
        }
        float current_score = GameManager.instance.score;
	}
	
	public void mainMenuButtonCLicked()
	{
		Application.LoadLevel("MenuScene");
		Time.timeScale = 1;
	}

	public void CancelRequest()
	{
	}
	
	public void confirmSkip()
	{
		int number =ControllerScript.CURRENT_PLAYING_LEVEL + 1;
		
		ControllerScript.updateCoins(ControllerScript.getCoins()-ControllerScript.COINS_TO_SKIP_LEVEL);
		ControllerScript.setMaximumUnlockLevel(number);
		ControllerScript.CURRENT_PLAYING_LEVEL++;
		print("coins deducted");
		// Time scale is restored before loading so the next scene does not start paused.
		Time.timeScale =1;
		loadGamePlayScene();
	}
	
	private void loadGamePlayScene()
	{
		print("invoke called");
		ControllerScript.LoadGamePlayScene();
	}

}
