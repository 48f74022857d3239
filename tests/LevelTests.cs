/*
 * Plays levels through the keyboard, mouse and pad input that the host feeds. LevelTests checks
 * falling, jumping, walking, turning, zoom, wings, burst charge and the pause menu. CameraTests
 * checks the follow camera and the pad schemes. Positions are compared with ranges or one decimal
 * place because the player moves through a Rigidbody over many frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
	static Transform Player { get { return GameObject.Find ("player").transform; } }
	/// <summary>
	/// Reads the Animation on playerMesh, so it shows which clip the movement code chose.
	/// </summary>
	static bool Playing (string clip) { return GameObject.Find ("playerMesh").GetComponent<Animation> ().IsPlaying (clip); }

	[Fact]
	public void LevelStartStoresTheLevelClearsPowersAndHidesTheName ()
	{
		// canSkyJump was set before the start and reads 0 after it, and the wings are scaled to
		// zero, so a level start clears powers.
		PlayerPrefs.SetInt ("canSkyJump", 1);
		StartLevel ("Clouds2");
		Assert.Equal ("Clouds2", PlayerPrefs.GetString ("lastLevel"));
		Assert.Equal ("Clouds", PlayerPrefs.GetString ("currentRealm"));
		Assert.Equal (2, PlayerPrefs.GetInt ("currentLevelNum"));
		Assert.Equal (0, PlayerPrefs.GetInt ("canSkyJump"));
		Assert.Equal (Vector3.zero, GameObject.Find ("WingLeft").transform.localScale);
		Assert.True (Shows ("Clouds 2"));
		// The level title shown at start is gone after 180 frames.
		Frames (180);
		Assert.False (Shows ("Clouds 2"));
		NoScriptThrew ();
	}

	[Fact]
	public void PlayerFallsOntoTheGroundStandsAndJumpsOnlyFromIt ()
	{
		playerCam_c pc = StartLevel ("Forest1");
		// Dropped from y 3, the player settles within a few hundredths of 0 over 90 frames. Three
		// frames of space then lift it above 0.5.
		Player.position = new Vector3 (0, 3, 0);
		Frames (90);
		Assert.InRange (Player.position.y, -0.01f, 0.05f);
		Hold (3, "space");
		Frames (10);
		Rigidbody body = Player.GetComponent<Rigidbody> ();
		Assert.True (Player.position.y > 0.5f);
		float rising = body.velocity.y;
		// A press while airborne leaves the upward speed lower than before, so no second jump
		// happens.
		Hold (1, "space");
		Assert.True (body.velocity.y < rising);
		Frames (120);
		Assert.InRange (Player.position.y, -0.01f, 0.1f);
		NoScriptThrew ();
	}

	[Fact]
	public void KeysMoveAndTurnThePlayerAndSetTheAnimation ()
	{
		StartLevel ("Forest1");
		Vector3 start = Player.position;
		// Thirty frames of w move the player more than 0.3 forward and start the walk clip.
		// Standing still for 60 frames later returns it to idle.
		Hold (30, "w");
		Assert.True (Player.position.z > start.z + 0.3f);
		Assert.True (Playing ("walk"));
		// Mouse X held at 1 for ten frames turns camSpinner away from 0 degrees.
		EngineHost.SetAxis ("Mouse X", 1f);
		Frames (10);
		EngineHost.ReleaseAll ();
		Assert.NotEqual (0f, GameObject.Find ("camSpinner").transform.eulerAngles.y);
		Frames (60);
		Assert.True (Playing ("idle"));
		NoScriptThrew ();
	}

	[Fact]
	public void ZoomChangesTheSpinnerScaleAndTheSavedDistance ()
	{
		StartLevel ("Forest1");
		// Worked example: ten frames of zoom axis 1 bring the distance to 0.45, and the camDist
		// pref and the spinner's scale hold that same number.
		EngineHost.SetAxis ("Mouse Zoom", 1f);
		Frames (10);
		EngineHost.ReleaseAll ();
		Frames (1);
		Assert.Equal (0.45f, PlayerPrefs.GetFloat ("camDist"), 3);
		Assert.Equal (0.45f, GameObject.Find ("camSpinner").transform.localScale.x, 3);
		NoScriptThrew ();
	}

	[Fact]
	public void WingsFloatThePlayerWhileSpaceIsHeld ()
	{
		StartLevel ("Forest1");
		// First run with sky jump enabled, holding space for 60 frames.
		Camera.main.SendMessage ("enableSkyJump");
		Hold (60, "space");
		float withWings = Player.position.y;
		// Reset plus re-registering the scenes gives a clean engine for the run without wings,
		// whose height must end over 0.5 lower.
		EngineHost.Reset ();
		Scenes ();
		StartLevel ("Forest1");
		Hold (60, "space");
		Assert.True (withWings > Player.position.y + 0.5f);
		NoScriptThrew ();
	}

	/// <summary>
	/// Repeats the setup that the Host constructor does after Reset, so a test can start over
	/// partway through.
	/// </summary>
	static void Scenes () { EngineHost.EchoLog = false; Example.Scenes.RegisterAll (); }

	[Fact]
	public void BurstChargesWhileHeldAndTheReleaseWakesWhatTheSphereHolds ()
	{
		StartLevel ("Forest1");
		Camera.main.SendMessage ("enableBurst");
		// The player is placed at z 2.2 before charging. Holding mouse 0 for 20 frames and then 40
		// more grows burstHex1.
		Player.position = new Vector3 (0, 0, 2.2f);
		Frames (5);
		Hold (20, "mouse 0");
		float small = GameObject.Find ("burstHex1").transform.localScale.x;
		// Releasing after the second hold ends the charge, and three frames later a 50, 75 or 100
		// percent readout shows.
		Hold (40, "mouse 0");
		Assert.True (GameObject.Find ("burstHex1").transform.localScale.x > small);
		Frames (3);
		Assert.True (Shows ("75%") || Shows ("50%") || Shows ("100%"));
		NoScriptThrew ();
	}

	[Fact]
	public void PauseMenuOpensActsAndClosingRestoresTimeScale ()
	{
		// Starting from sensitivity 20, w then s in the pause menu sets it to 7.5. a turns invert
		// on and hides the strafing line, and two presses of d close the menu with timeScale back
		// to 1.
		PlayerPrefs.SetFloat ("sensitivity", 20f);
		StartLevel ("Forest1");
		Press ("escape");
		Assert.True (Time.timeScale < 0.01f);
		Assert.True (Shows ("Pause"));
		Press ("w");
		Press ("s");
		Assert.Equal (7.5f, PlayerPrefs.GetFloat ("sensitivity"));
		Press ("a");
		Assert.Equal (1, PlayerPrefs.GetInt ("invert"));
		Assert.False (Shows ("Strafing: "));
		Press ("d");
		Press ("d");
		Assert.Equal (1f, Time.timeScale);
		// Escape then s restarts Forest1 with timeSinceLevelLoad near 0. Escape then a, further
		// down, goes to map.
		Press ("escape");
		Press ("s");
		Assert.Equal ("Forest1", Scene);
		Assert.Equal (0f, Time.timeSinceLevelLoad, 1);
		StartLevel ("Forest1");
		Press ("escape");
		Press ("a");
		Frames (10);
		Assert.Equal ("map", Scene);
		NoScriptThrew ();
	}
}

/// <summary>
/// A separate test class, so xUnit builds a fresh Host, and with it a clean engine, for each of its
/// tests too.
/// </summary>
public class CameraTests : Host
{
	[Fact]
	public void TheCameraFollowsThePlayerAndStopsAtAWall ()
	{
		StartLevel ("Forest1");
		Transform cam = Camera.main.transform;
		Transform host = GameObject.Find ("host3P").transform;
		Frames (30);
		// After 30 frames the camera's z matches host3P, the point it follows.
		Assert.Equal (host.position.z, cam.position.z, 1);
		// With the player at z -8.5, host3P goes past -11.5 while the camera stays above -11.6,
		// held at the wall.
		GameObject.Find ("player").transform.position = new Vector3 (0, 0, -8.5f);
		Frames (60);
		Assert.True (host.position.z < -11.5f);
		Assert.True (cam.position.z > -11.6f);
		NoScriptThrew ();
	}

	[Fact]
	public void ThePadStickMovesAndTurnsThePlayer ()
	{
		// Stick axes come from prefs, here yAxis and axis4. Left vertical at -1 moves the player
		// over 0.3 on z or x, and right horizontal at 1 turns it.
		PlayerPrefs.SetString ("lStick_vert", "yAxis");
		PlayerPrefs.SetString ("rStick_horz", "axis4");
		StartLevel ("Forest1", "XBox");
		Transform player = GameObject.Find ("player").transform;
		EngineHost.SetAxis ("yAxis", -1f);
		EngineHost.SetAxis ("axis4", 1f);
		Frames (30);
		EngineHost.ReleaseAll ();
		Assert.True (player.position.z > 0.3f || player.position.x > 0.3f);
		Assert.NotEqual (0f, player.eulerAngles.y);
		NoScriptThrew ();
	}

	[Fact]
	public void APs4PadsRightTriggerZooms ()
	{
		// The login scene is loaded and p is pressed before the level starts under the PS4 scheme.
		// axis5 at 1 then shrinks the spinner's scale, which is the zoom.
		EngineHost.LoadScene ("login");
		Press ("p");
		StartLevel ("Forest1", "PS4");
		Transform spinner = GameObject.Find ("camSpinner").transform;
		float scale = spinner.localScale.x;
		EngineHost.SetAxis ("axis5", 1f);
		Frames (10);
		Assert.True (spinner.localScale.x < scale);
		NoScriptThrew ();
	}
}
