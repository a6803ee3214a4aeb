/*
 * Holds game-wide state in static fields and wraps PlayerPrefs keys for settings, progress, coins,
 * stars and unlocked items. Each scene loader first spawns the "SubMenus/LoadingScreen" prefab,
 * then starts an async scene load, so the prefab is on screen while the load runs. Nearly every
 * setter calls PlayerPrefs.Save at once; saveMyLanguage does not. Getters supply defaults for keys
 * that were never stored. The names table is filled only once an instance's Start has run.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class ControllerScript : MonoBehaviour {

	#region public properties

	// public static variable for team1
	public static string team1 = string.Empty;

	// public static variable for team2
	public static string team2 = string.Empty;

	public static  int numberOfCicksThisGamePlay = 0;

	public static int numberOfTimesGameFinish=0;

	/// <summary>
	/// SkipLevelConfirmation.confirmSkip subtracts this from the stored coins when a level is
	/// skipped.
	/// </summary>
	public static int COINS_TO_SKIP_LEVEL = 50 ;

	public  static int TOTAL_NUMBER_OF_LEVELS = 12;

	/// <summary>
	/// Its parity picks the scene in LoadGamePlayScene, and confirmSkip increments it.
	/// </summary>
	public static int CURRENT_PLAYING_LEVEL = 1;

	public static int MAXIMUM_UNLOCK_LEVEL = 1;

	public static int MAXIMUM_LEVEL_STAR = 1;

	public static int totalStarsCollected = 50;

	public static int cornerScore = 1000;
	public static int sidePanel = 700;
	public static int topPanel = 500;
	public static int midGoal = 250;

	//language Array

	public static string [] Languages = new string[]{"ENGLISH", "FRENCH", "CHINESE", "SPANISH", "GERMAN", "JAPANESE", "RUSSIAN", "ITALIAN" };

	public static int onVideoCoinsRewardForSpin = 70;

	public static int spinRoundCost = 500;

	public static int	CURRENT_PLAYING_EPISODE=1;

	public static int currentLevelScreen = 1;

		public static int userConstantlyPlayedLevel;

		public static string[,] names;

	public static string tournamentPlaayingTeam = string.Empty;

	#endregion

	public static string winningTeam;

	public static bool isRatesUS = false;

	public static bool matchDraw = false;

	public static bool isGameEnd = false;

	public static int rateCount = 1;

	public static int initialScore = 0;

	public static bool isTorunament = false;

	public static string GAME_MODE;

	public static string STADIUM;

	// Use this for initialization
	void Start () 
	{
		// Until an instance of this component runs Start, names stays null. The static methods do
		// not need it.
		names = new string[,] {{"robin", "robin"}, {"morgan", "morgan"}};
	}

	/// <summary>
	/// Even levels load "3.GoalKeeper" and odd levels load "1.Shoot". For example, level 4 gives
	/// 4%2==0, so the goalkeeper scene loads; level 3 loads the shoot scene.
	/// </summary>
	public static void LoadGamePlayScene()
	{
		// If the prefab is missing, Resources.Load returns null and Instantiate throws before the
		// scene load starts.
		Instantiate(Resources.Load("SubMenus/LoadingScreen"));
		if(CURRENT_PLAYING_LEVEL%2==0){
			Application.LoadLevelAsync("3.GoalKeeper");
		}else{
			Application.LoadLevelAsync("1.Shoot");
		}
	}

	public static void LoadGoalkeepingScene()
	{
		Instantiate(Resources.Load("SubMenus/LoadingScreen"));
		Application.LoadLevelAsync("3.GoalKeeper");
	}

	public static void LoadMenuScene()
	{
		Instantiate(Resources.Load("SubMenus/LoadingScreen"));
		Application.LoadLevelAsync("MenuScene");
	}

	public static void LoadMapScene()
	{
		Instantiate(Resources.Load("SubMenus/LoadingScreen"));
		Application.LoadLevelAsync("Maps");
	}

	#region Static methods

	public static string[] getArrayOfTeams()
	{
		// A new array is built on each call, so a caller that changes it does not affect others.
		string[] arrayOfTeam = { "BRA", "COL", "GER", "POR", "ESP"};
		return arrayOfTeam;
	}

	#region Facebook method

	public static bool isFacebookSharingEnabled()
	{
		// The default of 1 means sharing is on until a value is stored. Any stored flag other than
		// 1 reads as off.
		return (PlayerPrefs.GetInt("FacebookSharing",1)==1);
	}

	public static void toggleFacebookSharingOnOff(int flag)
	{
		PlayerPrefs.SetInt("FacebookSharing", flag);
		PlayerPrefs.Save();
	}

	#endregion

	#region sound methods

	public static bool isSoundOn()
	{
		return (1 == PlayerPrefs.GetInt("soundEnabled", 1));
	}

	public static void toggleSoundOnOff(bool shouldSoundEnabled)
	{
		// This also starts or stops the music through BackgroundMusicController.instance, which
		// must already be set.
		if (shouldSoundEnabled)
		{
			PlayerPrefs.SetInt("soundEnabled",1);
			BackgroundMusicController.instance.play();
		}
		else
		{
			PlayerPrefs.SetInt("soundEnabled",0);
			BackgroundMusicController.instance.stop();
		}
		PlayerPrefs.Save();
	}

	public static BackgroundMusicController getBGMController()
	{
		// The lookup by tag runs on every call. If no object carries the tag, the GetComponent
		// call fails with a NullReferenceException.
		return GameObject.FindGameObjectWithTag("BGMController").GetComponent<BackgroundMusicController>();
	}

	#endregion

	#region Rate US methods

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("isRatesUS",1);
		PlayerPrefs.Save();
	}

	/** Has rate user selected yes or no after dialogue popoup **/
	public static bool hasUserRatedApp()
	{
		// This reads only the stored key. The static isRatesUS field is not updated by these
		// methods.
		return (PlayerPrefs.GetInt("isRatesUS", 0) == 1);
	}

	#endregion 

	#region Leader Board methods

	public static void submitScoreToLeaderBoard(int score, string leaderboard_key)
	{
	}

	public static void displayLeaderBoard(string leaderboard_key)
	{
	}

	#endregion

	#region Coins method

	public static bool shouldDisplayAds()
	{
		// Ads count as enabled until a status other than 1 is stored.
		return (PlayerPrefs.GetInt("ADS_KEY", 1) == 1);
	}

	public static void toggleDisplayAds(int status)
	{
		PlayerPrefs.SetInt("ADS_KEY", status);
		PlayerPrefs.Save();
	}

    //Windshow

    public static bool shouldShowWind()
    {
        return (PlayerPrefs.GetInt("WIND_KEY", 1) == 1);
    }

    public static void toggleWind(int status)
    {
        PlayerPrefs.SetInt("WIND_KEY", status);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The argument is the new total, not a change. For example, confirmSkip passes getCoins()
    /// minus 50.
    /// </summary>
    public static void updateCoins(float coins)
	{
		PlayerPrefs.SetFloat("COINS_KEY", coins);
		PlayerPrefs.Save();
	}

	public static float getCoins()
	{
		// With no default given, this returns 0 when nothing has been stored.
		return PlayerPrefs.GetFloat("COINS_KEY");
	}

	#endregion

	#region Star method

	public static void updateTotalStars(float stars)
	{
		PlayerPrefs.SetFloat("STARS_KEY", stars);
		PlayerPrefs.Save();
	}

	public static float getTotalStars()
	{
		// A never-stored total reads as 1, unlike coins, which read as 0.
		return PlayerPrefs.GetFloat("STARS_KEY", 1);
	}
	
	#endregion
	
	#region Clock related method
	
	public static void UpdateClockLevel(int level)
	{
		PlayerPrefs.SetInt("Clock_level",level);
		PlayerPrefs.Save();
	}

	public static int GetClockLevel()
	{
		return PlayerPrefs.GetInt("Clock_level",1);
	}
	
	public static void UpdateClockLevelScore(int level)
	{
		PlayerPrefs.SetInt("Clock_level_Score",level);
		PlayerPrefs.Save();
	}

	public static int GetClockLevelScore()
	{
		return PlayerPrefs.GetInt("Clock_level_Score",0);
	}
	
	#endregion
	
	#region Level method

	public static int getMaximumUnlockLevel()
	{
		return PlayerPrefs.GetInt("MAX_UNLOCK_LEVEL",1);
	}

	public static void setMaximumUnlockLevel(int level)
	{
		Debug.Log("max Unlock value");
		// The stored value is overwritten without a comparison, so passing a lower level lowers
		// saved progress.
		PlayerPrefs.SetInt("MAX_UNLOCK_LEVEL", level);
		PlayerPrefs.Save();
	}

	public static void saveMyLanguage(int myLanguage)
	{
		// No Save here, so the value reaches disk only at a later PlayerPrefs.Save or when the
		// application quits.
		PlayerPrefs.SetInt("MyLanguage", myLanguage);
	}
	
	public static int loadMyLanguage()
	{
		return PlayerPrefs.GetInt("MyLanguage",0);
	}

	public static void saveLevelStars(int level, int stars)
	{
		// Each level gets its own key; level 3, for example, uses "Stars_OfLevel_3". getLevelStars
		// returns 0 for a level with nothing saved.
		PlayerPrefs.SetInt("Stars_OfLevel_"+level,stars);
		PlayerPrefs.Save();
	}

	public static int getLevelStars(int level)
	{
		return PlayerPrefs.GetInt("Stars_OfLevel_"+level);
	}
	
	public static void SetSelectedGoalkeeper(string name)
	{
		PlayerPrefs.SetString("Goalkeeper_Texture",name);
		PlayerPrefs.Save();
	}
	
	public static string GetSelectedGoalkeeper()
	{
		// An unset selection returns an empty string; the same holds for the goal net, grass and
		// football getters.
		return PlayerPrefs.GetString("Goalkeeper_Texture");
	}
	
	public static void SetSelectedGoalNet(string name)
	{
		PlayerPrefs.SetString("GoalNet",name);
		PlayerPrefs.Save();
	}
	
	public static string GetSelectedGoalNet()
	{
		return PlayerPrefs.GetString("GoalNet");
	}
	
	public static void SetSelectedGrass(string name)
	{
		PlayerPrefs.SetString("Grass",name);
		PlayerPrefs.Save();		
	}
	
	public static string GetSelectedGrass()
	{
		return PlayerPrefs.GetString("Grass");
	}
	
	public static void SetSelectedFootball(string name)
	{
		PlayerPrefs.SetString("Football",name);
		PlayerPrefs.Save();
	}
	
	public static string GetSelectedFootball()
	{
		return PlayerPrefs.GetString("Football");
	}
	
	public static void UnlockFootball(string num)
	{
		// The key is "Football_" plus num. A status of 1 means unlocked and 0 means never
		// unlocked; GoalNet_ and Grass_ keys follow the same scheme.
		PlayerPrefs.SetInt("Football_"+num,1);
		PlayerPrefs.Save();
	}
	
	public static int GetFootballStatus(string num)
	{
		return PlayerPrefs.GetInt("Football_"+num);
	}
	
	public static void UnlockGoalNet(string num)
	{
		PlayerPrefs.SetInt("GoalNet_"+num,1);
		PlayerPrefs.Save();		
	}
	
	public static int GetGoalNetStatus(string num)
	{
		return PlayerPrefs.GetInt("GoalNet_"+num);
	}
	
	public static void UnlockGrass(string num)
	{
		PlayerPrefs.SetInt("Grass_"+num,1);
		PlayerPrefs.Save();
	}
	
	public static int GetGrassStatus(string num)
	{
		return PlayerPrefs.GetInt("Grass_"+num);
	}

	public static int getMaximumUnlockEpisode()
	{
		return PlayerPrefs.GetInt("MAX_UNLOCK_EPISODE",1);
	}
	
	public static void setMaximumUnlockEpisode(int level)
	{
		PlayerPrefs.SetInt("MAX_UNLOCK_EPISODE", level);
		PlayerPrefs.Save();
	}

	#endregion

	#region item related methos

	public static bool isItemUnlocked(string key)
	{
		// Only a stored 1 counts as unlocked. Missing keys and any other number read as locked.
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	public static void unlockItem(string key)
	{
		PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.Save();
	}

	#endregion

	/** Tournament Related Method **/
	public static string getSelectedTeam()
	{
		// The default "BRA" is the first entry of getArrayOfTeams.
		return PlayerPrefs.GetString("CURRENT_TEAM","BRA");
	}
	
	public static void setSelectedTeam(string team)
	{
		PlayerPrefs.SetString("CURRENT_TEAM",team);
		PlayerPrefs.Save();
	}

	public static int getTopScore()
	{
		return PlayerPrefs.GetInt("SCORE_",0);
	}

	public static void setTopScore(int score)
	{
		// The score is overwritten unconditionally, so a caller must compare against getTopScore
		// first to keep the best score.
		PlayerPrefs.SetInt("SCORE_", score);
		PlayerPrefs.Save();
	}

	#endregion
}
