/*
 * Drives cutscene scenes through the engine host. Each test seeds a language and the keyboard
 * scheme, loads a scene and runs two frames. It then feeds key presses and checks the drawn GUI
 * text, the active scene and the milestone prefs that the cutscene writes. As the tests expect, s
 * advances or confirms, a goes back, w asks to skip and d declines.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : Host
{
	static void Cutscene (string scene)
	{
		PlayerPrefs.SetInt ("localization", 1);
		PlayerPrefs.SetString ("platform", "Keys");
		EngineHost.LoadScene (scene);
		Frames (2);
	}

	[Fact]
	public void SteppingThroughTheSlidesRecordsTheMilestoneAndLoadsTheNextLevel ()
	{
		// f6_forestEnd has three slides. After two presses of s, Continue still shows. The third
		// press ends the slides and activates loadingUI, and ten frames later the map is loaded
		// with ForestAwake at 1.
		Cutscene ("f6_forestEnd");
		Assert.True (Shows ("Continue"));
		Press ("s");
		Press ("s");
		Assert.True (Shows ("Continue"));
		Press ("s");
		Assert.False (Shows ("Continue"));
		Assert.True (GameObject.Find ("loadingUI").activeSelf);
		Frames (10);
		Assert.Equal ("map", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("ForestAwake"));
		NoScriptThrew ();
	}

	[Fact]
	public void SkipAsksAndYesEndsTheCutscene ()
	{
		// Confirming the skip still records CloudsAwake, so a skipped end cutscene counts as
		// watched.
		Cutscene ("c6_end");
		Press ("w");
		Assert.True (Shows ("Skip the cutscene?"));
		Press ("s");
		Frames (10);
		Assert.Equal ("map", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("CloudsAwake"));
		NoScriptThrew ();
	}

	[Fact]
	public void NoReturnsToTheSlidesAndBackStopsAtTheFirst ()
	{
		// After w then d the question is gone and the slides resume. One s moves currentState from
		// 1 to 2, and two presses of a only get back to 1, so going back stops at the first slide.
		Cutscene ("f4_hub");
		cutsceneHandler_c c = GameObject.Find ("cutscene").GetComponent<cutsceneHandler_c> ();
		Press ("w");
		Press ("d");
		Assert.False (Shows ("Skip the cutscene?"));
		Assert.True (Shows ("Continue"));
		Press ("s");
		Assert.Equal (2, Field<int> (c, "currentState"));
		Press ("a");
		Press ("a");
		Assert.Equal (1, Field<int> (c, "currentState"));
		Frames (10);
		// The slides were never finished, so ten more frames leave the scene at f4_hub.
		Assert.Equal ("f4_hub", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void ThePadButtonsStepTheSlides ()
	{
		// The pad's A button mapping is stored first. The scene is then reloaded so that it starts
		// again under the XBox scheme.
		PlayerPrefs.SetString ("aButton", "joystick button 0");
		Cutscene ("i3_hub");
		PlayerPrefs.SetString ("platform", "XBox");
		EngineHost.LoadScene ("i3_hub");
		Frames (2);
		// Three presses of the mapped joystick button step through every slide, as three presses
		// of s do on keys.
		for (int i = 0; i < 3; i++) Press ("joystick button 0");
		Frames (10);
		Assert.Equal ("map", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void TheBadgeShowsOnlyWhileItsFlagIsBelowOne ()
	{
		Cutscene ("c3_hub");
		Assert.True (Shows ("Floating in Style"));
		Assert.True (Shows ("Clouds Elder"));
		// Setting CloudsElder to 1 and running one frame hides the Floating in Style badge, since
		// the badge shows only while the flag is below 1.
		PlayerPrefs.SetInt ("CloudsElder", 1);
		Frames (1);
		Assert.False (Shows ("Floating in Style"));
		// Skipping leaves allElders at 0 because IslandsElder and GlacierElder are unset.
		Press ("w");
		Press ("s");
		Assert.Equal (0, PlayerPrefs.GetInt ("allElders"));
		NoScriptThrew ();
	}

	[Fact]
	public void TheAllEldersBadgeJoinsWhenTheOtherTwoAreIn ()
	{
		// With both other elder flags already at 1, the Full House badge shows, and skipping sets
		// both CloudsElder and allElders.
		PlayerPrefs.SetInt ("IslandsElder", 1);
		PlayerPrefs.SetInt ("GlacierElder", 1);
		Cutscene ("c3_hub");
		Assert.True (Shows ("Full House"));
		Press ("w");
		Press ("s");
		Assert.Equal (1, PlayerPrefs.GetInt ("CloudsElder"));
		Assert.Equal (1, PlayerPrefs.GetInt ("allElders"));
		NoScriptThrew ();
	}
}
