// The host's MenuScene and Maps, and the helpers that every scene uses: GameObjects holding the
// project's components, with the names, tags and fields that the scripts look up. Art is a blank
// placeholder.
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	/// <summary>
	/// SetParent with false keeps the local transform, and a null parent leaves a root. The tag is
	/// set on creation and the active state is applied last.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Returns the component, not the object; callers reach the object through .gameObject.
	/// </summary>
	static T Add<T>(string name, Transform parent = null, string tag = "Untagged", bool active = true) where T : Component, new()
	{
		return Obj(name, parent, tag, active).AddComponent<T>();
	}

	/// <summary>
	/// Creates a Text on its own object; the text starts empty unless one is given.
	/// </summary>
	static Text Label(string name, Transform parent, string text = "", bool active = true)
	{
		var label = Add<Text>(name, parent, "Untagged", active);
		label.text = text;
		return label;
	}

	static GameObject[] Objs(string name, int count, Transform parent, bool active = true)
	{
		// Names are numbered from 1: Objs("Star", 3, p) makes Star1, Star2 and Star3.
		return Enumerable.Range(1, count).Select(i => Obj(name + i, parent, "Untagged", active)).ToArray();
	}

	static T[] Art<T>(string name, int count) where T : Object, new()
	{
		// Makes count blank assets of type T, named name1 to nameN.
		return Enumerable.Range(1, count).Select(i => new T { name = name + i }).ToArray();
	}

	static void MenuScene()
	{
		// The block runs only when no active LevelInstatination is found, so a later load of
		// MenuScene doesn't duplicate the objects kept across loads by DontDestroyOnLoad.
		if (!GameObject.Find("LevelInstatination"))
		{
			Add<LevelInstatination>("LevelInstatination");
			// DontDestroyOnLoad is given the component, and the ControllerScript object is what
			// persists.
			Object.DontDestroyOnLoad(Add<ControllerScript>("ControllerScript"));
			var audio = Add<audioScript>("audioScript");
			audio.MenuSound = new AudioClip { name = "MenuSound" };
			audio.street = new AudioClip { name = "street" };
			audio.Beach = new AudioClip { name = "Beach" };
			audio.Stadium = new AudioClip { name = "Stadium" };
			audio.snow = new AudioClip { name = "snow" };
			// Sound and Music are children of audioScript, each with an AudioSource and a tag of
			// the same name.
			audio.Sound = Add<AudioSource>("Sound", audio.transform, "Sound").gameObject;
			audio.Music = Add<AudioSource>("Music", audio.transform, "Music").gameObject;
			var ui = Obj("UI", null, "UI");
			ui.AddComponent<AdManager>();
			ui.AddComponent<AdController>();
			Object.DontDestroyOnLoad(ui);
			Object.DontDestroyOnLoad(Add<Purchaser>("Purchaser"));
			Add<IOS_StoreKitManagerScript>("IOS_StoreKitManagerScript");
			// The background music object is tagged BGMController and starts with the MenuSound
			// clip.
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
		// MainMenu starts inactive while GenderSelection is active; activate is given both of them
		// below.
		menu.MainMenu = Obj("MainMenu", canvas.transform, "Untagged", false);
		menu.MyTransform = Obj("MyTransform", canvas.transform).transform;
		// The two figure points are placed two units to either side of the origin.
		menu.MyTransform.position = new Vector3(-2, 0, 0);
		menu.MateTransform = Obj("MateTransform", canvas.transform).transform;
		menu.MateTransform.position = new Vector3(2, 0, 0);
		// Boy1 to Boy4 and Girl1 to Girl4 all start inactive.
		menu.Boys = Objs("Boy", 4, canvas.transform, false);
		menu.Girls = Objs("Girl", 4, canvas.transform, false);

		var avatar = Obj("SelectAvatar", canvas.transform, "Untagged", false).AddComponent<SelectAvatar>();
		menu.AvatarSelection = avatar.gameObject;
		avatar.HeaderText = menu.headerText;
		avatar.myTransform = Obj("AvatarPoint", avatar.transform).transform;
		avatar.boys = Objs("AvatarBoy", 4, avatar.transform);
		avatar.girls = Objs("AvatarGirl", 4, avatar.transform);
		// The chained assignment gives the menu and the avatar screen the same Back object, and
		// likewise the same Next object below.
		menu.Back = avatar.backButton = Obj("Back", avatar.transform, "Untagged", false);
		menu.Next = avatar.nextButton = Obj("Next", avatar.transform);

		var modes = Obj("ModeHandler", canvas.transform, "Untagged", false).AddComponent<ModeHandler>();
		// The ModeHandler object serves as StoryPanel for both the menu and the avatar screen.
		menu.StoryPanel = avatar.StoryPanel = modes.gameObject;
		modes.ModeButtons = Objs("Mode", 3, modes.transform);
		modes.LockButton1 = Obj("Lock1", modes.transform);
		modes.LockButton2 = Obj("Lock2", modes.transform);
		modes.LockButton3 = Obj("Lock3", modes.transform);

		// The settings panel starts inactive and holds separate on and off objects for music and
		// sound.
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

	static void Maps()
	{
		Add<LevelsMap>("LevelsMap");
		Add<BridgeMapListener>("BridgeMapListener");
		var daily = Add<DailyChallengeScript>("DailyChallengeScript");
		daily.dailyChallengeButton = Obj("DailyChallengeButton", daily.transform);
		// The daily challenge button carries a BoxCollider.
		daily.dailyChallengeButton.AddComponent<BoxCollider>();
		daily.unlockChallengeButton = Obj("UnlockChallengeButton", daily.transform);
	}
}
