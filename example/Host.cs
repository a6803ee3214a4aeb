// The host: plays Unity's part for the game. It loads build index 0, runs frames of 0.02 s and
// reads commands from standard input, one a line (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host
{
	/// <summary>
	/// Holds every distinct line printed during the current command; Do and Flush clear it, so a
	/// line is held back only when it repeats within one command and is printed again by a later
	/// command.
	/// </summary>
	static readonly System.Collections.Generic.HashSet<string> said = new System.Collections.Generic.HashSet<string>();
	/// <summary>
	/// Counts the lines that Print held back since the last Flush; Flush reports the count and then
	/// resets it to zero.
	/// </summary>
	static int repeats;

	/// <summary>
	/// Startup output is flushed on its own, then each input line runs as one command followed by
	/// its own Flush, so repeat counts never span two commands.
	/// </summary>
	public static void Main()
	{
		Start();
		Flush();
		string line;
		// Engine.quit is tested before the next line is read, so once the game has quit no further
		// input is consumed.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// A failing command prints its innermost exception's message and the loop goes on; for
			// example, naming an inactive object prints "error: no active object named X".
			try { Do(line); }
			catch (Exception e) { Print("error: " + e.GetBaseException().Message); }
			Flush();
		}
		// The end of input closes the game, which saves PlayerPrefs as Unity does on quit.
		if (!Engine.quit) Application.Quit();
		// Flushes whatever was printed while the game quit.
		Flush();
	}

	/// <summary>Starts the game as Unity does: scenes in build order, prefabs registered, scene 0 loaded.</summary>
	public static void Start()
	{
		// Debug output from the game goes through Print, so it is de-duplicated together with the
		// host's own messages.
		Debug.output = Print;
		Engine.Reset();
		// The order of this array is the build order: index 0 is MenuScene, which LoadLevel(0)
		// below loads. BuildScene matches these exact strings.
		Engine.scenes = new[] { "MenuScene", "1.Shoot", "2.ShootWall", "3.GoalKeeper", "Maps" };
		Engine.BuildScene = BuildScene;
		// Prefabs are registered before the first scene loads, so scene scripts that call
		// Resources.Load find their paths.
		Prefabs();
		Application.LoadLevel(0);
		// Two frames run before any command is read, so the menu scene has already started when
		// input begins.
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Every name other than MenuScene, Maps and 2.ShootWall builds a level scene, and the
	/// goalkeeper parts are added only for 3.GoalKeeper; "1.Shoot" therefore gets
	/// LevelScene(false).
	/// </summary>
	static void BuildScene(string scene)
	{
		if (scene == "MenuScene") MenuScene();
		else if (scene == "Maps") Maps();
		else if (scene == "2.ShootWall") ShootWall();
		else LevelScene(scene == "3.GoalKeeper");
	}

	/// <summary>Prints a line of the game's output; a line said again within one command is counted, not repeated.</summary>
	static void Print(string line)
	{
		// HashSet.Add returns false for a line already held, so a line printed three times in one
		// command is shown once and adds 2 to repeats.
		if (said.Add(line)) Console.WriteLine(line);
		else repeats++;
	}

	static void Flush()
	{
		// For example, it prints "  (2 lines said again)"; nothing is printed when there were no
		// repeats.
		if (repeats > 0) Console.WriteLine("  (" + repeats + " lines said again)");
		repeats = 0;
		said.Clear();
	}

	public static void Run(float seconds)
	{
		// The frame count is seconds / 0.02 rounded; "run 1" gives 50 frames. The loop stops early
		// once the game quits.
		for (int i = 0; i < Math.Round(seconds / 0.02f) && !Engine.quit; i++) Engine.Frame();
	}

	public static void Do(string line)
	{
		// The state is cleared here as well, so a direct call to Do starts with no held lines even
		// without Main's Flush.
		said.Clear();
		repeats = 0;
		// At most four pieces are split off, so the fourth keeps the rest of the line with its
		// spaces: "send A M hello world" gives the argument "hello world".
		var words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Parsing uses the invariant culture, so "0.5" reads the same in any locale. A missing
		// word throws, and Main prints the error.
		Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
		// Commands that break go on to the end-of-frame step and one more frame; commands that
		// return advance no frame.
		switch (words[0])
		{
			case "send":
				Send(words[1], words[2], words.Length > 3 ? words[3] : null);
				break;
			case "run":
				Run(number(1));
				return;
			case "shot":
				Shot(words[1], words.Length > 2 ? words[2] : null);
				break;
			case "wind":
				BallNewScript.angle = number(1);
				break;
			case "anim":
				Find(words[1]).GetComponent<Animator>().StateUpdate(number(2));
				break;
			case "key":
				// The key is given by its enum name, such as "key Escape". No frame runs here, so
				// the key is seen by the frames of a later command such as run.
				Input.key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				return;
			case "touch":
				Input.touches = new[] { new Touch { position = new Vector2(number(1), number(2)), phase = TouchPhase.Ended } };
				return;
			case "drag":
				// Drag needs five words, so the line is split again without the four-piece limit.
				// The number lambda captures the variable words, so it now reads this new array.
				words = line.Trim().Split(' ');
				Input.mousePosition = new Vector3(number(1), number(2), 0);
				Input.mouseDown = 0;
				// Pressing at the first point and running one frame lets the press be seen before
				// the pointer moves and is released at the second point.
				Engine.Frame();
				Input.mousePosition = new Vector3(number(3), number(4), 0);
				Input.mouseUp = 0;
				return;
			case "show":
				Show();
				return;
			case "prefs":
				// Writes directly to the console, so these lines bypass Print's de-duplication.
				foreach (var p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
				return;
			case "quit":
				Application.Quit();
				return;
			default:
				Print("unknown command: " + words[0]);
				return;
		}
		// After send, shot, wind or anim, the current frame is ended and one more frame runs, so
		// the change has its effect before output is flushed.
		Engine.EndOfFrame();
		Engine.Frame();
	}

	static GameObject Find(string name)
	{
		var go = GameObject.Find(name);
		// The null test goes through Unity's object boolean conversion, so the command aborts with
		// a clear message instead of a null dereference later.
		if (!go) throw new ArgumentException("no active object named " + name);
		return go;
	}

	/// <summary>A button press or any message: the named object's components that have the method get it.</summary>
	static void Send(string name, string method, string arg)
	{
		var go = Find(name);
		bool sent = false;
		foreach (var c in go.GetComponents<Component>())
		{
			// The lookup includes private and static methods. Every component that has the method
			// is called, so two matching components both receive it.
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) continue;
			var p = m.GetParameters();
			// The argument is passed only when the method takes a parameter and one was given;
			// otherwise null is passed.
			Engine.Call(c, method, p.Length == 0 || arg == null ? null : Parse(arg, p[0].ParameterType));
			sent = true;
		}
		if (!sent) Print(name + " has no method " + method);
	}

	static object Parse(string arg, Type type)
	{
		if (type == typeof(string)) return arg;
		if (type == typeof(GameObject)) return Find(arg);
		// First throws when the named object has no component of the parameter's type, and Main
		// reports that throw as an error.
		if (typeof(Component).IsAssignableFrom(type)) return Find(arg).GetComponents<Component>().First(type.IsInstanceOfType);
		if (type == typeof(Collision)) return new Collision { gameObject = Find(arg) };
		// Any other type is converted from text, for example "3" for an int parameter.
		return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
	}

	/// <summary>The ball's verdict, as the shooting kit gives it.</summary>
	static void Shot(string kind, string value)
	{
		// "shot goal <Area name>" reports a goal and "shot miss" a miss. Any other kind reports a
		// hit on the ball, and only "target N" passes N as a number.
		if (kind == "goal") GoalDetermine.EventFinishShoot(true, (Area)Enum.Parse(typeof(Area), value));
		else if (kind == "miss") GoalDetermine.EventFinishShoot(false, Area.None);
		else
		{
			// The flag is set before playerDidHitTheBall runs, so it is already in place during
			// that call.
			GameManager.instance.hitToTargetSuccessfull = kind == "target";
			GameManager.instance.playerDidHitTheBall(kind == "target" ? int.Parse(value) : 0);
		}
	}

	/// <summary>Prints the active objects, with the texts, textures and states they show.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		// Only root objects active in the hierarchy are printed; each one prints its own subtree.
		foreach (var go in Engine.Live().Where(g => g.transform.parent == null && g.activeInHierarchy)) Show(go.transform, "");
	}

	static void Show(Transform t, string indent)
	{
		var go = t.gameObject;
		var line = indent + go.name;
		foreach (var c in go.GetComponents<Component>())
		{
			// Each component adds at most one piece. SpriteRenderer is tested before the general
			// Renderer case, so a sprite shows its sprite rather than its materials.
			if (c is Text text) line += " \"" + text.text + "\"";
			else if (c is Image image) line += " fill " + image.fillAmount;
			else if (c is SpriteRenderer sprite) line += " sprite " + sprite.sprite;
			else if (c is Renderer r) line += " [" + string.Join(", ", r.materials.Select(m => m?.mainTexture)) + "]";
			else if (c is AudioSource a) line += " audio " + (a.enabled ? "on" : "off") + " " + a.clip + (a.isPlaying ? " playing" : "");
			else if (c is Animator an && an.bools.Count > 0) line += " animator" + (an.enabled ? "" : " off") + " " + string.Join(",", an.bools.Select(b => b.Key + "=" + b.Value));
			else if (c is ConstantForce f) line += " force " + f.force;
			else if (c is Animation clip && clip.playing != null) line += " playing " + clip.playing;
		}
		// Only values that differ from the defaults are printed. Position and scale are local, but
		// the rotation shown is the world rotation.
		if (t.localPosition != Vector3.zero) line += " at " + t.localPosition;
		if (t.rotation.eulerAngles != Vector3.zero) line += " turned " + t.rotation.eulerAngles;
		if (t.localScale != Vector3.one) line += " size " + t.localScale;
		Console.WriteLine(line);
		// A child with activeSelf false is skipped together with its whole subtree.
		for (int i = 0; i < t.childCount; i++) if (t.GetChild(i).gameObject.activeSelf) Show(t.GetChild(i), indent + "  ");
	}
}
