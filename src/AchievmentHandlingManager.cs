/*
 * Turns the current level, an item id or a count of thousands of coins into an achievement key (5
 * thousand gives achievement_coins5), and sends every key through one report-once path.
 */
using UnityEngine;

/// <summary>
/// Reports each achievement once through GameCenterManagerScript, remembering it in PlayerPrefs.
/// </summary>
public class AchievmentHandlingManager {

	public static void isLevelAchievementUnlock()
	{
		unlockOnce("achievement_level" + ControllerScript.CURRENT_PLAYING_LEVEL);
	}

	public static void isUnlockItemAchievementUnlock(string achievementId)
	{
		unlockOnce(achievementId);
	}

	public static void isCoinsAchievementUlock(int thousands)
	{
		unlockOnce("achievement_coins" + thousands);
	}

	private static void unlockOnce(string achievementId)
	{
		if (PlayerPrefs.GetInt(achievementId) == 1)
		{
			return;
		}
		// The flag is set and saved before the report, so even if reporting throws, later calls
		// stop at the check above.
		PlayerPrefs.SetInt(achievementId, 1);
		PlayerPrefs.Save();
		Debug.Log("Achievement unlocked: " + achievementId);
		GameCenterManagerScript.UnlockAchievement(achievementId);
	}
}
