// Stand-in for Unity's static services (Time, Application, SceneManager, Resources, Debug, Input,
// Screen, Random, Mathf, PlayerPrefs): only what src/ uses. PlayerPrefs live in a file, Input is
// what the host sets for the next frame, scene loads are handed to Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}

	public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }
	public enum SystemLanguage { English }

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel { get { return Array.IndexOf(Engine.scenes, loadedLevelName); } }
		/// <summary>
		/// The platform is always Android and the language always English here, whereas Unity
		/// reports the device's own.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		/// <summary>
		/// Frames stay 0.02 s whatever is set here, whereas Unity paces frames to this rate.
		/// </summary>
		public static int targetFrameRate;
		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void LoadLevel(int index) { Engine.Load(index); }
		/// <summary>
		/// Loads at the frame's end just as LoadLevel does and returns nothing, whereas Unity's
		/// returns an AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync(string name) { Engine.Load(name); }
		public static void LoadLevelAsync(int index) { Engine.Load(index); }
		/// <summary>
		/// Only logs the link here, whereas Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { PlayerPrefs.Save(); Engine.quit = true; Debug.Log("Application.Quit"); }
	}

	public static class Debug
	{
		public static Action<string> output = Console.WriteLine;
		public static void Log(object message) { output(Convert.ToString(message, CultureInfo.InvariantCulture)); }
	}

	public static class Resources
	{
		/// <summary>A registered path gives its prefab; any other path is art: a blank placeholder.</summary>
		public static Object Load(string path) { return Load(path, typeof(Texture2D)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static T GetBuiltinResource<T>(string path) where T : Object { return Load<T>(path); }
		public static Object Load(string path, Type type)
		{
			GameObject prefab;
			if (Engine.prefabs.TryGetValue(path, out prefab)) return prefab;
			var blank = (Object)Activator.CreateInstance(type);
			blank.name = path.Substring(path.LastIndexOf('/') + 1);
			return blank;
		}
	}

	public enum KeyCode { None, A, Escape, Space, Return }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }

	public static class Input
	{
		public static KeyCode key;
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static int mouseDown = -1, mouseUp = -1;
		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// GetKey is true only on the frame the host sets the key, since Input.Next clears it,
		/// whereas Unity's stays true while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode k) { return key == k; }
		public static bool GetKeyDown(KeyCode k) { return key == k; }
		public static bool GetMouseButtonDown(int button) { return mouseDown == button; }
		public static bool GetMouseButtonUp(int button) { return mouseUp == button; }
		internal static void Next() { key = KeyCode.None; touches = new Touch[0]; mouseDown = mouseUp = -1; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed and writable here, whereas Unity reports the real screen and these values are
		/// read-only there.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
		public static int Clamp(int value, int min, int max) { return Math.Max(min, Math.Min(max, value)); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Sign(float f) { return f >= 0 ? 1f : -1f; }
		public static float PingPong(float t, float length)
		{
			if (length == 0) return 0;
			return length - Math.Abs(t % (2 * length) - length);
		}
	}

	/// <summary>Kept in memory and written to a file by Save (and on quit), read from it on first use.</summary>
	public static class PlayerPrefs
	{
		public static string path = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(l => l.Length == 3))
						values[line[1]] = line[0] == "i" ? int.Parse(line[2]) : line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
				return values;
			}
		}

		/// <summary>Forgets what is in memory, so the next read comes from the file, as after a restart.</summary>
		public static void Reload() { values = null; }

		public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> All() { return Values.OrderBy(p => p.Key, StringComparer.Ordinal); }

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get { return Application.loadedLevelName; } }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene(); }
	}
}
