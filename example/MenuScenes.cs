// The host's menu scenes and the prefabs that src/ loads: GameObjects holding the project's
// components, with the names, tags and fields that the scripts look up. Art is a blank placeholder.
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using I2.MiniGames;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	static GameObject Obj(string name, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, Transform parent = null, string tag = "Untagged", bool active = true) where T : Component, new()
	{
		return Obj(name, parent, tag, active).AddComponent<T>();
	}

	static Text Label(string name, Transform parent, string text = "", bool active = true)
	{
		var label = Add<Text>(name, parent, "Untagged", active);
		label.text = text;
		return label;
	}

	static GameObject[] Objs(string name, int count, Transform parent, bool active = true)
	{
		return Enumerable.Range(1, count).Select(i => Obj(name + i, parent, "Untagged", active)).ToArray();
	}

	static T[] Art<T>(string name, int count) where T : Object, new()
	{
		return Enumerable.Range(1, count).Select(i => new T { name = name + i }).ToArray();
	}

	static void MenuScene()
	{
		if (!GameObject.Find("LevelInstatination"))
		{
			Add<LevelInstatination>("LevelInstatination");
			Object.DontDestroyOnLoad(Add<ControllerScript>("ControllerScript"));
			var audio = Add<audioScript>("audioScript");
			audio.MenuSound = new AudioClip { name = "MenuSound" };
			audio.street = new AudioClip { name = "street" };
			audio.Beach = new AudioClip { name = "Beach" };
			audio.Stadium = new AudioClip { name = "Stadium" };
			audio.snow = new AudioClip { name = "snow" };
			audio.Sound = Add<AudioSource>("Sound", audio.transform, "Sound").gameObject;
			audio.Music = Add<AudioSource>("Music", audio.transform, "Music").gameObject;
			var ui = Obj("UI", null, "UI");
			ui.AddComponent<AdManager>();
			ui.AddComponent<AdController>();
			Object.DontDestroyOnLoad(ui);
			Object.DontDestroyOnLoad(Add<Purchaser>("Purchaser"));
			Add<IOS_StoreKitManagerScript>("IOS_StoreKitManagerScript");
			var music = Obj("BackgroundMusicController", null, "BGMController");
			music.AddComponent<AudioSource>().clip = audio.MenuSound;
			music.AddComponent<BackgroundMusicController>();
			Object.DontDestroyOnLoad(music);
		}

		var canvas = Obj("MainMenuHandler");
		var menu = canvas.AddComponent<MainMenuHandler>();
		menu.headerText = Label("Header", canvas.transform, "Select Gender");
		menu.Coins = Label("Coins", canvas.transform);
		menu.GenderSelection = Obj("GenderSelection", canvas.transform);
		menu.MainMenu = Obj("MainMenu", canvas.transform, "Untagged", false);
		menu.MyTransform = Obj("MyTransform", canvas.transform).transform;
		menu.MyTransform.position = new Vector3(-2, 0, 0);
		menu.MateTransform = Obj("MateTransform", canvas.transform).transform;
		menu.MateTransform.position = new Vector3(2, 0, 0);
		menu.Boys = Objs("Boy", 4, canvas.transform, false);
		menu.Girls = Objs("Girl", 4, canvas.transform, false);

		var avatar = Obj("SelectAvatar", canvas.transform, "Untagged", false).AddComponent<SelectAvatar>();
		menu.AvatarSelection = avatar.gameObject;
		avatar.HeaderText = menu.headerText;
		avatar.myTransform = Obj("AvatarPoint", avatar.transform).transform;
		avatar.boys = Objs("AvatarBoy", 4, avatar.transform);
		avatar.girls = Objs("AvatarGirl", 4, avatar.transform);
		menu.Back = avatar.backButton = Obj("Back", avatar.transform, "Untagged", false);
		menu.Next = avatar.nextButton = Obj("Next", avatar.transform);

		var modes = Obj("ModeHandler", canvas.transform, "Untagged", false).AddComponent<ModeHandler>();
		menu.StoryPanel = avatar.StoryPanel = modes.gameObject;
		modes.ModeButtons = Objs("Mode", 3, modes.transform);
		modes.LockButton1 = Obj("Lock1", modes.transform);
		modes.LockButton2 = Obj("Lock2", modes.transform);
		modes.LockButton3 = Obj("Lock3", modes.transform);

		menu.SettignsPanel = Obj("Settings", canvas.transform, "Untagged", false);
		menu.musicOn = Obj("MusicOn", menu.SettignsPanel.transform);
		menu.musicOf = Obj("MusicOff", menu.SettignsPanel.transform);
		menu.soundOn = Obj("SoundOn", menu.SettignsPanel.transform);
		menu.soundOf = Obj("SoundOff", menu.SettignsPanel.transform);
		menu.ShopPanel = Shop(canvas.transform);

		Add<soundandMusicController>("soundandMusicController", canvas.transform);
		var sprites = Add<spriteHandler>("spriteHandler", canvas.transform);
		sprites.Male = new[] { Obj("MaleIcon", sprites.transform) };
		sprites.female = new[] { Obj("FemaleIcon", sprites.transform) };
		var activate = Add<activate>("activate", canvas.transform);
		activate.mainmenu = menu.MainMenu;
		activate.turnOn = new[] { Obj("TopBar", canvas.transform, "Untagged", false) };
		activate.turnoff = menu.GenderSelection;

		Add<MenuManager>("MenuManager");
	}

	/// <summary>The ball shop: the main menu's shop panel and the level's shop.</summary>
	static GameObject Shop(Transform parent)
	{
		var shop = Obj("ShopScript", parent, "Untagged", false).AddComponent<ShopScript>();
		shop.ball = Objs("Ball", 4, shop.transform);
		shop.ballPrice = Enumerable.Range(1, 4).Select(i => Label("Price" + i, shop.transform)).ToArray();
		shop.Acknowledgment = Label("Acknowledgment", shop.transform);
		shop.noadsButton = Obj("NoAds", shop.transform);
		shop.resetAdsbutton = Obj("RestorePurchases", shop.transform);
		shop.BuyPanel = Obj("BuyPanel", shop.transform, "Untagged", false);
		shop.CoinsNeeded = Label("CoinsNeeded", shop.BuyPanel.transform);
		shop.noOfCoins = Label("NoOfCoins", shop.BuyPanel.transform);
		shop.coinsRate = Label("CoinsRate", shop.BuyPanel.transform);
		shop.CoinsPanel = Obj("CoinsPanel", shop.transform, "Untagged", false);
		Add<IAP_UiManager>("IAP_UiManager", shop.CoinsPanel.transform);
		for (int i = 0; i < 3; i++) Obj(i.ToString(), shop.CoinsPanel.transform);
		shop.inAppWidget = shop.CoinsPanel;
		var ball = Add<shopRendereer>("ShopBall", shop.transform);
		ball.gameObject.AddComponent<Renderer>();
		ball.mats = Enumerable.Range(0, 5).Select(i => new Material { name = "ball" + i, mainTexture = new Texture2D { name = "ball" + i } }).ToArray();
		return shop.gameObject;
	}

	static void Maps()
	{
		Add<LevelsMap>("LevelsMap");
		Add<BridgeMapListener>("BridgeMapListener");
		var daily = Add<DailyChallengeScript>("DailyChallengeScript");
		daily.dailyChallengeButton = Obj("DailyChallengeButton", daily.transform);
		daily.dailyChallengeButton.AddComponent<BoxCollider>();
		daily.unlockChallengeButton = Obj("UnlockChallengeButton", daily.transform);
	}

	/// <summary>A prefab's root, tagged Menu, holding its listener on the child named and tagged as the scripts find it.</summary>
	static T Menu<T>(string name, string listenerTag = "MenuListener") where T : Component, new()
	{
		return Add<T>("MenuListener", Obj(name, null, "Menu").transform, listenerTag);
	}

	static void Prefabs()
	{
		Engine.Prefab("Menus/MainMenu", () =>
		{
			var menu = Menu<MainMenuListener>("MainMenu");
			menu.loadingScreen = Obj("LoadingScreen", menu.transform);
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
			menu.goalTextures = Art<Texture>("goal", 3);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/PlayerSelectionMenu", () => Menu<PlayerSelectionMenuListener>("PlayerSelectionMenu").transform.root.gameObject);
		Engine.Prefab("Menus/EnvironmentSelectionMenu", () =>
		{
			var menu = Menu<EnvironmentSelectionmenuListener>("EnvironmentSelectionMenu");
			menu.yourWidget = Obj("YourWidget", menu.transform);
			menu.partnerWidget = Obj("PartnerWidget", menu.transform, "Untagged", false);
			menu.EnvironmentButtons = Obj("EnvironmentButtons", menu.transform, "Untagged", false);
			menu.environments = Enumerable.Range(1, 3).Select(i => Obj(i.ToString(), menu.EnvironmentButtons.transform)).ToArray();
			menu.currentEnvironment = Obj("CurrentEnvironment", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("Menus/LevelSelectionMenu", () =>
		{
			var menu = Menu<LevelSelectionDragScript>("LevelSelectionMenu");
			menu.panel = Obj("Pages", menu.transform);
			var levels = Add<GetAllChild>("Levels", menu.panel.transform);
			levels.oneRowElements = 5;
			levels.gap = 150;
			levels.firstYPosition = 100;
			for (int i = 1; i <= 100; i++)
			{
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
			var menu = Menu<SpinMenuListner>("SpinMenu", "SpinMenuListener");
			menu.minigameController = Add<MiniGame_Controller>("MiniGame_Controller", menu.transform, "SpinController");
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
			var menu = Add<PauseMenuListener>("PauseMenuListener", Obj("PauseMenu", null, "Menu").transform);
			menu.restartBtn = Obj("RestartButton", menu.transform);
			return menu.transform.root.gameObject;
		});
		Engine.Prefab("SubMenus/Settings", () => Menu<GameSettingsMenuManager>("Settings", "SettingsMenuListener").transform.root.gameObject);
		Engine.Prefab("Dialogues/ConfirmPurchaseDialogue", () => Add<ConfirmPurchaseDialogueListener>("ConfirmPurchaseDialogueListener", Obj("ConfirmPurchaseDialogue").transform).transform.root.gameObject);
		Engine.Prefab("Dialogues/GetCoinsDialogue", () => Add<GetCoinsDIalogScript>("GetCoinsDIalogScript", Obj("GetCoinsDialogue").transform).transform.root.gameObject);
		LevelPrefabs();
	}

	/// <summary>A customization pack: items 1 to 3, each with a lock that LockManager takes off once the item is open.</summary>
	static GameObject Pack(string name, Transform parent)
	{
		var pack = Obj(name, parent);
		foreach (var item in Enumerable.Range(1, 3)) Add<LockManager>("Lock", Obj(item.ToString(), pack.transform).transform);
		return pack;
	}
}
