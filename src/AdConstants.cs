using UnityEngine;

/// <summary>
/// The ad state that the screens hand to AdManager, the store links, and the ads setting, which
/// ControllerScript keeps.
/// </summary>
public class AdConstants {

	public enum States { OnBecomeActive, OnMainMenu, OnPlaying, OnPause, OnGameOver, OnMoreGames }

	public static States currentState = States.OnBecomeActive;

	public static string developerAccountLink = "https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID";
	public static string packageName = "YOUR_PACKAGE_NAME";

	public static void disableAds()
	{
		ControllerScript.toggleDisplayAds(0);
	}

	public static bool shoudDisplayAds()
	{
		return ControllerScript.shouldDisplayAds();
	}
}
