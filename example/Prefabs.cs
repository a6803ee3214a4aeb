// The prefabs that src/ loads with Resources.Load (menus, sub-menus, dialogues), each a root
// tagged Menu with its listener on the child named and tagged as the scripts find it.
using System.Linq;
using I2.MiniGames;
using UnityEngine;

public static partial class Host
{
	/// <summary>A prefab's root, tagged Menu, holding its listener on the child named and tagged as the scripts find it.</summary>
	static T Menu<T>(string name, string listenerTag = "MenuListener") where T : Component, new()
	{
		// The caller gets the listener component and registers transform.root.gameObject, the
		// Menu-tagged root, as the prefab.
		return Add<T>("MenuListener", Obj(name, null, "Menu").transform, listenerTag);
	}

	static void Prefabs()
	{
		// Each builder is handed to Engine.Prefab under the path that src/ passes to
		// Resources.Load.
		Engine.Prefab("Menus/MainMenu", () =>
		{
			var menu = Menu<MainMenuListener>("MainMenu");
			menu.loadingScreen = Obj("LoadingScreen", menu.transform);
			// OldMenus sits on a child of the MainMenu root, so its
			// Destroy(transform.root.gameObject) removes the whole main menu.
			Add<OldMenus>("OldMenus", menu.transform.root);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/ChangePlayerMenu", () =>
		{
			var menu = Menu<ChangePlayerMenuListener>("ChangePlayerMenu");
			menu.playerKit = Add<Renderer>("PlayerKit", menu.transform).material;
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/CustomizationMenu", () =>
		{
			var menu = Menu<CustomizationListner>("CustomizationMenu");
			menu.playersPack = Obj("PlayersPack", menu.transform);
			menu.footballPack = Pack("FootballPack", menu.transform);
			menu.grassPack = Pack("GrassPack", menu.transform);
			menu.goalPack = Pack("GoalPack", menu.transform);
			menu.footballTexures = Art<Texture>("football", 3);
			menu.grassTextures = Art<Texture>("grass", 3);
			menu.goalTextures = Art<Texture>("net", 3);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/PlayerSelectionMenu", () => Menu<PlayerSelectionMenuListener>("PlayerSelectionMenu").transform.root.gameObject);
		Engine.Prefab("Menus/EnvironmentSelectionMenu", () =>
		{
			var menu = Menu<EnvironmentSelectionmenuListener>("EnvironmentSelectionMenu");
			menu.yourWidget = Obj("YourWidget", menu.transform);
			menu.partnerWidget = Obj("PartnerWidget", menu.transform, "Untagged", false);
			menu.EnvironmentButtons = Obj("EnvironmentButtons", menu.transform, "Untagged", false);
			// The environment buttons are named "1", "2" and "3" and sit under the inactive
			// EnvironmentButtons object.
			menu.environments = Enumerable.Range(1, 3).Select(i => Obj(i.ToString(), menu.EnvironmentButtons.transform)).ToArray();
			menu.currentEnvironment = Obj("CurrentEnvironment", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/LevelSelectionMenu", () =>
		{
			var menu = Menu<LevelSelectionDragScript>("LevelSelectionMenu");
			menu.panel = Obj("Pages", menu.transform);
			var levels = Add<GetAllChild>("Levels", menu.panel.transform);
			// The level grid is set to 5 per row, a gap of 150 and a first y position of 100.
			levels.oneRowElements = 5;
			levels.gap = 150;
			levels.firstYPosition = 100;
			for (int i = 1; i <= 100; i++)
			{
				// Buttons "1" to "100" each hold a Stars child with three inactive stars.
				var button = Add<LevelSelectionListener>(i.ToString(), levels.transform);
				var stars = Add<StarManager>("Stars", button.transform);
				stars.Stars = Objs("Star", 3, stars.transform, false);
			}
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/StadiumSelectionMenu", () =>
		{
			var menu = Menu<StadiumSelectionMenuListener>("StadiumSelectionMenu");
			menu.stadium2Lock = Obj("Stadium2Lock", menu.transform);
			menu.stadium3Lock = Obj("Stadium3Lock", menu.transform);
			menu.stadium4Lock = Obj("Stadium4Lock", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/GameModeSelectionMenu", () =>
		{
			var menu = Menu<GameModeSelectionMenuListener>("GameModeSelectionMenu");
			menu.easyCoinsModeLock = Obj("EasyCoinsLock", menu.transform);
			menu.agaisntWallModeLock = Obj("AgainstWallLock", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/ModeSelectionMenu", () => Menu<ModeSelectionMenu>("ModeSelectionMenu").transform.root.gameObject);
		Engine.Prefab("Menus/EpisodeSelectionMenu", () =>
		{
			var menu = Menu<EpisodeMenuListener>("EpisodeSelectionMenu");
			menu.episodeTwoLock = Obj("EpisodeTwoLock", menu.transform);
			menu.episodeThreeLock = Obj("EpisodeThreeLock", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/CoinsShopMenu", () => Menu<CoinsShopMenuListener>("CoinsShopMenu").transform.root.gameObject);
		Engine.Prefab("Menus/SpinMenu", () =>
		{
			// The SpinMenu listener carries the SpinMenuListener tag instead of MenuListener, and
			// its controller is tagged SpinController.
			var menu = Menu<SpinMenuListner>("SpinMenu", "SpinMenuListener");
			menu.minigameController = Add<MiniGame_Controller>("MiniGame_Controller", menu.transform, "SpinController");
			// ControllerScript.onVideoCoinsRewardForSpin is read when the prefab is built, not
			// when the menu opens.
			menu.rewardVideoCoins = ControllerScript.onVideoCoinsRewardForSpin;
			menu.RewardDialogue = Obj("RewardDialogue", menu.transform);
			menu.notEnoughCoins = Obj("NotEnoughCoins", menu.transform);
			menu.buyPanel = Obj("BuyPanel", menu.transform);
			Add<BuyCoinsListner>("BuyCoinsListner", menu.buyPanel.transform);
			menu.rewardDisplayer = Obj("RewardDisplayer", menu.transform);
			Add<SpinTest>("SpinTest", menu.rewardDisplayer.transform);
			Objs("Reward", 3, menu.rewardDisplayer.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("SubMenus/LoadingScreen", () => Obj("LoadingScreen"));
		Engine.Prefab("SubMenus/PauseMenu", () =>
		{
			// The pause menu's root is tagged Menu, but its listener child is named
			// PauseMenuListener and keeps the Untagged tag, unlike prefabs built by Menu.
			var menu = Add<PauseMenuListener>("PauseMenuListener", Obj("PauseMenu", null, "Menu").transform);
			menu.restartBtn = Obj("RestartButton", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("SubMenus/Settings", () => Menu<GameSettingsMenuManager>("Settings", "SettingsMenuListener").transform.root.gameObject);
		// The two dialogue roots are untagged, and their listeners are named after their types.
		Engine.Prefab("Dialogues/ConfirmPurchaseDialogue", () => Add<ConfirmPurchaseDialogueListener>("ConfirmPurchaseDialogueListener", Obj("ConfirmPurchaseDialogue").transform).transform.root.gameObject);
		Engine.Prefab("Dialogues/GetCoinsDialogue", () => Add<GetCoinsDIalogScript>("GetCoinsDIalogScript", Obj("GetCoinsDialogue").transform).transform.root.gameObject);
		// The level, character, environment, tutorial and wind wall prefabs are registered after
		// the menus.
		LevelPrefabs();
	}

	/// <summary>A customization pack: items 1 to 3, each with a lock that LockManager takes off once the item is open.</summary>
	static GameObject Pack(string name, Transform parent)
	{
		var pack = Obj(name, parent);
		// Items are named "1" to "3", each with a child named Lock that holds a LockManager.
		foreach (var item in Enumerable.Range(1, 3)) Add<LockManager>("Lock", Obj(item.ToString(), pack.transform).transform);
		return pack;
	}
}

/// <summary>
/// The host's way into the old menus, which no code of src/ opens from the main menu:
/// Open does what their own buttons do (the menu from Resources, this one closed); Environment sets
/// MenuManager.state, which MenuManager reads when MenuScene loads.
/// </summary>
public class OldMenus : MonoBehaviour
{
	/// <summary>
	/// For example, "send OldMenus Open CustomizationMenu" loads Menus/CustomizationMenu and then
	/// destroys the main menu it came from.
	/// </summary>
	public void Open(string menu)
	{
		Instantiate(Resources.Load("Menus/" + menu));
		Destroy(transform.root.gameObject);
	}

	public void Environment()
	{
		// The state is set before the load, so MenuManager reads ENVIRONMENT_MENU when MenuScene
		// starts.
		MenuManager.state = MenuManager.menuState.ENVIRONMENT_MENU;
		Application.LoadLevel("MenuScene");
	}
}
