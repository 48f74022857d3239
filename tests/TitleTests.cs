/*
 * Drives the login scene with key presses, clicks and faked joystick names. It then checks the
 * stored settings, the text shown and the scene that loads. Title writes the platform pref before
 * loading login and runs two frames. Chosen also stores language 1 and settingsOK, so those tests
 * start with a language already picked.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Host
{
	static void Title (string platform = "Keys")
	{
		// An empty platform leaves the choice to the joystick names the host reports, as the
		// detection tests below expect.
		PlayerPrefs.SetString ("platform", platform);
		EngineHost.LoadScene ("login");
		Frames (2);
	}

	static void Chosen ()
	{
		PlayerPrefs.SetInt ("localization", 1);
		PlayerPrefs.SetInt ("settingsOK", 1);
		Title ();
	}

	[Fact]
	public void LanguagePickerPicksCancelsAndConfirms ()
	{
		Title ();
		// w opens the picker, and d closes it without storing a language, which is still 0. Then q
		// and s pick and confirm language 1, after which Play shows.
		Press ("w");
		Assert.True (Shows ("Français"));
		Press ("d");
		Assert.False (Shows ("Français"));
		Assert.Equal (0, PlayerPrefs.GetInt ("localization"));
		Press ("q");
		Press ("s");
		Assert.Equal (1, PlayerPrefs.GetInt ("localization"));
		Assert.True (Shows ("Play"));
		NoScriptThrew ();
	}

	[Fact]
	public void NewGameLoadsTheFirstScene ()
	{
		Chosen ();
		Press ("s");
		Assert.Equal ("Forest1", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("settingsOK"));
		NoScriptThrew ();
	}

	[Fact]
	public void ContinueGoesToTheMapOrTheFirstTimeAllParrotsAreInToPreParrotWorld ()
	{
		PlayerPrefs.SetString ("lastLevel", "Forest2");
		Chosen ();
		// A GUI line ending in ': Forest2' shows the stored last level.
		Assert.Contains (EngineHost.Gui, r => r.text != null && r.text.EndsWith (": Forest2"));
		Press ("s");
		Assert.Equal ("map", Scene);

		// Once every realm has parrots on all six levels, the first continue goes to
		// preParrotWorld and sets allParrots. Later continues go back to the map.
		foreach (string realm in Example.Scenes.Realms)
			for (int n = 1; n <= 6; n++) PlayerPrefs.SetInt (realm + n + "Parrot", 1);
		EngineHost.LoadScene ("login");
		Frames (2);
		Press ("s");
		Assert.Equal ("preParrotWorld", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("allParrots"));
		EngineHost.LoadScene ("login");
		Frames (2);
		Press ("s");
		Assert.Equal ("map", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void OptionsCycleEachSettingAndClosingStoresSettingsOK ()
	{
		Chosen ();
		PlayerPrefs.SetInt ("settingsOK", 0);
		PlayerPrefs.SetFloat ("sensitivity", 20f);
		// d opens options, and w is expected to turn sensitivity 20 into 7.5. Then a sets invert,
		// and two s presses set volume 0.3 both in PlayerPrefs and on AudioListener.
		Press ("d");
		Press ("w");
		Assert.Equal (7.5f, PlayerPrefs.GetFloat ("sensitivity"));
		Press ("a");
		Assert.Equal (1, PlayerPrefs.GetInt ("invert"));
		Press ("s");
		Press ("s");
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("volume"));
		Assert.Equal (0.3f, AudioListener.volume);
		// q moves the language to 2, and the closing d stores settingsOK again.
		Press ("q");
		Assert.Equal (2, PlayerPrefs.GetInt ("localization"));
		Press ("d");
		Assert.Equal (1, PlayerPrefs.GetInt ("settingsOK"));
		NoScriptThrew ();
	}

	[Fact]
	public void AlternativeControlsToggleFromThePadOptions ()
	{
		PlayerPrefs.SetInt ("localization", 1);
		PlayerPrefs.SetInt ("settingsOK", 1);
		// A joystick name containing Xbox with an empty platform. Pad button 1 then button 5 is
		// expected to set alternativeControls.
		EngineHost.JoystickNames = new[] { "Controller (Xbox One For Windows)" };
		Title ("");
		Press ("joystick button 1");
		Press ("joystick button 5");
		Assert.Equal (1, PlayerPrefs.GetInt ("alternativeControls"));
		NoScriptThrew ();
	}

	[Fact]
	public void ResetAsksThenWipesProgressButKeepsTheVolume ()
	{
		PlayerPrefs.SetFloat ("volume", 0.6f);
		PlayerPrefs.SetFloat ("Forest1Time", 12f);
		PlayerPrefs.SetString ("lastLevel", "Forest2");
		Chosen ();
		// The clicks at fixed screen points are expected to open the reset question and then
		// answer it. New Game shows, but Forest1Time is still intact.
		EngineHost.Click (151, 850);
		Frames (2);
		Assert.True (Shows ("Reset Game? All progress will be erased!"));
		EngineHost.Click (151, 934);
		Frames (2);
		Assert.True (Shows ("New Game"));
		Assert.Equal (12f, PlayerPrefs.GetFloat ("Forest1Time"));
		// a then d backs out without wiping. a then s confirms, reloading login with Forest1Time
		// cleared, volume kept at 0.6 and sensitivity at 20.
		Press ("a");
		Press ("d");
		Assert.Equal (12f, PlayerPrefs.GetFloat ("Forest1Time"));
		Press ("a");
		Press ("s");
		Assert.Equal ("login", Scene);
		Assert.Equal (0f, PlayerPrefs.GetFloat ("Forest1Time"));
		Assert.Equal (0.6f, PlayerPrefs.GetFloat ("volume"));
		Assert.Equal (20f, PlayerPrefs.GetFloat ("sensitivity"));
		NoScriptThrew ();
	}

	[Fact]
	public void SchemeKeysAndADetectedJoystickWriteTheirBindings ()
	{
		EngineHost.JoystickNames = new[] { "Wireless Controller" };
		Title ("");
		// A Wireless Controller is detected as PS4 with a on button 1. x switches to XBox with a
		// on button 0, n binds lTriggerButton to button 6, and k returns to Keys.
		Assert.Equal ("PS4", PlayerPrefs.GetString ("platform"));
		Assert.Equal ("joystick button 1", PlayerPrefs.GetString ("aButton"));
		Press ("x");
		Assert.Equal ("XBox", PlayerPrefs.GetString ("platform"));
		Assert.Equal ("joystick button 0", PlayerPrefs.GetString ("aButton"));
		Press ("n");
		Assert.Equal ("joystick button 6", PlayerPrefs.GetString ("lTriggerButton"));
		Press ("k");
		Assert.Equal ("Keys", PlayerPrefs.GetString ("platform"));
		NoScriptThrew ();
	}

	[Fact]
	public void AnUnknownJoystickFallsBackToKeys ()
	{
		EngineHost.JoystickNames = new[] { "Some Arcade Stick" };
		Title ("");
		Assert.Equal ("Keys", PlayerPrefs.GetString ("platform"));
		NoScriptThrew ();
	}

	[Fact]
	public void EscapeQuitsFromTheMainPanelOnly ()
	{
		Chosen ();
		// After d opens another panel, escape must not quit. After a second d it must.
		Press ("d");
		Press ("escape");
		Assert.False (EngineHost.QuitRequested);
		Press ("d");
		Press ("escape");
		Assert.True (EngineHost.QuitRequested);
	}
}
