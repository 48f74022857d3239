/*
 * Checks how waking touch objects raises a level's percentage. It also checks how progress_c turns
 * progress into music volumes, sky, cloud and star alpha, and reverb settings. Tests place the
 * player at fixed spots and advance frames so proximity checks run. They then read the shown text,
 * PlayerPrefs or component values. Two helpers wrap repeated lookups: the player's Transform, and
 * a renderer's alpha found by object name.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : Host
{
	static Transform Player { get { return GameObject.Find ("player").transform; } }
	/// <summary>
	/// Reads the material alpha of the named object's renderer; a missing object or renderer makes
	/// it throw instead of returning a value.
	/// </summary>
	static float Alpha (string name) { return GameObject.Find (name).GetComponent<Renderer> ().material.color.a; }

	[Fact]
	public void WakingEveryTouchObjectAndTheTreeBringsThePercentTo100AndTheRecord ()
	{
		playerCam_c pc = StartLevel ("Forest3");
		Assert.True (Shows ("0%"));
		// Visiting the three touch objects at z 3.2 (x -2, 0 and 2) for 5 frames each gives 75%,
		// so each counts 25%. The tree at x 4.3 brings the total to 100%.
		foreach (float x in new[] { -2f, 0f, 2f }) {
			Player.position = new Vector3 (x, 0, 3.2f);
			Frames (5);
		}
		Assert.True (Shows ("75%"));
		Player.position = new Vector3 (4.3f, 0, 0);
		Frames (5);
		Assert.True (Shows ("100%"));
		// The stored percentage and the 100 flag are checked only after a checkpoint message.
		Camera.main.SendMessage ("checkpoint", Player);
		Assert.Equal (100f, PlayerPrefs.GetFloat ("Forest3Percentage"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Forest3100"));
		NoScriptThrew ();
	}

	[Fact]
	public void ATouchObjectWakesOnceAndNotWhileDisrupted ()
	{
		StartLevel ("Forest1");
		// With wakeDeactivated at 0 the first visit leaves 0%. After it is set to 1, two separate
		// visits give only 25%, so the object counts once.
		PlayerPrefs.SetInt ("wakeDeactivated", 0);
		Player.position = new Vector3 (0, 0, 3.2f);
		Frames (5);
		Assert.True (Shows ("0%"));
		PlayerPrefs.SetInt ("wakeDeactivated", 1);
		Player.position = new Vector3 (0, 0, 0);
		Frames (5);
		Player.position = new Vector3 (0, 0, 3.2f);
		Frames (5);
		Player.position = new Vector3 (0, 0, 0);
		Frames (5);
		Player.position = new Vector3 (0, 0, 3.2f);
		Frames (5);
		Assert.True (Shows ("25%"));
		NoScriptThrew ();
	}

	[Fact]
	public void ProgressSetsMusicLayersSkyCloudsStarsAndReverb ()
	{
		StartLevel ("Forest1");
		progress_c progress = Camera.main.GetComponent<progress_c> ();
		Assert.Equal (1f, Alpha ("star"), 3);
		Assert.Equal (0f, Alpha ("cloudsCylinder1"), 3);
		Assert.Equal (0f, Alpha ("progressSky"), 3);
		// After makeProgress 2 the star is expected fully faded, with reverb at -25 and a decay
		// time of 0.8.
		Camera.main.SendMessage ("makeProgress", 2f);
		Assert.Equal (0f, Alpha ("star"), 3);
		AudioReverbZone verb = GameObject.Find ("reverbZone").GetComponent<AudioReverbZone> ();
		Assert.Equal (-25, verb.reverb);
		Assert.Equal (0.8f, verb.decayTime, 3);
		// A further makeProgress 1 is expected to set accompaniment and bass to 0.45 and the drone
		// to a quarter of 0.075. Clouds go to 0.4 alpha, the sky above 0.8, and reverb up to 25.
		Camera.main.SendMessage ("makeProgress", 1f);
		Assert.Equal (0.45f, progress.accompanyment.volume, 3);
		Assert.Equal (0.45f, progress.bass.volume, 3);
		Assert.Equal (0.075f * 0.25f, progress.drone.volume, 3);
		Assert.Equal (0.4f, Alpha ("cloudsCylinder1"), 3);
		Assert.True (Alpha ("progressSky") > 0.8f);
		Assert.Equal (25, verb.reverb);
		// A third message starts the completion sound.
		Camera.main.SendMessage ("makeProgress", 1f);
		Assert.True (progress.complete.isPlaying);
		NoScriptThrew ();
	}

	[Fact]
	public void DroneAndMusicSourcesFollowTheProgressTheyAreSent ()
	{
		// A scene holding only two AudioSources driven by drone_c and musicSource_c, so their
		// volumes change only through the messages sent below.
		EngineHost.RegisterScene ("sounds", () => {
			GameObject d = new GameObject ("drone");
			d.AddComponent<AudioSource> ();
			d.AddComponent<drone_c> ();
			GameObject m = new GameObject ("music");
			m.AddComponent<AudioSource> ();
			m.AddComponent<musicSource_c> ().volMax = 0.4f;
		});
		EngineHost.LoadScene ("sounds");
		Frames (1);
		GameObject.Find ("drone").SendMessage ("progressBeMadeYo", 0.5f);
		GameObject.Find ("music").SendMessage ("progressBeMade", 0.5f);
		// Progress 0.5 gives the drone 0.0375, half of 0.075, while the music source stops at its
		// volMax of 0.4. At 0.25 the music volume follows the value.
		Assert.Equal (0.0375f, GameObject.Find ("drone").GetComponent<AudioSource> ().volume, 4);
		Assert.Equal (0.4f, GameObject.Find ("music").GetComponent<AudioSource> ().volume, 4);
		GameObject.Find ("music").SendMessage ("progressBeMade", 0.25f);
		Assert.Equal (0.25f, GameObject.Find ("music").GetComponent<AudioSource> ().volume, 4);
		NoScriptThrew ();
	}

	[Fact]
	public void AWokenScaleOutObjectKeepsItsAuthoredScaleAndStopsFollowing ()
	{
		StartLevel ("Forest1");
		GameObject bush = GameObject.Find ("touchObject1");
		// With thresholds 1 and 50 and the player at z -3, the bush is expected scaled below 1.
		ScaleOut_c scaleOut = bush.AddComponent<ScaleOut_c> ();
		scaleOut.thresholdMin = 1;
		scaleOut.thresholdMax = 50;
		Player.position = new Vector3 (0, 0, -3);
		Frames (2);
		Assert.True (bush.transform.localScale.x < 1f);
		// Freeze after enableBurst restores the scale of one, and moving the player to z -6 must
		// not change it again.
		Camera.main.SendMessage ("enableBurst");
		bush.SendMessage ("freeze");
		Assert.Equal (Vector3.one, bush.transform.localScale);
		Player.position = new Vector3 (0, 0, -6);
		Frames (2);
		Assert.Equal (Vector3.one, bush.transform.localScale);
		NoScriptThrew ();
	}

	[Fact]
	public void TreesAndTheirWandTwigWakeTheTree ()
	{
		StartLevel ("Forest1");
		GameObject tree = GameObject.Find ("tree");
		// A bare child of the tree carrying treeWand_c. changeLayer moves it to layer 10, and
		// freeze destroys it while waking the tree: 25% and the Take 001 animation.
		GameObject twig = new GameObject ("twig");
		twig.transform.parent = tree.transform;
		twig.AddComponent<treeWand_c> ();
		twig.SendMessage ("changeLayer");
		Assert.Equal (10, twig.layer);
		twig.SendMessage ("freeze");
		Frames (1);
		Assert.Null (GameObject.Find ("twig"));
		Assert.True (Shows ("25%"));
		Assert.True (tree.GetComponent<Animation> ().IsPlaying ("Take 001"));
		NoScriptThrew ();
	}

	[Fact]
	public void UntouchedListsTheSleepingObjects ()
	{
		StartLevel ("Forest1");
		Player.position = new Vector3 (0, 0, 3.2f);
		Frames (5);
		// The log is cleared first, so only output from the u key is checked. touchObject0 is
		// listed as still asleep, while touchObject1, woken by the visit to z 3.2, is not.
		EngineHost.Log.Clear ();
		Press ("u");
		string log = string.Join ("\n", EngineHost.Log.ConvertAll (l => l.message));
		Assert.Contains ("touchObject0 (UnityEngine.GameObject)", log);
		Assert.DoesNotContain ("touchObject1 (UnityEngine.GameObject)", log);
		NoScriptThrew ();
	}
}
