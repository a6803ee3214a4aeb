// Stand-in for the Unity engine's player loop, scene loading and prefabs, driven by the host:
// Frame runs one 0.02 s frame as Unity does, BuildScene builds the scene that is loaded, Prefab
// registers what Resources.Load gives for a path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] scenes = new string[0];
		public static Action<string> BuildScene;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Timed> invokes = new List<Timed>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static List<Component> building;
		static object pendingScene;

		internal class Timed { public MonoBehaviour target; public string method; public float at, repeat; }

		public static void Prefab(string path, Func<GameObject> build)
		{
			prefabs[path] = new GameObject(path.Substring(path.LastIndexOf('/') + 1), build);
		}

		public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToArray(); }

		/// <summary>Builds objects as a scene or a prefab is loaded: Awake and OnEnable come once all are built.</summary>
		public static T Build<T>(Func<T> build)
		{
			var outer = building;
			building = new List<Component>();
			var built = build();
			var added = building;
			building = outer;
			foreach (var c in added) if (c.gameObject.activeInHierarchy) Wake(c as Behaviour);
			return built;
		}

		internal static void Added(Component c)
		{
			if (building != null) building.Add(c);
			else if (c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		internal static void Activation(GameObject go, bool active)
		{
			if (active && building != null) return;
			foreach (var t in go.transform.Subtree())
			{
				if (!t.gameObject.activeInHierarchy && active) continue;
				foreach (var b in t.gameObject.components.OfType<Behaviour>().ToArray())
				{
					if (active && !b.awoken) Wake(b);
					else if (b.awoken && b.enabled) Call(b, active ? "OnEnable" : "OnDisable", null);
				}
			}
		}

		/// <summary>Calls a component's method by name, private or static too, as Unity's messages do.</summary>
		public static object Call(object target, string method, object value)
		{
			for (var type = target.GetType(); type != null; type = type.BaseType)
			{
				var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				if (m == null) continue;
				var args = m.GetParameters().Length == 0 ? null : new[] { value };
				try { return m.Invoke(m.IsStatic ? null : target, args); }
				catch (TargetInvocationException e)
				{
					// As in Unity, a script's exception is logged and the game goes on.
					var error = e.InnerException;
					Debug.Log(error.GetType().Name + ": " + error.Message + " (" + target.GetType().Name + "." + method + ") " + error.StackTrace?.Split('\n')[0].Trim());
					return null;
				}
			}
			return null;
		}

		internal static Object Instantiate(Object original)
		{
			var go = original as GameObject;
			// Any other object is copied field by field on its own here, whereas Unity, given a
			// component, copies its whole GameObject and returns the copy's component.
			if (go == null) return original.Clone();
			var copy = go.prefab != null ? Build(go.prefab) : Build(() => Copy(go, null));
			copy.name = go.name + "(Clone)";
			return copy;
		}

		static GameObject Copy(GameObject go, Transform parent)
		{
			var copy = new GameObject(go.name) { tag = go.tag, activeSelf_ = go.activeSelf };
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = go.transform.localPosition;
			copy.transform.localRotation = go.transform.localRotation;
			copy.transform.localScale = go.transform.localScale;
			foreach (var c in go.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)c.Clone();
				clone.gameObject = copy;
				if (clone is Behaviour b) { b.awoken = false; b.started = false; }
				copy.components.Add(clone);
				Added(clone);
			}
			foreach (var child in go.transform.children.ToArray()) Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Step(Coroutine c)
		{
			if (!c.owner || !c.routine.MoveNext()) { coroutines.Remove(c); return; }
			var wait = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays here; any other yielded value, a nested Coroutine
			// included, resumes on the next frame, whereas Unity waits for a yielded Coroutine to
			// finish.
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			if (!coroutines.Contains(c)) coroutines.Add(c);
		}

		public static void Load(object scene) { pendingScene = scene; }

		/// <summary>Destroys every object, as when the player stops, and starts time again.</summary>
		public static void Reset()
		{
			foreach (var go in Live().Where(g => g.transform.parent == null)) Remove(go);
			invokes.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			Time.timeScale = 1;
			Time.time = 0;
			quit = false;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToArray();
		}

		/// <summary>Runs one frame of 0.02 s as Unity does.</summary>
		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Running()) if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
			// FixedUpdate runs once every frame here, whatever the timeScale, whereas Unity runs
			// it once per fixed step of scaled time, so with its default 0.02 s step and timeScale
			// 0.5 it runs only every other frame.
			if (Time.timeScale > 0) foreach (var b in Running()) if (b.started) Call(b, "FixedUpdate", null);
			foreach (var b in Running()) if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null);
			foreach (var t in invokes.Where(t => t.at <= Time.time).ToArray())
			{
				if (t.repeat > 0) t.at += t.repeat; else invokes.Remove(t);
				if (t.target) Call(t.target, t.method, null); else invokes.Remove(t);
			}
			foreach (var c in coroutines.ToArray())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (c.resumeAt <= Time.time) Step(c);
			}
			foreach (var b in Running()) if (b.started) Call(b, "LateUpdate", null);
			EndOfFrame();
			Input.Next();
		}

		/// <summary>The frame's end: what was destroyed goes, a scene asked for is loaded.</summary>
		public static void EndOfFrame()
		{
			foreach (var o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			if (pendingScene != null) LoadNow();
		}

		static void Remove(Object o)
		{
			var go = o as GameObject;
			// Registered prefabs are skipped without a word here, whereas Unity refuses to destroy
			// an asset and logs an error.
			if (o.destroyed || go?.prefab != null) return;
			if (go == null)
			{
				var c = (Component)o;
				if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
				Call(c, "OnDestroy", null);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			foreach (var t in go.transform.Subtree().Reverse())
			{
				foreach (var c in t.gameObject.components.OfType<Behaviour>().Where(b => b.awoken))
				{
					if (c.enabled && t.gameObject.activeInHierarchy) Call(c, "OnDisable", null);
					Call(c, "OnDestroy", null);
					c.destroyed = true;
				}
				t.gameObject.destroyed = true;
				objects.Remove(t.gameObject);
			}
			go.transform.parent?.children.Remove(go.transform);
			coroutines.RemoveAll(c => c.owner.destroyed);
		}

		static void LoadNow()
		{
			var scene = pendingScene is int index ? scenes[index] : (string)pendingScene;
			pendingScene = null;
			foreach (var go in Live().Where(g => g.transform.parent == null && !g.kept)) Remove(go);
			var survivors = Live().ToArray();
			Application.loadedLevelName = scene;
			Build(() => { BuildScene(scene); return 0; });
			// Only objects kept from the old scene get OnLevelWasLoaded here, whereas Unity also
			// sends it to the scripts of the new scene.
			foreach (var go in survivors) go.SendMessage("OnLevelWasLoaded", Application.loadedLevel);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
