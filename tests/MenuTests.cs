/*
 * Drives the menu scene through command strings and checks the resulting scene objects, saved
 * preferences and printed text. Boy3WithGirl2 builds a complete profile, and ToMap extends it
 * through the story panel into the map, so most tests start from one of these. Menu and Shown look
 * objects up by name on every call, so they reflect whatever scene is loaded at that moment.
 * Several tests call Restart, and their later assertions depend on preferences written before it
 * still being there.
 */
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
	/// <summary>
	/// Picks the boy path, character 3 as player and character 2 as mate, then returns to the main
	/// menu. J1 expects this to report player 3 with mate 2, and to place Boy3 at x -2 and Girl2 at
	/// x 2.
	/// </summary>
	static readonly string[] Boy3WithGirl2 = { "send MainMenuHandler BtnController boy", "send SelectAvatar ChangeCharector 3", "send SelectAvatar Next",
		"send SelectAvatar ChangeCharector 2", "send SelectAvatar Next2", "send MainMenuHandler BtnController mainMenu" };

	/// <summary>
	/// Looked up again on each access rather than cached, because loading a scene replaces the
	/// objects.
	/// </summary>
	static MainMenuHandler Menu => GameObject.Find("MainMenuHandler").GetComponent<MainMenuHandler>();

	/// <summary>
	/// Relies on the object's implicit bool conversion, so any name that Find does not return
	/// counts as not shown.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name);

	/// <summary>A profile, then the story panel's mode: the map opens.</summary>
	void ToMap(int mode)
	{
		Do(Boy3WithGirl2);
		// J4 checks right after this that the loaded level is Maps and that the chosen mode is
		// saved.
		Do("send MainMenuHandler BtnController story", "send ModeHandler setMode " + mode, "run 0.1");
	}

	/// <summary>
	/// Starts at gender selection and builds the profile. After quit and Restart, the main menu
	/// opens directly with both characters in place, the mate's icon and the top bar, which shows
	/// the profile outlives the restart. The last lines reopen character selection and take the
	/// girl path, which reports Player : 0 instead of keeping character 3.
	/// </summary>
	[Fact]
	public void J1_ABoysProfileOpensTheMainMenuAfterARestart()
	{
		Assert.True(Shown("GenderSelection"));
		var output = Do(Boy3WithGirl2);
		Assert.Contains("player: 3mate : 2", output);
		Assert.Contains("Boy3 at (-2.0, 0.0, 0.0)", Do("show"));
		Do("quit");
		Restart();
		var show = Do("show");
		Assert.True(Menu.MainMenu.activeSelf);
		Assert.False(Shown("GenderSelection"));
		Assert.Contains("Boy3 at (-2.0, 0.0, 0.0)", show);
		Assert.Contains("Girl2 at (2.0, 0.0, 0.0)", show);
		Assert.Contains("FemaleIcon", show);
		Assert.True(Shown("TopBar"));
		Do("send MainMenuHandler BtnController CharSelection");
		Do(Boy3WithGirl2);
		Assert.Contains("Player : 0", Do("send MainMenuHandler BtnController CharSelection", "send MainMenuHandler BtnController girl", "send SelectAvatar Next"));
	}

	/// <summary>
	/// Walks through the story, settings and shop panels, checking that each opens as the previous
	/// one closes and that the main menu is hidden only while the story panel is open. The four
	/// link buttons each print an OpenURL line, and only the address prefix is checked. Character
	/// selection shows gender selection with Back active and Next inactive, and Escape there quits
	/// the application.
	/// </summary>
	[Fact]
	public void J2_MenuScreensOpenAndCloseAndLinksPrintTheirAddress()
	{
		Do(Boy3WithGirl2);
		Do("send MainMenuHandler BtnController story");
		Assert.True(Shown("ModeHandler"));
		Assert.False(Menu.MainMenu.activeSelf);
		Do("send MainMenuHandler BtnController storyBack", "send MainMenuHandler BtnController settigns");
		Assert.True(Shown("Settings") && Menu.MainMenu.activeSelf && !Shown("ModeHandler"));
		Do("send MainMenuHandler BtnController Settigns Back", "send MainMenuHandler BtnController shop");
		Assert.True(!Shown("Settings") && Shown("ShopScript"));
		var links = Do("send MainMenuHandler BtnController more", "send MainMenuHandler BtnController rateus",
			"send MainMenuHandler BtnController shear", "send MainMenuHandler BtnController watchVideo");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=", links);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", links);
		Assert.Contains("OpenURL: https://www.facebook.com/", links);
		Assert.Contains("OpenURL: https://www.youtube.com/channel/", links);
		Do("send MainMenuHandler BtnController CharSelection");
		Assert.True(Shown("GenderSelection") && !Menu.MainMenu.activeSelf && !Shown("MyTransform") && Menu.Back.activeSelf && !Menu.Next.activeSelf);
		Assert.Contains("Application.Quit", Do("key Escape", "run 0.02"));
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Toggling music and sound once turns both off, shows their off icons and saves music = 1;
	/// toggling again turns them back on. toggleSoundOnOff true starts the background music and
	/// false stops it, since no playing appears afterward. Level 1 in mode 3 plays the snow clip,
	/// and Home brings back the menu clip.
	/// </summary>
	[Fact]
	public void J3_SoundAndMusicFlipAndEachSceneGetsItsClip()
	{
		Assert.Contains("Music audio on MenuSound", Do("show"));
		Do("send MainMenuHandler MusicController", "send MainMenuHandler soundControler");
		var show = Do("show", "prefs");
		Assert.Contains("Music audio off", show);
		Assert.Contains("Sound audio off", show);
		Assert.True(Menu.musicOf.activeSelf && Menu.soundOf.activeSelf && !Menu.musicOn.activeSelf);
		Assert.Contains("music = 1", show);
		Do("send MainMenuHandler MusicController", "send MainMenuHandler soundControler");
		Assert.Contains("Music audio on", Do("show"));
		Do("send ControllerScript toggleSoundOnOff true");
		Assert.Contains("BackgroundMusicController audio on MenuSound playing", Do("show"));
		Do("send ControllerScript toggleSoundOnOff false");
		Assert.DoesNotContain("playing", Do("show"));
		ToMap(3);
		Do("send LevelsMap TapLevel 1", "run 0.5");
		Assert.Contains("Music audio on snow", Do("show"));
		Do("send GameManager HomeButton", "run 0.5");
		Assert.Contains("Music audio on MenuSound", Do("show"));
		Do("send MainMenuHandler reset", "run 0.1");
		// An empty prefs listing shows that reset deletes every key, not only the profile, which
		// is why gender selection appears again.
		Assert.Equal("", Do("prefs"));
		Assert.True(Shown("GenderSelection"));
	}

	/// <summary>
	/// Entering the map in mode 2 saves 2 under Mode. Playing the daily challenge from there sets
	/// clear2 to 1. Back in the story panel only Lock2 is hidden while Lock1 and Lock3 stay, so the
	/// hidden lock matches the number of the cleared key.
	/// </summary>
	[Fact]
	public void J4_ModeIsSavedAndAClearedChallengeHidesItsLock()
	{
		ToMap(2);
		Assert.Equal("Maps", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
		Do("send DailyChallengeScript playDailyChallengeButton", "run 1");
		Assert.Equal(1, PlayerPrefs.GetInt("clear2"));
		Do("send GameManager HomeButton", "run 0.5", "send MainMenuHandler BtnController story");
		Assert.True(Shown("Lock1") && !Shown("Lock2") && Shown("Lock3"));
	}

	[Fact]
	public void J5_OpenLevelsLoadTheirSceneALockedOneStaysAndBackOpensTheStory()
	{
		// CURRENT_PLAYING_LEVEL is static, so it is set before the map opens to start from a known
		// value.
		ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		ToMap(1);
		Do("send LevelsMap TapLevel 2");
		Assert.Equal("Maps", Application.loadedLevelName);
		var output = Do("send LevelsMap TapLevel 1");
		Assert.Contains("Analytics: LevelNumber level=1", output);
		Assert.Equal("1.Shoot", Application.loadedLevelName);
		// Three goals in level 1 earn 3 stars under MapLevelStars_1, which opens level 2 but
		// leaves level 3 locked, as the taps below show.
		Do("run 2", "send GameManager StartGameplay", "shot goal CornerLeft", "shot goal Top", "shot goal Left", "run 2");
		Assert.Equal(3, PlayerPrefs.GetInt("MapLevelStars_1"));
		Do("send GameManager HomeButton", "run 0.5", "send MainMenuHandler BtnController story", "send ModeHandler setMode 1", "run 0.1");
		Do("send LevelsMap TapLevel 3");
		Assert.Equal("Maps", Application.loadedLevelName);
		Assert.Contains("Analytics: LevelNumber level=2", Do("send LevelsMap TapLevel 2"));
		Assert.Equal("3.GoalKeeper", Application.loadedLevelName);
		Assert.Equal(2, ControllerScript.CURRENT_PLAYING_LEVEL);
		Do("run 0.5");
		// Loading Maps directly rather than through the menu checks that Back from the map still
		// opens the story panel and not the main menu.
		Application.LoadLevel("Maps");
		Do("run 0.1", "send BridgeMapListener Back", "run 0.1");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.True(Shown("ModeHandler"));
		Assert.False(Menu.MainMenu.activeSelf);
	}

	/// <summary>
	/// The daily challenge button stays hidden until level 1 is completed, here with 2 stars, and
	/// Maps is reloaded. After the challenge is played, the unlock button appears. After 12
	/// addStars calls, subtractHours leaves 1 total star, changes PlayDate and hides the unlock
	/// button.
	/// </summary>
	[Fact]
	public void J6_DailyChallengeOpensAtLevel2ClosesAfterPlayAndStarsOpenIt()
	{
		ToMap(1);
		Assert.False(Shown("DailyChallengeButton"));
		LevelsMap.CompleteLevel(1, 2);
		Application.LoadLevel("Maps");
		Do("run 0.1");
		Assert.True(Shown("DailyChallengeButton") && !Shown("UnlockChallengeButton"));
		Assert.Contains("Random Challenges:10", Do("send DailyChallengeScript playDailyChallengeButton"));
		// The challenge picks one of two levels at random, so either is accepted and the loaded
		// scene is checked against the one picked.
		Assert.InRange(ControllerScript.CURRENT_PLAYING_LEVEL, 101, 102);
		Assert.Equal(ControllerScript.CURRENT_PLAYING_LEVEL == 101 ? "1.Shoot" : "3.GoalKeeper", Application.loadedLevelName);
		var played = PlayerPrefs.GetString("PlayDate");
		Do("send GameManager HomeButton", "run 0.5");
		for (int i = 0; i < 12; i++) Do("send MenuListener addStars");
		Do("send MainMenuHandler BtnController story", "send ModeHandler setMode 1", "run 0.1");
		Assert.True(Shown("UnlockChallengeButton"));
		Do("send DailyChallengeScript subtractHours", "run 0.1");
		Assert.Equal(1, ControllerScript.getTotalStars());
		Assert.NotEqual(played, PlayerPrefs.GetString("PlayDate"));
		Assert.False(Shown("UnlockChallengeButton"));
	}

	/// <summary>
	/// Completing level 1 with 3 and then 1 stars keeps level 2 open and level 3 locked. After one
	/// addStars call, subtractHours still leaves the total at 3, keeps PlayDate and keeps the
	/// unlock button. With IsConfirmationEnabled set, tapping the open level 2 stays on Maps and
	/// only records it as SelectedLevelNumber.
	/// </summary>
	[Fact]
	public void TooFewStarsSpendNothingAndTheMapKeepsBestStarsAndAsksForConfirmation()
	{
		ToMap(1);
		LevelsMap.CompleteLevel(1, 3);
		LevelsMap.CompleteLevel(1, 1);
		Assert.False(BridgeMapListener.IsLevelLocked(2));
		Assert.True(BridgeMapListener.IsLevelLocked(3));
		Application.LoadLevel("Maps");
		Do("run 0.1", "send DailyChallengeScript playDailyChallengeButton", "send GameManager HomeButton", "run 0.5");
		Do("send MenuListener addStars", "send MainMenuHandler BtnController story", "send ModeHandler setMode 1", "run 0.1");
		var played = PlayerPrefs.GetString("PlayDate");
		Do("send DailyChallengeScript subtractHours", "run 0.1");
		Assert.Equal(3, ControllerScript.getTotalStars());
		Assert.Equal(played, PlayerPrefs.GetString("PlayDate"));
		Assert.True(Shown("UnlockChallengeButton"));
		GameObject.Find("LevelsMap").GetComponent<LevelsMap>().IsConfirmationEnabled = true;
		Do("send LevelsMap TapLevel 2");
		Assert.Equal("Maps", Application.loadedLevelName);
		Assert.Equal(2, GameObject.Find("BridgeMapListener").GetComponent<BridgeMapListener>().SelectedLevelNumber);
	}

	/// <summary>
	/// Going back from the girl path returns to gender selection without the avatar picker. A
	/// profile of Girl4 as player and Boy1 as mate survives Restart, placed at x -2 and x 2 with
	/// the male icon. With music off before a level opens, show still names MenuSound, so the
	/// level's clip does not replace it.
	/// </summary>
	[Fact]
	public void AGirlsProfileKeepsHerAtMyTransformAndMusicOffKeepsTheMenuClip()
	{
		Do("send MainMenuHandler BtnController girl", "send MainMenuHandler BtnController back");
		Assert.True(Shown("GenderSelection") && !Shown("SelectAvatar"));
		Do("send MainMenuHandler BtnController girl", "send SelectAvatar ChangeCharector 4", "send SelectAvatar Next",
			"send SelectAvatar ChangeCharector 1", "send SelectAvatar Next2", "send MainMenuHandler BtnController mainMenu", "quit");
		Restart();
		var show = Do("show");
		Assert.Contains("Girl4 at (-2.0, 0.0, 0.0)", show);
		Assert.Contains("Boy1 at (2.0, 0.0, 0.0)", show);
		Assert.Contains("MaleIcon", show);
		Do("send MainMenuHandler MusicController", "send MainMenuHandler BtnController story", "send ModeHandler setMode 2", "run 0.1", "send LevelsMap TapLevel 1", "run 0.5");
		Assert.Contains("Music audio off MenuSound", Do("show"));
	}
}
