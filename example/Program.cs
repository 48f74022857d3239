using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
	/// <summary>
	/// Plays the engine's part: builds the scenes, loads the title and runs frames, a step per input line.
	/// A line holds key or button names ("space", "w", "joystick_button_0"), axis values ("MouseX=0.5"),
	/// "*N" to hold them for N frames, or "click X Y" for a mouse click at GUI coordinates.
	/// </summary>
	public static class Program
	{
		public static void Main (string[] args)
		{
			EngineHost.Reset ();
			EngineHost.EchoLog = false;
			EngineHost.PrefsFile = Path.Combine (AppContext.BaseDirectory, "playerprefs.txt");
			PlayerPrefs.Load ();
			Scenes.RegisterAll ();
			EngineHost.LoadScene ("login");
			int seen = 0;
			EngineHost.RunFrame ();
			seen = Print (seen);
			string line;
			while (!EngineHost.QuitRequested && (line = Console.ReadLine ()) != null) {
				string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
				int frames = 1;
				EngineHost.ReleaseAll ();
				if (words.Length == 3 && words [0] == "click") {
					EngineHost.Click (float.Parse (words [1]), float.Parse (words [2]));
				} else {
					foreach (string w in words) {
						if (w.StartsWith ("*")) frames = int.Parse (w.Substring (1));
						else if (w.Contains ('=')) EngineHost.SetAxis (w.Split ('=') [0].Replace ('_', ' '), float.Parse (w.Split ('=') [1]));
						else EngineHost.Hold (w.Replace ('_', ' '));
					}
				}
				for (int i = 0; i < frames && !EngineHost.QuitRequested; i++) {
					EngineHost.RunFrame ();
					if (i == 0 && words.Length == 3 && words [0] == "click") EngineHost.ReleaseAll ();
				}
				EngineHost.ReleaseAll ();
				EngineHost.RunFrame ();
				seen = Print (seen);
			}
			PlayerPrefs.Save ();
		}

		static int Print (int seen)
		{
			Console.WriteLine ("== scene: " + SceneManager.GetActiveScene ().name);
			foreach (GuiRecord r in EngineHost.Gui.Where (r => r.kind != "texture" && !string.IsNullOrEmpty (r.text)))
				Console.WriteLine ("  " + r.kind + " " + r.rect + " \"" + r.text.Replace ("\n", " / ") + "\"");
			GameObject player = GameObject.Find ("player");
			if (player != null) Console.WriteLine ("  player at " + player.transform.position);
			// Repeated lines (a message sent every frame) are printed once with their count.
			foreach (var run in EngineHost.Log.Skip (seen).Select (l => l.type + ": " + l.message.Split ('\n') [0]).GroupBy (l => l))
				Console.WriteLine ("  " + run.Key + (run.Count () > 1 ? " (x" + run.Count () + ")" : ""));
			return EngineHost.Log.Count;
		}
	}
}
