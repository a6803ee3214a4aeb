/*
 * Checks the menu prefabs in MenuScene by sending their button handlers and reading the objects
 * shown, ControllerScript's saved values and the loaded scene. Each test opens on MainMenu(Clone).
 * StartWith sets coins and the unlock level and then restarts the scene. Shown and Count look only
 * at objects that are found or active in the hierarchy.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The prefab menus that MenuScene's MenuManager opens, run by their buttons.</summary>
public class MenuPrefabTests : HostTest
{
	static bool Shown(string name) { return GameObject.Find(name); }

	/// <summary>
	/// Names must match exactly, and only active objects count, so hidden stars or locks are left
	/// out.
	/// </summary>
	static int Count(params string[] names) { return Engine.Live().Count(g => names.Contains(g.name) && g.activeInHierarchy); }

	void StartWith(float coins, int level = 1)
	{
		ControllerScript.updateCoins(coins);
		ControllerScript.setMaximumUnlockLevel(level);
		// Restart comes last, after both values are set.
		Restart();
	}

	[Fact]
	public void J16_MainMenuButtonsOpenTheirMenusAndScenes()
	{
		Assert.True(Shown("MainMenu(Clone)"));
		// addStars gives 3 stars; the coins button only asks for a rewarded video and adds no
		// coins.
		Do("send MenuListener addStars");
		Assert.Equal(3, ControllerScript.getTotalStars());
		Assert.Contains("rewarded video asked", Do("send MenuListener GetCoinsButtonClicked"));
		Assert.Equal(0, ControllerScript.getCoins());
		Do("send MenuListener SettingsButtonClicked");
		// Settings replaces the main menu instead of stacking on it.
		Assert.True(Shown("Settings(Clone)") && !Shown("MainMenu(Clone)"));
		Do("send MenuListener closeButtonClicked", "send MenuListener PlayerSelectionButtonClicked", "send MenuListener option2Clicked");
		Assert.True(Shown("PlayerSelectionMenu(Clone)"));
		Assert.Equal("2", GameConstants.getGender());
		Do("send MenuListener okButton", "send MenuListener clearAllData");
		// clearAllData leaves PlayerPrefs with no keys.
		Assert.Empty(PlayerPrefs.All());
		Do("send MenuListener TestButtonClicked", "run 0.1");
		// TestButtonClicked loads 2.ShootWall in test mode; after Restart, StartButtonClicked
		// loads Maps.
		Assert.Equal("2.ShootWall", Application.loadedLevelName);
		Assert.Equal(Constants.GAME_MODE_Test, ControllerScript.GAME_MODE);
		Restart();
		Do("send MenuListener StartButtonClicked", "run 0.1");
		Assert.Equal("Maps", Application.loadedLevelName);
	}

	[Fact]
	public void J16_LevelMenuShowsStarsAndPlaysOnlyAnOpenLevel()
	{
		ControllerScript.saveLevelStars(1, 2);
		StartWith(500, 3);
		// With 500 coins and unlock level 3, episodes two and three each open GetCoinsDialogue
		// over the episode menu with requiredCoins 0.
		var output = Do("send OldMenus Open ModeSelectionMenu", "send MenuListener LevelButtonClicked", "send MenuListener EpisodeTwoButtonClicked");
		Assert.True(Shown("GetCoinsDialogue(Clone)") && Shown("EpisodeSelectionMenu(Clone)"));
		Assert.Equal(0f, GetCoinsDIalogScript.requiredCoins);
		Do("send GetCoinsDIalogScript cancelButtonClicked", "send MenuListener EpisodeThreeButtonClicked");
		Assert.Equal(0f, GetCoinsDIalogScript.requiredCoins);
		output += Do("send GetCoinsDIalogScript cancelButtonClicked", "send MenuListener EpisodeOnceButtonClicked", "run 0.1");
		Assert.True(Shown("LevelSelectionMenu(Clone)"));
		// Level 1 was saved with two stars, so two star objects are active.
		Assert.Equal(2, Count("Star1", "Star2", "Star3"));
		// Screens count from 0 here: three right arrows reach 3 and one left arrow returns to 2,
		// where Pages sits at x -1957.4 to one decimal place.
		Do("send MenuListener rightArrowButtonClicked", "run 1.1", "send MenuListener rightArrowButtonClicked", "run 1.1", "send MenuListener rightArrowButtonClicked");
		Assert.Equal(3, ControllerScript.currentLevelScreen);
		Do("send MenuListener leftArrowButtonClicked", "run 1.1");
		Assert.Equal(2, ControllerScript.currentLevelScreen);
		Assert.Equal(-1957.4f, GameObject.Find("Pages").transform.localPosition.x, 1);
		// Level 4 is above the unlock level 3, so its button leaves MenuScene loaded without an
		// exception, while level 3 loads 1.Shoot.
		output += Do("send 4 OnClick", "run 0.2");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.DoesNotContain("Exception", output);
		Do("send 3 OnClick", "run 0.2");
		Assert.Equal("1.Shoot", Application.loadedLevelName);
		Assert.Equal(3, ControllerScript.CURRENT_PLAYING_LEVEL);
	}

	[Fact]
	public void J16_StadiumIsChargedWhenCoinsAreEnoughElseAsksForCoins()
	{
		StartWith(1500);
		Do("send OldMenus Open GameModeSelectionMenu", "send MenuListener KnockOutButtonClicked");
		Assert.Equal(Constants.GAME_MODE_KNOCK_OUT, ControllerScript.GAME_MODE);
		Assert.Equal("leaderboard_ko", Constants.LEADERBOARD_NAME);
		Do("send MenuListener Stadium3ButtonClicked");
		Assert.True(Shown("GetCoinsDialogue(Clone)"));
		// Stadium 3 opens the coins dialogue with 1500 coins; buying the 500 pack through
		// InAppSuccessfull raises coins to 2000 and shows the shop.
		Do("send GetCoinsDIalogScript GetCoinsButtonClicked", "send MenuListener Coins500ButtonClicked", "send IOS_StoreKitManagerScript InAppSuccessfull pack");
		Assert.True(Shown("CoinsShopMenu(Clone)") && !Shown("StadiumSelectionMenu(Clone)"));
		Assert.Equal(2000, ControllerScript.getCoins());
		Do("send MenuListener BackButtonClicked", "send OldMenus Open GameModeSelectionMenu", "send MenuListener EasyCoinsButtonClicked");
		Assert.True(Shown("GetCoinsDialogue(Clone)"));
		// Stadium 2 waits for confirmation: coins stay at 2000 until confirmPurchase, which takes
		// 1000, unlocks the stadium and loads 1.Shoot.
		Do("send GetCoinsDIalogScript cancelButtonClicked", "send MenuListener secButtonClicked", "send MenuListener Stadium2ButtonClicked");
		Assert.Equal(2000, ControllerScript.getCoins());
		Do("send ConfirmPurchaseDialogueListener confirmPurchaseButtonClicked", "run 0.1");
		Assert.Equal(1000, ControllerScript.getCoins());
		Assert.True(ControllerScript.isItemUnlocked(Constants.STADIUM_2));
		Assert.Equal("1.Shoot", Application.loadedLevelName);
	}

	[Fact]
	public void J16_EasyCoinsModeCosts6000ThenOpensFree()
	{
		StartWith(6500);
		// 6500 coins cover the 6000 for EasyCoins; afterwards EasyCoinsLock is gone and opening
		// the mode again costs nothing.
		Do("send OldMenus Open GameModeSelectionMenu", "send MenuListener EasyCoinsButtonClicked", "send ConfirmPurchaseDialogueListener confirmPurchaseButtonClicked");
		Assert.Equal(500, ControllerScript.getCoins());
		Assert.True(Shown("StadiumSelectionMenu(Clone)") && Shown("Stadium2Lock"));
		Do("send MenuListener BackButtonClicked");
		Assert.True(Shown("GameModeSelectionMenu(Clone)") && !Shown("EasyCoinsLock"));
		Do("send MenuListener EasyCoinsButtonClicked");
		Assert.True(Shown("StadiumSelectionMenu(Clone)"));
		Assert.Equal(500, ControllerScript.getCoins());
		// Against the clock, then back, then free kicks reaches level selection with
		// leaderboard_levels.
		Do("send MenuListener AgainstClockButtonClicked", "send MenuListener BackButtonClicked", "send MenuListener FreeKicksButtonClicked");
		Assert.True(Shown("LevelSelectionMenu(Clone)"));
		Assert.Equal("leaderboard_levels", Constants.LEADERBOARD_NAME);
	}

	[Fact]
	public void J16_EnvironmentPickPlaysAfterTwoSecondsAndThePartnerPicksAtRandom()
	{
		Do("send OldMenus Environment", "run 0.1");
		Assert.True(Shown("EnvironmentSelectionMenu(Clone)"));
		// Opening the environment menu leaves MenuManager.state at MAIN_MENU.
		Assert.Equal(MenuManager.menuState.MAIN_MENU, MenuManager.state);
		// After ground 2 is picked, the scene is still MenuScene at 1.8 s and 1.Shoot by 2.1 s.
		Do("send MenuListener selectYourself", "send MenuListener selectEnvironment 2", "run 1.8");
		Assert.Equal(2, GameConstants.groundTexture);
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Do("run 0.3");
		Assert.Equal("1.Shoot", Application.loadedLevelName);
		Restart();
		// askPartner picks a ground at random and logs it; the test reads the pick back from
		// groundTexture, and CurrentEnvironment's parent is named by that number.
		var output = Do("send OldMenus Environment", "run 0.1", "send MenuListener askPartner", "run 1.1");
		Assert.Contains("Partner Selected:" + GameConstants.groundTexture, output);
		Assert.Equal(GameConstants.groundTexture.ToString(), GameObject.Find("CurrentEnvironment").transform.parent.name);
		Do("run 4");
		Assert.Equal("1.Shoot", Application.loadedLevelName);
	}

	[Fact]
	public void J17_TeamKitFollowsTheArrowsAndConfirmSavesTheTeam()
	{
		// Two up presses show BEL, and three down presses from there show NOR; the kit is read
		// from the show output.
		Do("send MenuListener EditPlayerButtonClicked", "send MenuListener UpButtonClicked", "send MenuListener UpButtonClicked");
		Assert.Contains("PlayerKit [TEXTURE_BEL]", Do("show"));
		Do("send MenuListener DownButtonClicked", "send MenuListener DownButtonClicked", "send MenuListener DownButtonClicked");
		Assert.Contains("PlayerKit [TEXTURE_NOR]", Do("show"));
		Do("send MenuListener ConfirmButtonClicked");
		Assert.Equal("NOR", ControllerScript.getSelectedTeam());
		Assert.True(Shown("MainMenu(Clone)"));
		// After Restart the editor shows NOR again, so the confirmed team is kept.
		Restart();
		Assert.Contains("PlayerKit [TEXTURE_NOR]", Do("send MenuListener EditPlayerButtonClicked", "show"));
	}

	[Fact]
	public void J18_CustomizationPanelsLocksAndTheSelectedTexturesWorn()
	{
		Do("send MenuListener CustomizationMenu");
		Assert.True(Shown("FootballPack") && !Shown("GrassPack"));
		// Two Lock objects are active in both the football and grass panels, and each panel hides
		// the one before it.
		Assert.Equal(2, Count("Lock"));
		Do("send MenuListener GrassSelectionButton");
		Assert.True(Shown("GrassPack") && !Shown("FootballPack") && Count("Lock") == 2);
		Do("send MenuListener GoalSelectionButton");
		Assert.True(Shown("GoalPack") && !Shown("GrassPack"));
		Do("send MenuListener PlayerSelectionButton");
		Assert.True(Shown("PlayersPack") && !Shown("GoalPack"));
		// The item 1 statuses of goal net, grass and football must multiply to 1.
		Assert.Equal(1, ControllerScript.GetGoalNetStatus("1") * ControllerScript.GetGrassStatus("1") * ControllerScript.GetFootballStatus("1"));
		Do("send MenuListener BackButton");
		Assert.True(Shown("MainMenu(Clone)"));
		ControllerScript.SetSelectedFootball("football2");
		ControllerScript.SetSelectedGrass("grass3");
		ControllerScript.SetSelectedGoalNet("net2");
		// Selections made through ControllerScript appear on the ball, ground and goal of level 1
		// reached through Maps.
		var scene = Do("send MenuListener StartButtonClicked", "run 0.1", "send LevelsMap TapLevel 1", "run 1", "show");
		Assert.Contains("Ball [football2]", scene);
		Assert.Contains("Ground [grass3]", scene);
		Assert.Contains("Goal [net2]", scene);
	}

	[Fact]
	public void J19_SpinNotEnoughCoinsOpensTheBuyPanelAndVideosAddCurrency()
	{
		// OnNotEnoughCoins shows NotEnoughCoins, and about 2 s later BuyPanel replaces it.
		Do("send MenuListener CustomizationMenu", "send MenuListener ShowSpinner", "send MenuListener OnNotEnoughCoins");
		Assert.True(Shown("NotEnoughCoins") && !Shown("BuyPanel"));
		Do("run 2.1");
		Assert.True(Shown("BuyPanel") && !Shown("NotEnoughCoins"));
		// Each video adds 70 to the logged currency, so 70 becomes 140; the first one closes
		// BuyPanel and ShowReward logs the reward object's name.
		Assert.Contains("currency: 70", Do("send MenuListener EarnCoinsByVideo"));
		Assert.False(Shown("BuyPanel"));
		Assert.Contains("Rewarded with object : Reward2", Do("send SpinTest ShowReward Reward2"));
		Assert.Contains("currency: 140", Do("send MenuListener OnNotEnoughCoins", "run 2.1", "send BuyCoinsListner EarnCoinsByVideo"));
		// The BuyCoinsListner video also closes SpinMenu(Clone).
		Assert.False(Shown("SpinMenu(Clone)"));
	}

	[Fact]
	public void J19_SpinMenuButtonsLeadHomeBackAndToTheMap()
	{
		// From the spinner, BackButton returns to CustomizationMenu and HomeButton to MainMenu;
		// BuyCoinsListner's BackButton also lands on CustomizationMenu, and StartGameplay loads
		// Maps.
		Do("send MenuListener CustomizationMenu", "send MenuListener ShowSpinner", "send MenuListener SpinAgain", "send MenuListener BackButton");
		Assert.True(Shown("CustomizationMenu(Clone)") && !Shown("SpinMenu(Clone)"));
		Do("send MenuListener ShowSpinner", "send MenuListener HomeButton");
		Assert.True(Shown("MainMenu(Clone)"));
		Do("send MenuListener CustomizationMenu", "send MenuListener ShowSpinner", "send MenuListener OnNotEnoughCoins", "run 2.1", "send BuyCoinsListner BackButton");
		Assert.True(Shown("CustomizationMenu(Clone)"));
		Do("send MenuListener ShowSpinner", "send MenuListener StartGameplay", "run 0.1");
		Assert.Equal("Maps", Application.loadedLevelName);
	}
}
