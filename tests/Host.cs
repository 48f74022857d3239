using System;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Starts each test from a clean engine with the example's scenes registered.</summary>
public abstract class Host
{
	protected Host ()
	{
		EngineHost.Reset ();
		EngineHost.EchoLog = false;
		Scenes.RegisterAll ();
	}

	protected static void Frames (int n) { EngineHost.RunFrames (n); }

	/// <summary>Holds the keys for one frame, then lets go for one.</summary>
	protected static void Press (params string[] keys)
	{
		EngineHost.Hold (keys);
		EngineHost.RunFrame ();
		EngineHost.ReleaseAll ();
		EngineHost.RunFrame ();
	}

	protected static void Hold (int frames, params string[] keys)
	{
		EngineHost.Hold (keys);
		EngineHost.RunFrames (frames);
		EngineHost.ReleaseAll ();
	}

	protected static bool Shows (string text) { return EngineHost.Gui.Any (r => r.text == text); }
	protected static string Scene { get { return SceneManager.GetActiveScene ().name; } }
	protected static T Field<T> (object o, string name)
	{
		for (Type t = o.GetType (); t != null; t = t.BaseType) {
			var f = t.GetField (name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (f != null) return (T)f.GetValue (o);
		}
		throw new ArgumentException (name);
	}

	/// <summary>A level scene with a language and the keyboard scheme, started and settled on the ground.</summary>
	protected static playerCam_c StartLevel (string scene, string platform = "Keys")
	{
		PlayerPrefs.SetInt ("localization", 1);
		PlayerPrefs.SetString ("platform", platform);
		PlayerPrefs.SetInt ("settingsOK", 1);
		if (PlayerPrefs.GetFloat ("sensitivity") == 0) PlayerPrefs.SetFloat ("sensitivity", 20f);
		EngineHost.LoadScene (scene);
		Frames (40);
		return Camera.main.GetComponent<playerCam_c> ();
	}

	protected static void NoScriptThrew ()
	{
		Assert.False (EngineHost.Log.Any (l => l.type == LogType.Exception), string.Join ("\n", EngineHost.Log.Where (l => l.type == LogType.Exception)));
	}
}
