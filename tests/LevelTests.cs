/*
 * Plays levels through the map the way a player does and checks what the HUD, the summaries and
 * the saved progress show. Play makes a profile, gives one star to each level below open so that
 * levels up to open are unlocked, opens mode 1's map, taps a level and waits 2 s. It returns the
 * show output, and when start is true it also sends StartGameplay so shot commands can follow.
 * Assertions read the text Do returns, static state on ControllerScript and GameManager,
 * PlayerPrefs, Time.timeScale and the loaded scene name.
 */
using UnityEngine;
using Xunit;

/// <summary>Levels played through the host's 1.Shoot and 3.GoalKeeper scenes.</summary>
public class LevelTests : HostTest
{
	/// <summary>Makes a profile, opens mode 1's map with levels 1 to open-1 starred, taps the level and closes its description.</summary>
	string Play(int level, int open = 1, bool start = true)
	{
		// With open 1 the loop does nothing; with open 8 it stars levels 1 to 7 before the unlock
		// level is set to 8.
		for (int i = 1; i < open; i++) PlayerPrefs.SetInt("MapLevelStars_" + i, 1);
		ControllerScript.setMaximumUnlockLevel(open);
		var shown = Do("send MainMenuHandler BtnController boy", "send SelectAvatar Next", "send SelectAvatar Next2",
			"send MainMenuHandler BtnController mainMenu", "send MainMenuHandler BtnController story",
			"send ModeHandler setMode 1", "send LevelsMap TapLevel " + level, "run 2", "show");
		// With start false the returned text still shows the description panel, which J7 and J10
		// need before they start play themselves.
		return start ? shown + Do("send GameManager StartGameplay") : shown;
	}

	/// <summary>
	/// The found object converts to bool, so a null result reads false.
	/// </summary>
	static bool Active(string name) { return GameObject.Find(name); }

	[Fact]
	public void J7_LevelStartReadsTheRowAndShowsIt()
	{
		ControllerScript.SetSelectedFootball("football2");
		ControllerScript.SetSelectedGrass("grass3");
		ControllerScript.SetSelectedGoalNet("net2");
		var shown = Play(1, 1, false);
		// Before StartGameplay the scene runs at time scale 0 and shows level 1's row, 3 goals and
		// 5 shots, with the chosen ball, grass and net textures and the boy prefab.
		Assert.Contains("scene 1.Shoot, time scale 0", shown);
		Assert.Contains("LevelNumber \"Level 1\"", shown);
		Assert.Contains("GoalsToMakeTarget \"3\"", shown);
		Assert.Contains("Shots \"5\"", shown);
		Assert.Contains("Ball [football2]", shown);
		Assert.Contains("Ground [grass3]", shown);
		Assert.Contains("Goal [net2]", shown);
		Assert.Contains("boy1(Clone)", shown);
		// The goalkeeper texture is kept so the test can check that Restart picks a different one.
		var keeper = GameManager.instance.goalkeeperMaterial.mainTexture;
		shown = Do("send GameManager StartGameplay", "show");
		Assert.False(Active("LevelDescriptionPanel"));
		Assert.Contains("time scale 1", shown);
		Assert.Contains("SwipeText \"Swipe now\"", shown);
		Do("send GameManager Restart", "run 1");
		Assert.NotEqual(keeper, GameManager.instance.goalkeeperMaterial.mainTexture);
	}

	[Fact]
	public void J8_GoalLevelWonWithAreasAndLostWithMisses()
	{
		Play(1);
		// CornerLeft and Right goals score 1700 together, and SecondsShots reads 4 after these
		// three shots.
		var shown = Do("shot goal CornerLeft", "shot goal Right", "shot miss", "show");
		Assert.Contains("ScoreText \"1700\"", shown);
		Assert.Contains("ScoreLabel \"2 / 3\"", shown);
		Assert.Contains("SecondsShots \"4\"", shown);
		// A Top goal raises the score to 2200 and makes the third goal, so the level completes
		// with Star3.
		shown = Do("shot goal Top", "run 1", "show");
		Assert.Contains("ScoreText \"2200\"", shown);
		Assert.Contains("LevelNumberComplete \"Level 1\"", shown);
		Assert.Contains("Star3", shown);
		Assert.Equal(1f, Time.timeScale);
		// The win unlocks level 2, saves three stars for level 1 in both ControllerScript and
		// PlayerPrefs, and leaves totals of 4 stars and 4 coins.
		Assert.Equal(2, ControllerScript.getMaximumUnlockLevel());
		Assert.Equal(3, ControllerScript.getLevelStars(1));
		Assert.Equal(3, PlayerPrefs.GetInt("MapLevelStars_1"));
		Assert.Equal(4f, ControllerScript.getTotalStars());
		Assert.Equal(4f, ControllerScript.getCoins());

		Do("send GameManager restartComplete", "run 2", "send GameManager StartGameplay");
		// A single Bottom goal worth 250 and five misses lose the level: the HUD hides, time
		// stops, and the unlock level stays at 2.
		shown = Do("shot goal Bottom", "shot miss", "shot miss", "shot miss", "shot miss", "shot miss", "show");
		Assert.Equal(250, GameManager.instance.score);
		Assert.Contains("LevelNumberFail \"Level 1\"", shown);
		Assert.False(Active("HUD"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(2, ControllerScript.getMaximumUnlockLevel());
	}

	[Fact]
	public void J9_TargetLevelWonAndLost()
	{
		// Play(7, 8) stars levels 1 to 6 and unlocks levels up to 8; level 7 asks for targets to
		// hit.
		var shown = Play(7, 8);
		Assert.Contains("GoalsToMake \"Targets to Hit\"", shown);
		// Target hits of 300 and 200 meet the 2 targets despite a wide shot, scoring 500 for two
		// stars, and CURRENT_PLAYING_LEVEL moves on to 8.
		shown = Do("shot target 300", "shot wide", "shot target 200", "run 1", "show");
		Assert.Contains("ScoreLabel \"2 / 2\"", shown);
		Assert.Contains("ScoreOnComplete \"500\"", shown);
		Assert.Equal(2, ControllerScript.getLevelStars(7));
		Assert.Equal(8, ControllerScript.CURRENT_PLAYING_LEVEL);

		Do("send GameManager restartComplete", "run 2", "send GameManager StartGameplay");
		// One 100-point hit and three wide shots fail the level.
		shown = Do("shot target 100", "shot wide", "shot wide", "shot wide", "show");
		Assert.Contains("LevelNumberFail \"Level 7\"", shown);
		Assert.Equal(100, GameManager.instance.score);
	}

	[Fact]
	public void J10_TimeOutFailsAShootLevelAndWinsAGoalKeeperLevel()
	{
		// Level 11 is timed: 30 s are shown before the start, 20 s remain after 10 s, and 21 more
		// seconds fail the level.
		var shown = Play(11, 13, false);
		Assert.Contains("SecondsShotsLabel \"seconds : 30\"", shown);
		shown = Do("send GameManager StartGameplay", "run 10", "show");
		Assert.Contains("SecondsShots \"20\"", shown);
		Assert.Contains("ShootOrTime \"time\"", shown);
		shown = Do("run 21", "show");
		Assert.Contains("LevelNumberFail \"Level 11\"", shown);

		Do("send SummaryDialogScript mainMenuButtonCLicked", "run 1");
		// In goalkeeper level 12, two misses and a 31 s wait end in time over: the level completes
		// with 2000 points and two stars, and the timer hides.
		shown = Play(12, 13) + Do("shot miss", "shot miss", "run 31", "show");
		Assert.Contains("1. time over", shown);
		Assert.Contains("LevelNumberComplete \"Level 12\"", shown);
		Assert.Contains("ScoreOnComplete \"2000\"", shown);
		Assert.Equal(2, ControllerScript.getLevelStars(12));
		Assert.False(Active("Timer"));

		Do("send GameManager HomeButton", "run 1");
		Play(12, 13);
		// After twenty misses a 35 s run logs no time over, and the unlock level stays at 13.
		for (int i = 0; i < 20; i++) Do("shot miss");
		Assert.DoesNotContain("time over", Do("run 35"));
		Assert.Equal(13, ControllerScript.getMaximumUnlockLevel());
	}

	[Fact]
	public void J11_GoalKeeperLevelSavesWinGoalsLoseAndTheTutorialHoldsTheAI()
	{
		// Play(4, 5) opens the goalkeeper level 4, and within 2 s of the start the AI shoots.
		var shown = Play(4, 5) + Do("run 2");
		Assert.Contains("GoalsToMake \" Defend the goal Post\"", shown);
				Assert.Contains("ShootAI: shoots", shown);
		// After the anim command at 0.45, PlayerAI's Shoot bool is off.
		Do("anim PlayerAI 0.45");
		Assert.False(PlayerAI.anim.GetBool("Shoot"));
		shown = Do("shot miss", "shot goal Left", "shot miss", "show");
		Assert.Contains("ScoreText \"2000\"", shown);
		Assert.Contains("RewardScore \"+1000\"", shown);
		Assert.Contains("ScoreLabel \"1 / 3\"", shown);
		// A fourth miss completes level 4 and unlocks 5; on the replay, three goals in a row fail
		// it.
		shown = Do("shot miss", "run 1", "show");
		Assert.Contains("LevelNumberComplete \"Level 4\"", shown);
		Assert.Equal(5, ControllerScript.getMaximumUnlockLevel());

		Do("send GameManager restartComplete", "run 2", "send GameManager StartGameplay");
		shown = Do("shot goal Top", "shot goal Left", "shot goal Right", "run 2", "show");
		Assert.Contains("LevelNumberFail \"Level 4\"", shown);

		Do("send SummaryDialogScript mainMenuButtonCLicked", "run 1");
		// Level 2 holds the shooter for the tutorial: after 3 s it shows waitingFalse and has not
		// shot. Once count is 19, the next 2 s bring Shooting now and a shot.
		shown = Play(2, 2) + Do("run 3");
		Assert.Contains("waitingFalse", shown);
		Assert.DoesNotContain("ShootAI: shoots", shown);
		GoalKeeperToutorial.count = 19;
		shown = Do("run 2");
		Assert.Contains("Shooting now", shown);
		Assert.Contains("ShootAI: shoots", shown);
	}

	[Fact]
	public void J12_LevelEndButtons()
	{
		Play(1);
		// NextLevel after winning level 1 loads 3.GoalKeeper, and restartComplete there returns to
		// 1.Shoot at level 1.
		Do("shot goal Top", "shot goal Top", "shot goal Top", "send GameManager NextLevel", "run 1");
		Assert.Equal("3.GoalKeeper", Application.loadedLevelName);
		Do("send GameManager restartComplete", "run 1");
		Assert.Equal("1.Shoot", Application.loadedLevelName);
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_LEVEL);
		Do("send GameManager StartGameplay", "shot goal Top", "shot goal Top", "shot goal Top", "send GameManager restartComplete", "run 1");
		// Winning level 1 again leaves the total at 4 stars, so a replayed win adds no stars.
		Assert.Equal(4f, ControllerScript.getTotalStars());
		Do("send GameManager StartGameplay", "shot goal Top", "send GameManager Restart", "run 1");
		// Restart during play clears the goal just scored.
		Assert.Equal(0, GameManager.instance.Goals);

		// After a loss, SkipLevel moves straight to level 2 in 3.GoalKeeper; after a win it waits
		// for confirmSkip.
		ControllerScript.updateCoins(80);
		Do("send GameManager StartGameplay", "shot miss", "shot miss", "shot miss", "shot miss", "shot miss");
		Do("send SummaryDialogScript playAgainButtonCLicked", "run 1", "send GameManager StartGameplay");
		Do("shot miss", "shot miss", "shot miss", "shot miss", "shot miss", "send SummaryDialogScript SkipLevel", "run 1");
		Assert.Equal(2, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.Equal("3.GoalKeeper", Application.loadedLevelName);

		Do("send GameManager StartGameplay", "shot goal Top", "shot goal Top", "shot goal Top", "run 2");
		Do("send SummaryDialogScript SkipLevel", "run 1");
		Assert.Equal(2, ControllerScript.CURRENT_PLAYING_LEVEL);
		Do("send SkipLevelConfirmation confirmSkip", "run 1");
		// Confirming the skip leaves 30 coins, unlocks level 3 and loads 1.Shoot.
		Assert.Equal(30f, ControllerScript.getCoins());
		Assert.Equal(3, ControllerScript.getMaximumUnlockLevel());
		Assert.Equal("1.Shoot", Application.loadedLevelName);

		Do("send GameManager StartGameplay", "shot goal Top", "shot goal Top", "shot goal Top");
		// Rating from the level-complete screen records the rating, closes RateUsMenu and keeps
		// LevelCompletePanel up.
		Do("send RateUsMenuListener RateUsButtonClicked");
		Assert.True(ControllerScript.hasUserRatedApp());
		Assert.True(Active("LevelCompletePanel"));
		Assert.False(Active("RateUsMenu"));
		Do("send GameManager HomeButton", "run 1");
		Assert.Equal("MenuScene", Application.loadedLevelName);

		ControllerScript.CURRENT_PLAYING_LEVEL = 1;
		// In the against-the-clock mode, SkipLevel after a loss leaves GetClockLevel at 1.
		Do("send OldMenus Open GameModeSelectionMenu", "send MenuListener AgainstClockButtonClicked", "send MenuListener Stadium1ButtonClicked", "run 1");
		Do("send GameManager StartGameplay", "shot miss", "shot miss", "shot miss", "shot miss", "shot miss", "send SummaryDialogScript SkipLevel", "run 1");
		Assert.Equal(1, ControllerScript.GetClockLevel());
	}

	[Fact]
	public void J13_PauseMenusAndTheirButtons()
	{
		Play(7, 8);
		// GameManager's pause opens the PauseMenu prefab; it and InGameMenuController's panel and
		// shop each set time scale 0, and resuming or hiding sets it back to 1.
		Do("send GameManager pauseButtonClicked");
		Assert.True(Active("PauseMenu(Clone)"));
		Assert.Equal(0f, Time.timeScale);
		Do("send PauseMenuListener ResumeButtonClicked");
		Assert.False(Active("PauseMenu(Clone)"));
		Assert.Equal(1f, Time.timeScale);
		// Playing again from the pause menu keeps the level at 7 and closes the menu.
		Do("send PauseButton OnClick", "send PauseMenuListener playAgainButtonCLicked", "run 1", "send GameManager StartGameplay");
		Assert.Equal(7, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.False(Active("PauseMenu(Clone)"));

		Do("send InGameMenuController Pause", "run 1");
		Assert.True(Active("PausePanel"));
		Assert.Equal(0f, Time.timeScale);
		Do("send InGameMenuController Resume", "run 1");
		Assert.Equal(1f, Time.timeScale);
		Do("send InGameMenuController ShopButton", "run 1");
		Assert.True(Active("ShopScript"));
		Assert.Equal(0f, Time.timeScale);
		Do("send InGameMenuController Hideshop", "run 1");
		Assert.Equal(1f, Time.timeScale);
		Do("send InGameMenuController Reload", "run 1");
		Assert.Equal(7, ControllerScript.CURRENT_PLAYING_LEVEL);
		Do("send GameManager StartGameplay", "send InGameMenuController Home", "run 1");
		Assert.Equal("MenuScene", Application.loadedLevelName);

		// Test mode opens at time scale 0. KnockOutSummerymenu's PlayButton spawns the wind wall
		// and closes its summary, and ClockSummaryMenu's PlayButton, called directly, restores
		// time scale 1.
		Do("send MenuListener TestButtonClicked", "run 1");
		Assert.Equal(0f, Time.timeScale);
		Do("send KnockOutSummerymenu PlayButton");
		Assert.True(Active("WindWall(Clone)"));
		Assert.False(Active("KnockOutSummary"));
		((ClockSummaryMenu)Object.FindObjectOfType(typeof(ClockSummaryMenu))).PlayButton();
		// The PlayButton call is not sent through Do, so one frame is run here by hand before the
		// check.
		Engine.Frame();
		Assert.False(Active("ClockSummary"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ChallengeLevelsLoadNoPrefabAndPauseOutsideLevelsModeSendsBackToLevel1()
	{
		// Level 101 shows the Challenge panel, loads no LevelParent and sets the clear key for the
		// current Mode to 1.
		ControllerScript.CURRENT_PLAYING_LEVEL = 101;
		Do("run 1", "send MenuListener TestButtonClicked", "run 1");
		ControllerScript.LoadGamePlayScene();
		var shown = Do("run 2", "show");
		Assert.Contains("NewLevelPanel", shown);
		Assert.Contains("LevelNumber \"Challenge\"", shown);
		Assert.Null(GameObject.FindGameObjectWithTag("LevelParent"));
		Assert.Equal(1, PlayerPrefs.GetInt("clear" + PlayerPrefs.GetInt("Mode")));
		Do("send GameManager StartGameplay", "send GameManager pauseButtonClicked");
		// Pausing a challenge hides RestartButton and sets the level back to 1; the main menu
		// button then returns to MenuScene at time scale 1.
		Assert.False(Active("RestartButton"));
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_LEVEL);
		Do("send PauseMenuListener mainMenuButtonClicked", "run 1");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);

		ControllerScript.CURRENT_PLAYING_LEVEL = 102;
		ControllerScript.LoadGamePlayScene();
		Do("run 2", "send GameManager StartGameplay");
		// In challenge 102, five wide shots still complete the level, and the output holds no
		// exception.
		shown = Do("shot wide", "shot wide", "shot wide", "shot wide", "shot wide", "run 2", "show");
		Assert.Contains("LevelNumberComplete \"Challenge\"", shown);
		Assert.DoesNotContain("Exception", shown);
	}
}
