/*
 * Checks three utility scripts: screenCaps_c writing numbered captures, findObjectsWithJS logging
 * objects that carry scripts, and resetPlayer on statsHandler_c zeroing stats it names.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests : Host
{
	[Fact]
	public void ScreenCapsSaveNumberedPictures ()
	{
		// A folder named with a fresh GUID keeps runs apart and is deleted at the end.
		string dir = Path.Combine (Path.GetTempPath (), "caps" + System.Guid.NewGuid ().ToString ("N"));
		Directory.CreateDirectory (dir);
		EngineHost.RegisterScene ("caps", () => new GameObject ("caps").AddComponent<screenCaps_c> ().capName = Path.Combine (dir, "shot"));
		EngineHost.LoadScene ("caps");
		// Two f presses must give shot_1 and shot_2, numbered from 1 after the capName prefix. The
		// second file's first four bytes must equal the fixed header below.
		Press ("f");
		Press ("f");
		Assert.True (File.Exists (Path.Combine (dir, "shot_1.png")));
		byte[] png = File.ReadAllBytes (Path.Combine (dir, "shot_2.png"));
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, png.Take (4).ToArray ());
		Directory.Delete (dir, true);
		NoScriptThrew ();
	}

	[Fact]
	public void FindObjectsWithScriptsListsOnlyThoseWithScripts ()
	{
		EngineHost.RegisterScene ("find", () => {
			new GameObject ("finder").AddComponent<findObjectsWithJS> ();
			new GameObject ("spinner").AddComponent<spinner_c> ();
			new GameObject ("bare");
		});
		EngineHost.LoadScene ("find");
		Frames (1);
		string log = string.Join ("\n", EngineHost.Log.Select (l => l.message));
		Assert.Contains ("spinner (UnityEngine.GameObject)", log);
		Assert.Contains ("finder (UnityEngine.GameObject)", log);
		// The bare object has no script, so its name must not appear, while finder lists itself
		// alongside spinner.
		Assert.DoesNotContain ("bare", log);
		NoScriptThrew ();
	}

	[Fact]
	public void ResetPlayerZeroesTheStatsItNames ()
	{
		EngineHost.RegisterScene ("stats", () => new GameObject ("stats").AddComponent<statsHandler_c> ());
		EngineHost.LoadScene ("stats");
		PlayerPrefs.SetInt ("canBurst", 1);
		PlayerPrefs.SetInt ("easy_forest_1_tries", 9);
		PlayerPrefs.SetInt ("normal_F_4_wand", 1);
		PlayerPrefs.SetFloat ("volume", 0.3f);
		// resetPlayer must zero canBurst and both per-level keys, and volume is expected to read 1
		// afterwards instead of the 0.3 set here.
		GameObject.Find ("stats").SendMessage ("resetPlayer");
		Assert.Equal (0, PlayerPrefs.GetInt ("canBurst"));
		Assert.Equal (0, PlayerPrefs.GetInt ("easy_forest_1_tries"));
		Assert.Equal (0, PlayerPrefs.GetInt ("normal_F_4_wand"));
		Assert.Equal (1f, PlayerPrefs.GetFloat ("volume"));
		NoScriptThrew ();
	}
}
