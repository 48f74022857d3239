// Stand-in for the Unity engine: time, input, screen, cursor, application, debug log, prefs, resources and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		/// <summary>
		/// Internal here; Unity exposes Time.frameCount as a public read-only property.
		/// </summary>
		internal static int frameCount { get; set; }
		internal static void Reset ()
		{
			deltaTime = time = timeSinceLevelLoad = 0; fixedDeltaTime = 0.02f; timeScale = 1f; frameCount = 0;
		}
	}

	public static class Input
	{
		static bool Has (HashSet<string> set, string name) { return name != null && set.Contains (name); }
		public static bool GetKey (string name) { return Has (EngineHost.held, name); }
		public static bool GetKeyDown (string name) { return Has (EngineHost.held, name) && !Has (EngineHost.heldBefore, name); }
		public static bool GetKeyUp (string name) { return !Has (EngineHost.held, name) && Has (EngineHost.heldBefore, name); }
		/// <summary>
		/// Buttons are read as key names from the host's held set, so any name works here. Unity
		/// looks a button up among the input manager's axes and throws an ArgumentException for a
		/// name that is not set up.
		/// </summary>
		public static bool GetButton (string name) { return GetKey (name); }
		public static bool GetButtonDown (string name) { return GetKeyDown (name); }
		public static bool GetButtonUp (string name) { return GetKeyUp (name); }
		/// <summary>
		/// An axis the host never set reads as 0 here. Unity throws an ArgumentException for an
		/// axis name that is not set up in the input manager.
		/// </summary>
		public static float GetAxis (string name) { return name != null && EngineHost.axes.TryGetValue (name, out float v) ? v : 0f; }
		public static bool GetMouseButton (int button) { return GetKey ("mouse " + button); }
		public static bool GetMouseButtonDown (int button) { return GetKeyDown ("mouse " + button); }
		public static bool GetMouseButtonUp (int button) { return GetKeyUp ("mouse " + button); }
		public static string[] GetJoystickNames () { return EngineHost.JoystickNames.ToArray (); }
	}

	public static class Screen
	{
		/// <summary>
		/// Plain fields that stay at 1920 by 1080 unless code assigns them. In Unity, width and
		/// height are read-only properties that give the current window size.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
		public static bool lockCursor;
	}

	public enum CursorLockMode { None, Locked, Confined }

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class Application
	{
		/// <summary>Sets the flag the host reads, and saves the prefs.</summary>
		public static void Quit () { PlayerPrefs.Save (); EngineHost.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log (object message) { EngineHost.AddLog (LogType.Log, message == null ? "Null" : message.ToString ()); }
		public static void LogWarning (object message) { EngineHost.AddLog (LogType.Warning, message == null ? "Null" : message.ToString ()); }
		public static void LogError (object message) { EngineHost.AddLog (LogType.Error, message == null ? "Null" : message.ToString ()); }
	}

	/// <summary>A typed store: a key read under another type than it was stored with reads as the default.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> store = new Dictionary<string, object> ();
		static T Get<T> (string key, T fallback) { return store.TryGetValue (key, out object v) && v is T t ? t : fallback; }
		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { store [key] = value; }
		public static void SetFloat (string key, float value) { store [key] = value; }
		public static void SetString (string key, string value) { store [key] = value ?? ""; }
		public static void DeleteAll () { store.Clear (); }

		/// <summary>Writes the host's prefs file, a line a key: name, type letter, value.</summary>
		public static void Save ()
		{
			if (EngineHost.PrefsFile == null) return;
			File.WriteAllLines (EngineHost.PrefsFile, store.Select (p => Uri.EscapeDataString (p.Key) + "\t" +
				(p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" +
				(p.Value is float f ? f.ToString ("R", System.Globalization.CultureInfo.InvariantCulture) : Uri.EscapeDataString (p.Value.ToString ()))));
		}

		/// <summary>Reads the file that Save writes, when it exists.</summary>
		public static void Load ()
		{
			if (EngineHost.PrefsFile == null || !File.Exists (EngineHost.PrefsFile)) return;
			foreach (string line in File.ReadAllLines (EngineHost.PrefsFile)) {
				string[] p = line.Split ('\t');
				if (p.Length != 3) continue;
				string key = Uri.UnescapeDataString (p [0]);
				if (p [1] == "i") store [key] = int.Parse (p [2]);
				else if (p [1] == "f") store [key] = float.Parse (p [2], System.Globalization.CultureInfo.InvariantCulture);
				else store [key] = Uri.UnescapeDataString (p [2]);
			}
		}
	}

	public static class Resources
	{
		/// <summary>The folder Resources.Load reads; by default Resources/ beside the program.</summary>
		public static string Root = Path.Combine (AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject> (StringComparer.OrdinalIgnoreCase);

		/// <summary>A Resources/&lt;path&gt;.prefab file gives an asset carrying the components named in it, one type a line; no file gives null.</summary>
		public static Object Load (string path)
		{
			if (loaded.TryGetValue (path, out GameObject cached)) return cached;
			string file = Directory.Exists (Root) ? Directory.EnumerateFiles (Root, "*.prefab", SearchOption.AllDirectories)
				.FirstOrDefault (f => string.Equals (Path.GetRelativePath (Root, f).Replace ('\\', '/'), path + ".prefab", StringComparison.OrdinalIgnoreCase)) : null;
			if (file == null) return null;
			string name = path.Substring (path.LastIndexOf ('/') + 1);
			GameObject go = EngineHost.MakeAsset (() => {
				GameObject g = new GameObject (name);
				foreach (string line in File.ReadAllLines (file).Select (l => l.Trim ()).Where (l => l.Length > 0)) {
					Type t = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (line) ?? a.GetType ("UnityEngine." + line)).FirstOrDefault (x => x != null);
					if (t != null) g.AddComponent (t);
				}
				return g;
			});
			return loaded [path] = go;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		internal static Scene active = new Scene { name = "", buildIndex = -1 };
		public static Scene GetActiveScene () { return active; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene (string sceneName) { EngineHost.pendingScene = sceneName; }
		public static void LoadScene (int sceneBuildIndex)
		{
			if (sceneBuildIndex >= 0 && sceneBuildIndex < EngineHost.scenes.Count) EngineHost.pendingScene = EngineHost.scenes [sceneBuildIndex].name;
			else Debug.LogError ("Scene with build index " + sceneBuildIndex + " couldn't be loaded");
		}

		/// <summary>Progress climbs to 0.9 over a few frames, then the scene loads and isDone turns true.</summary>
		public static AsyncOperation LoadSceneAsync (string sceneName)
		{
			AsyncOperation op = new AsyncOperation { scene = sceneName };
			EngineHost.loads.Add (op);
			return op;
		}
	}
}
