/*
 * Drives the map scene, the pause menu, pad cheat sequences, warp codes and the localized HUD
 * through the shared Host helpers. The checks look at stored PlayerPrefs keys, fields of the
 * camera's playerCam_c and the loaded scene's name. Each test seeds PlayerPrefs before loading a
 * level, so the values scripts read at start are already in place. It then advances frames,
 * presses inputs or sends messages and asserts what changed. Every test here finishes with a
 * NoScriptThrew check.
 */
using UnityEngine;
using Xunit;

public class MapTests : Host
{
	/// <summary>
	/// Found anew on each access, so after a scene load it picks up that scene's player rather than
	/// one from an earlier scene.
	/// </summary>
	static Transform Player { get { return GameObject.Find ("player").transform; } }

	[Fact]
	public void TheMapStartsAtTheLastLevelAndListsWorldAchievements ()
	{
		PlayerPrefs.SetString ("lastLevel", "Clouds3");
		// All six Forest levels get a time of 10 and CloudsAwake starts at -1. The asserts expect
		// ForestAwake and CloudsAwake to be 1 after the map starts, while IslandsAwake stays 0.
		for (int n = 1; n <= 6; n++) PlayerPrefs.SetFloat ("Forest" + n + "Time", 10f);
		PlayerPrefs.SetInt ("CloudsAwake", -1);
		playerCam_c pc = StartLevel ("map");
		Vector3 pos = GameObject.Find ("Clouds3Pos").transform.position;
		// Only x and z are compared, to one decimal place, so the player's height at Clouds3Pos is
		// not checked.
		Assert.Equal (pos.x, Player.position.x, 1);
		Assert.Equal (pos.z, Player.position.z, 1);
		Assert.Equal (1, PlayerPrefs.GetInt ("ForestAwake"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CloudsAwake"));
		Assert.Equal (0, PlayerPrefs.GetInt ("IslandsAwake"));
		Assert.Contains ("forestRealm", Field<System.Collections.Generic.List<string>> (pc, "worldAchievementNames"));
		// Loading the map must leave lastLevel unchanged.
		Assert.Equal ("Clouds3", PlayerPrefs.GetString ("lastLevel"));
		NoScriptThrew ();
	}

	[Fact]
	public void MapLevelInfoIsHeldAndLoadMapLevelShrinksThePlayerThenLoads ()
	{
		playerCam_c pc = StartLevel ("map");
		// The held display name keeps its space, while loadMapLevel below takes the scene name
		// without one.
		Camera.main.SendMessage ("setMapLevelName", "Islands 2");
		Camera.main.SendMessage ("setMapLevelTime", 42f);
		Camera.main.SendMessage ("setMapLevelParrot", 1);
		Assert.Equal ("Islands 2", Field<string> (pc, "mapLevelName"));
		Assert.True (Field<bool> (pc, "mapLevelParrot"));
		Camera.main.SendMessage ("setGeneralMessage", "hello");
		// Setting a general message is expected to clear the held level name.
		Assert.Equal ("", Field<string> (pc, "mapLevelName"));
		Camera.main.SendMessage ("loadMapLevel", "Islands2");
		// After 5 frames the player must already be scaled below 1, and the scene is checked only
		// after 40 more, so the shrink comes before the load.
		Frames (5);
		Assert.True (Player.localScale.x < 1f);
		Frames (40);
		Assert.Equal ("Islands2", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void ThePauseMenuOnTheMapGoesToTheTitle ()
	{
		playerCam_c pc = StartLevel ("map");
		// Escape opens the pause menu. Right is expected to move the badge page to 1, and the
		// final d then a must reach the login scene within 10 frames.
		Press ("escape");
		Press ("s");
		Press ("right");
		Assert.Equal (1, Field<int> (pc, "currentShowBadges"));
		Press ("d");
		Press ("a");
		Frames (10);
		Assert.Equal ("login", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void CheatSequencesOnThePadGrantPowers ()
	{
		// With a, b, x and y bound to pad buttons 0 to 3, the stick click to 9 and the XBox
		// platform, the raw button names pressed below arrive as those actions.
		PlayerPrefs.SetString ("aButton", "joystick button 0");
		PlayerPrefs.SetString ("bButton", "joystick button 1");
		PlayerPrefs.SetString ("xButton", "joystick button 2");
		PlayerPrefs.SetString ("yButton", "joystick button 3");
		PlayerPrefs.SetString ("rStick", "joystick button 9");
		StartLevel ("Forest2", "XBox");
		// The stick button stays held through the whole sequence. Each other button is held one
		// frame and released one frame, so every press is a separate change of state.
		EngineHost.Hold ("joystick button 9");
		Frames (1);
		foreach (string b in new[] { "0", "1", "0", "0", "2", "0", "2", "2" }) {
			EngineHost.Hold ("joystick button " + b);
			Frames (1);
			EngineHost.Release ("joystick button " + b);
			Frames (1);
		}
		EngineHost.ReleaseAll ();
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("canSkyJump"));
		Assert.Equal (1, PlayerPrefs.GetInt ("canBurst"));
		NoScriptThrew ();
	}

	/// <summary>
	/// Holds space, taps each given input one frame down and one frame up, then releases everything
	/// and runs one more frame.
	/// </summary>
	static void WarpCode (params string[] presses)
	{
		EngineHost.Hold ("space");
		Frames (1);
		foreach (string p in presses) { EngineHost.Hold (p); Frames (1); EngineHost.Release (p); Frames (1); }
		EngineHost.ReleaseAll ();
		Frames (1);
	}

	[Fact]
	public void WarpCodesLoadTheLevelByPressCountAndAMixedCodeLoadsNothing ()
	{
		PlayerPrefs.SetString ("aButton", "joystick button 0");
		PlayerPrefs.SetString ("bButton", "joystick button 1");
		// A scene with only a warp component, so nothing else reacts to the presses.
		EngineHost.RegisterScene ("warpRoom", () => new GameObject ("warp").AddComponent<warp> ());
		EngineHost.LoadScene ("warpRoom");
		Frames (1);
		// One a then one b is a mixed code, so the scene must stay warpRoom.
		WarpCode ("joystick button 0", "joystick button 1");
		Assert.Equal ("warpRoom", Scene);
		// Three b presses are expected to load Clouds3.
		WarpCode ("joystick button 1", "joystick button 1", "joystick button 1");
		Assert.Equal ("Clouds3", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void TheHudAndPauseMenuFollowTheLanguage ()
	{
		StartLevel ("Forest1");
		// The language is set after the first load and the level is reloaded, so its scripts read
		// the setting when they start.
		PlayerPrefs.SetInt ("localization", 2);
		EngineHost.LoadScene ("Forest1");
		Frames (40);
		Press ("escape");
		Assert.False (Shows ("Pause"));
		Assert.False (Shows ("Controls"));
		// Under localization 2, neither English heading shows; instead a button must carry entry
		// 14 of the camera's mainMenuLocalizations array.
		Assert.Contains (EngineHost.Gui, r => r.kind == "button" && r.text == Field<string[]> (Camera.main.GetComponent<playerCam_c> (), "mainMenuLocalizations") [14]);
		PlayerPrefs.SetInt ("localization", 5);
		EngineHost.LoadScene ("Forest1");
		Frames (40);
		Press ("escape");
		// With localization 5 the pause menu is expected to show Terug.
		Assert.True (Shows ("Terug"));
		NoScriptThrew ();
	}
}
