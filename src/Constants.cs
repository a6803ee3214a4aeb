using UnityEngine;

/// <summary>
/// Game modes, stadiums and the flags and counters that the level scripts share. The mode and
/// stadium strings are also their unlock keys in PlayerPrefs.
/// </summary>
public class Constants {

	public const string GAME_MODE_PLAY_LEVELS = "GAME_MODE_PLAY_LEVELS";
	public const string GAME_MODE_AGAINST_CLOCK = "GAME_MODE_AGAINST_CLOCK";
	public const string GAME_MODE_AGINST_WALL = "GAME_MODE_AGINST_WALL";
	public const string GAME_MODE_KNOCK_OUT = "GAME_MODE_KNOCK_OUT";
	public const string GAME_MODE_EASY_COINS = "GAME_MODE_EASY_COINS";
	public const string GAME_MODE_SECS = "GAME_MODE_SECS";
	public const string GAME_MODE_Test = "GAME_MODE_Test";

	public const string STADIUM_1 = "STADIUM_1";
	public const string STADIUM_2 = "STADIUM_2";
	public const string STADIUM_3 = "STADIUM_3";
	public const string STADIUM_4 = "STADIUM_4";

	public static string LEADERBOARD_NAME = "leaderboard_levels";

	// Levels of one episode; Timer adds it once per episode after the first.
	public static int TOTAL_NUMBER_OF_LEVELS_PER_EPISODE = 100;

	public static bool WindCheck;
	public static bool timerTargetAvailable;
	public static bool canthrow = true;
	public static bool canDestory;
	public static int randomLevel;
	public static bool[] random = new bool[3];
	public static int consectiveLevelsCleared;
	public static int consectiveSuccessfulHits;
	public static int BonusScore = 1;
	public static int ClockModeLevel = 1;

	public enum RandomTargetPosition { Left, Middle, Right }
}
