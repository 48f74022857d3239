// Stand-in for the Unity engine: the host-facing loop that plays the engine's part (scenes, frames, input, GUI and log records).
using System;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public class LogEntry
	{
		public LogType type;
		public string message;
		public override string ToString () { return type + ": " + message; }
	}

	public class GuiRecord
	{
		public string kind;
		public Rect rect;
		public string text;
		public string texture;
		public override string ToString () { return kind + " " + rect + (text != null ? " \"" + text + "\"" : "") + (texture != null ? " [" + texture + "]" : ""); }
	}

	/// <summary>What the example and the tests use to do the engine's part.</summary>
	public static class EngineHost
	{
		internal class PendingInvoke { public MonoBehaviour target; public string method; public float at; }

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Component> awaitingAwake = new List<Component> ();
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static bool makingAsset;
		internal static bool building;
		internal static string pendingScene;
		internal static float fixedTimeLeft;

		internal static HashSet<string> held = new HashSet<string> (), heldBefore = new HashSet<string> (), nextHeld = new HashSet<string> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> (), nextAxes = new Dictionary<string, float> ();
		internal static Vector2? click, nextClick;

		public static readonly List<LogEntry> Log = new List<LogEntry> ();
		public static List<GuiRecord> Gui { get; private set; } = new List<GuiRecord> ();
		public static string[] JoystickNames = new string[0];
		public static bool QuitRequested;
		/// <summary>Where PlayerPrefs.Save writes; null keeps prefs in memory only.</summary>
		public static string PrefsFile;
		public static bool EchoLog = true;

		/// <summary>Clears scenes, objects, prefs, input, time, logs and GUI records.</summary>
		public static void Reset ()
		{
			objects.Clear (); destroyQueue.Clear (); invokes.Clear (); coroutines.Clear (); awaitingAwake.Clear ();
			scenes.Clear (); loads.Clear ();
			makingAsset = building = false; pendingScene = null; fixedTimeLeft = 0;
			held.Clear (); heldBefore.Clear (); nextHeld.Clear (); axes.Clear (); nextAxes.Clear (); click = nextClick = null;
			Log.Clear (); Gui = new List<GuiRecord> (); JoystickNames = new string[0]; QuitRequested = false; PrefsFile = null;
			PlayerPrefs.store.Clear ();
			Physics.Reset ();
			Time.Reset ();
			// These are fixed values here, whereas Unity reports the real window size.
			Screen.width = 1920; Screen.height = 1080; Screen.lockCursor = false;
			Cursor.visible = true; Cursor.lockState = CursorLockMode.None;
			AudioListener.volume = 1f;
			GUI.skin = null;
			SceneManager.active = new Scene { name = "", buildIndex = -1 };
		}

		public static void RegisterScene (string name, Action build) { scenes.Add ((name, build)); }

		/// <summary>Loads a scene at once (the host's first load).</summary>
		public static void LoadScene (string name) { pendingScene = name; FinishLoad (); }

		/// <summary>Makes prefab templates: objects created inside are assets, not scene objects.</summary>
		public static GameObject MakeAsset (Func<GameObject> make)
		{
			bool was = makingAsset;
			makingAsset = true;
			try { return make (); } finally { makingAsset = was; }
		}

		/// <summary>Keys and buttons held during the next frame (engine names: "space", "a", "joystick button 0").</summary>
		public static void Hold (params string[] names) { foreach (string n in names) nextHeld.Add (n); }
		public static void Release (params string[] names) { foreach (string n in names) nextHeld.Remove (n); }
		public static void ReleaseAll () { nextHeld.Clear (); nextAxes.Clear (); }
		public static void SetAxis (string name, float value) { nextAxes [name] = value; }
		/// <summary>A mouse click at GUI coordinates (top left origin) during the next frame only.</summary>
		public static void Click (float x, float y) { nextClick = new Vector2 (x, y); }

		public static IEnumerable<GameObject> SceneObjects () { return objects.Where (g => !g.destroyed); }

		public static void RunFrames (int count, float frameTime = 1f / 60f) { for (int i = 0; i < count; i++) RunFrame (frameTime); }

		/// <summary>One frame: FixedUpdate and physics per fixed step, Update, invokes and coroutines, LateUpdate, OnGUI, then end-of-frame work.</summary>
		public static void RunFrame (float frameTime = 1f / 60f)
		{
			heldBefore = held;
			held = new HashSet<string> (nextHeld);
			axes = new Dictionary<string, float> (nextAxes);
			click = nextClick;
			nextClick = null;

			float dt = frameTime * Time.timeScale;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			Time.frameCount++;

			Broadcast ("Start");
			fixedTimeLeft += dt;
			while (fixedTimeLeft >= Time.fixedDeltaTime - 1e-6f) {
				fixedTimeLeft -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast ("FixedUpdate");
				Physics.Step (Time.fixedDeltaTime);
			}
			Time.deltaTime = dt;
			Broadcast ("Update");
			RunInvokes ();
			foreach (Coroutine c in coroutines.ToList ()) if (!c.done && c.frame < Time.frameCount) StepCoroutine (c);
			Broadcast ("LateUpdate");
			// OnGUI runs once to lay out and once to repaint, as in the engine; the repaint's draws are kept.
			foreach (EventType pass in new[] { EventType.Layout, EventType.Repaint }) {
				// Only Layout and Repaint events reach OnGUI here. Unity also sends mouse and
				// keyboard events, and its GUI.Button reports a click on the mouse-up event, not
				// on Repaint.
				Event.current = new Event { type = pass };
				Gui = new List<GuiRecord> ();
				Broadcast ("OnGUI");
			}
			EndOfFrame ();
		}

		static void Broadcast (string message)
		{
			foreach (GameObject go in objects.ToList ()) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToList ()) {
					if (!(c is MonoBehaviour mb) || c.destroyed || !mb.enabled || !go.activeInHierarchy) continue;
					if (message == "Start") {
						if (mb.started) continue;
						mb.started = true;
					} else if (!mb.started) continue;
					Messages.Frame (c, message);
				}
			}
		}

		static void RunInvokes ()
		{
			foreach (PendingInvoke i in invokes.Where (i => i.at <= Time.time).OrderBy (i => i.at).ToList ()) {
				invokes.Remove (i);
				if (!i.target.destroyed) Messages.Frame (i.target, i.method);
			}
		}

		internal static void StepCoroutine (Coroutine c)
		{
			if (c.owner.destroyed) { c.done = true; coroutines.Remove (c); return; }
			if (c.waiting is WaitForSeconds && Time.time < c.waitUntil) return;
			if (c.waiting is AsyncOperation op && !op.isDone) return;
			if (c.waiting is Coroutine inner && !inner.done) return;
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				LogException (e);
				more = false;
			}
			if (!more) { c.done = true; coroutines.Remove (c); return; }
			c.waiting = c.routine.Current;
			if (c.waiting is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
			if (c.waiting is IEnumerator nested) c.waiting = c.owner.StartCoroutine (nested);
		}

		static void EndOfFrame ()
		{
			foreach (Object o in destroyQueue.ToList ()) DestroyNow (o);
			destroyQueue.Clear ();
			foreach (AsyncOperation op in loads.ToList ()) {
				// Progress rises by a fixed 0.3 per frame, capped at 0.9. Reaching 0.9 builds the
				// scene and marks it done in the same pass, unlike Unity, where progress follows
				// the real loading work.
				op.progress = Math.Min (0.9f, op.progress + 0.3f);
				if (op.progress >= 0.9f && !op.isDone) {
					loads.Remove (op);
					pendingScene = op.scene;
					FinishLoad ();
					op.isDone = true;
				}
			}
			if (pendingScene != null) FinishLoad ();
		}

		internal static void FinishLoad ()
		{
			string name = pendingScene;
			pendingScene = null;
			int index = scenes.FindIndex (s => s.name == name);
			if (index < 0) {
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in objects.ToList ()) DestroyNow (go);
			objects.Clear ();
			invokes.Clear ();
			coroutines.RemoveAll (c => c.owner.destroyed);
			destroyQueue.Clear ();
			SceneManager.active = new Scene { name = name, buildIndex = index };
			Time.timeSinceLevelLoad = 0;
			building = true;
			try {
				scenes [index].build ();
			} finally {
				building = false;
			}
			foreach (Component c in awaitingAwake.ToList ()) Wake (c);
			awaitingAwake.Clear ();
		}

		internal static void Added (Component c)
		{
			if (c.owner.isAsset || makingAsset) return;
			if (building) awaitingAwake.Add (c); else Wake (c);
		}

		static void Wake (Component c)
		{
			if (!c.destroyed && c is MonoBehaviour && c.owner.activeInHierarchy) Messages.Frame (c, "Awake");
		}

		internal static void DestroyNow (Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go) {
				foreach (Transform child in go.transform.children.ToList ()) DestroyNow (child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				if (go.transform.parentTF != null) go.transform.parentTF.children.Remove (go.transform);
				go.destroyed = true;
			} else if (o is Transform t) {
				// Destroying a Transform destroys its whole GameObject here, whereas Unity refuses
				// to destroy a Transform and logs an error.
				DestroyNow (t.gameObject);
			} else if (o is Component c) {
				c.destroyed = true;
				c.owner.components.Remove (c);
			} else o.destroyed = true;
			invokes.RemoveAll (i => i.target.destroyed);
		}

		internal static void LogException (Exception e)
		{
			AddLog (LogType.Exception, e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void AddLog (LogType type, string message)
		{
			Log.Add (new LogEntry { type = type, message = message });
			if (EchoLog) Console.Error.WriteLine (type + ": " + message);
		}
	}
}
