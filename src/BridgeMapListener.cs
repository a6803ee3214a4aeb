using System.Collections.Generic;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Connects the level map to gameplay. It subscribes to LevelsMap's LevelSelected and LevelReached
/// events on enable and unsubscribes on disable. Start scans the stored star counts for the highest
/// unlocked level. Reaching a level notifies an AdManager when a "UI"-tagged object exists, updates
/// the saved highest-played counters with an analytics event, stores the level in
/// ControllerScript.CURRENT_PLAYING_LEVEL and loads the gameplay scene.
/// </summary>
public class BridgeMapListener : MonoBehaviour {

	#region SmartLevelMap code

	public int SelectedLevelNumber;

	/// <summary>
	/// Static, so every instance and the static methods read progress through this single manager.
	/// </summary>
	private static IMapProgressManager _mapProgressManager = new PlayerPrefsMapProgressManager();

	public static int currentLevelNumber;

	// Use this for initialization
	void Start () {

		CheckUnlockedLevel();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region User methods

		
		public static void CheckUnlockedLevel()
		{
			// Levels 0 and 1 are never locked, so the result is at least 1. For example, with
			// stars on levels 1 and 2 but not 3, level 4 is the first locked one and
			// currentLevelNumber ends at 3.
			for ( int i=0 ; !IsLevelLocked(i) ;i++)
			{
				currentLevelNumber = i;
			}
		}


        public static bool IsLevelLocked(int number)
        {
            // Level N counts as unlocked once level N-1 has at least one star.
            return number > 1 && (_mapProgressManager.LoadLevelStarsCount(number - 1) == 0);
        }
    #endregion
    #region Smart Level Map

    public void OnEnable()
    {
        LevelsMap.LevelSelected += OnLevelSelected;
        LevelsMap.LevelReached += OnLevelReached;
    }

    public void OnDisable()
    {
        LevelsMap.LevelSelected -= OnLevelSelected;
        LevelsMap.LevelReached -= OnLevelReached;
    }
    private void OnLevelSelected(object sender, LevelReachedEventArgs e)
    {
        if (LevelsMap.GetIsConfirmationEnabled())
        {
            // The selection is recorded only when the map asks for confirmation.
            SelectedLevelNumber = e.Number;
        }

    }

    private void OnLevelReached(object sender, LevelReachedEventArgs e)
    {
		if (GameObject.FindGameObjectWithTag("UI") != null)
		{
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		
		
		GameConstants.MaximumLevelPlayed = GameConstants.getMaximumLevelPlayed();
		GameConstants.initialMaximumLevelPlayed = GameConstants.getinitialMaximumLevelPlayed();
		// Levels above 80 are compared with MaximumLevelPlayed and the rest with
		// initialMaximumLevelPlayed. Each branch saves the old value plus one, then holds the
		// current level in memory. For example, a max of 85 with level 87 saves 86 and keeps 87.
		if (ControllerScript.CURRENT_PLAYING_LEVEL > 80 && ControllerScript.CURRENT_PLAYING_LEVEL > GameConstants.MaximumLevelPlayed)
		{
			GameConstants.MaximumLevelPlayed++;
			GameConstants.saveMaximumLevelPlayed(GameConstants.MaximumLevelPlayed);
			GameConstants.MaximumLevelPlayed = ControllerScript.CURRENT_PLAYING_LEVEL;
			Analytics.CustomEvent("LevelNumber", new Dictionary<string, object> { { "levelHigh", e.Number } });
		}
		else if (ControllerScript.CURRENT_PLAYING_LEVEL > GameConstants.initialMaximumLevelPlayed)
		{
			GameConstants.initialMaximumLevelPlayed++;
			GameConstants.saveinitialMaximumLevelPlayed(GameConstants.initialMaximumLevelPlayed);
			GameConstants.initialMaximumLevelPlayed = ControllerScript.CURRENT_PLAYING_LEVEL;


			Analytics.CustomEvent("LevelNumber", new Dictionary<string, object> { { "level", e.Number } });
		}

		// CURRENT_PLAYING_LEVEL still holds the previous level during the comparisons above, so it
		// must be overwritten only here.
		ControllerScript.CURRENT_PLAYING_LEVEL = e.Number;

		ControllerScript.LoadGamePlayScene ();
    }

	public void Back()
	{
		MenuManager.state = MenuManager.menuState.MAIN_MENU;

		ControllerScript.LoadMenuScene ();

		MainMenuHandler.back = true;

	}
    #endregion 

	#endregion

}
