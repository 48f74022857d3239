/*
 * Exercises level rules in two ways. It sends messages straight to the main camera (checkpoint,
 * breadcrumb, rescue, setDisruption, setOnIce), and it moves the player or drops new trigger
 * objects beside it. It then reads the prefs, scene and objects that result. Complete chains a
 * checkpoint, six clicks and one key that picks where to go, so routing tests can compare the
 * scene that each key reaches. Many tests start a level more than once and rely on prefs surviving
 * between starts.
 */
using UnityEngine;
using Xunit;

public class LevelRulesTests : Host
{
	/// <summary>
	/// Looked up by name on each use, since every StartLevel loads a new scene with a new player.
	/// </summary>
	static Transform Player { get { return GameObject.Find ("player").transform; } }
	/// <summary>
	/// Targets the main camera's object, which carries playerCam_c and the other player scripts.
	/// </summary>
	static void Send (string message, object value) { Camera.main.SendMessage (message, value); }

	/// <summary>Completes the level, clicks through the achievements and picks an entry by key.</summary>
	static void Complete (string key)
	{
		Send ("checkpoint", Player);
		// Each click is a one-frame hold and release of mouse 0. Six of them step past the screens
		// shown after completion.
		for (int i = 0; i < 6; i++) Press ("mouse 0");
		Press (key);
		Frames (10);
	}

	static GameObject Trigger (string name, Vector3 at)
	{
		GameObject g = new GameObject (name);
		g.transform.position = at;
		// A trigger box, so the player can enter it rather than be blocked by it.
		g.AddComponent<BoxCollider> ().isTrigger = true;
		return g;
	}

	[Fact]
	public void FallingBelowTheWorldKillsAndThePlayerReturnsAtTheLastSpawnPoint ()
	{
		StartLevel ("Forest1");
		// Passing z -4 takes the spawn point there, and the object is gone five frames later.
		Player.position = new Vector3 (0, 0, -4);
		Frames (5);
		Assert.Null (GameObject.Find ("spawnPoint"));
		Player.position = new Vector3 (0, -20, 30);
		Frames (40);
		Assert.Equal (0f, Player.position.x, 1);
		Assert.Equal (-4f, Player.position.z, 1);
		Player.position = new Vector3 (0, -20, 30);
		Frames (40);
		// After two falls, exactly one object named float or floatPickup(Clone) remains, so
		// respawning does not add a second float.
		Assert.Single (EngineHost.SceneObjects (), g => g.name == "float" || g.name == "floatPickup(Clone)");
		NoScriptThrew ();
	}

	[Fact]
	public void OneSmasherIsSafeAndTwoKill ()
	{
		StartLevel ("Forest1");
		// One smasher overlapping the player leaves it at x 20. The single frame lets the smasher
		// start before the player arrives.
		Trigger ("smasherA", new Vector3 (20, 0.5f, 0)).AddComponent<smasher_c> ();
		Frames (1);
		Player.position = new Vector3 (20, 0, 0);
		Frames (30);
		Assert.Equal (20f, Player.position.x, 1);
		// A second smasher on the same spot kills, and the player is returned to the start at x 0.
		Trigger ("smasherB", new Vector3 (20, 0.5f, 0)).AddComponent<smasher_c> ();
		Frames (40);
		Assert.Equal (0f, Player.position.x, 1);
		NoScriptThrew ();
	}

	[Fact]
	public void PickupsGrantTheirPowerOnce ()
	{
		// Standing at x 4 takes the burst pickup, x -4 takes the sky jump pickup and z 8 takes the
		// wand. The wand also spawns a wand clone and sets the burst sphere to 7.5 on each axis.
		StartLevel ("Forest4");
		Player.position = new Vector3 (4, 0, 0);
		Frames (5);
		Assert.Equal (1, PlayerPrefs.GetInt ("canBurst"));
		Assert.Null (GameObject.Find ("burstPickup"));
		Player.position = new Vector3 (-4, 0, 0);
		Frames (5);
		Assert.Equal (1, PlayerPrefs.GetInt ("canSkyJump"));
		Player.position = new Vector3 (0, 0, 8);
		Frames (5);
		Assert.Equal (1, PlayerPrefs.GetInt ("ForestWand"));
		Assert.NotNull (GameObject.Find ("wand(Clone)"));
		Assert.Equal (new Vector3 (7.5f, 7.5f, 7.5f), GameObject.Find ("burstSphere").transform.localScale);
		// Once ForestWand is saved, a fresh start of Forest4 has no wand pickup.
		StartLevel ("Forest4");
		Assert.Null (GameObject.Find ("wandPickup"));
		NoScriptThrew ();
	}

	[Fact]
	public void FiftyNotesMakeANewOutfitLevelAndNextOutfitWraps ()
	{
		// Worked example: 45 saved notes plus a breadcrumb of 5 make 50, which raises ForestLevel
		// to 1 and sets firstOutfit.
		PlayerPrefs.SetInt ("notes", 45);
		StartLevel ("Forest2");
		Send ("breadcrumb", 5);
		Assert.Equal (1, PlayerPrefs.GetInt ("ForestLevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("firstOutfit"));
		playerCam_c pc = Camera.main.GetComponent<playerCam_c> ();
		// With levels 0 and 1 reached, the first nextOutfit wraps activePlayerLevel to 0 and the
		// second moves it to 1.
		Camera.main.SendMessage ("nextOutfit");
		Assert.Equal (0, Field<int> (pc, "activePlayerLevel"));
		Camera.main.SendMessage ("nextOutfit");
		Assert.Equal (1, Field<int> (pc, "activePlayerLevel"));
		NoScriptThrew ();
	}

	[Fact]
	public void ARescueStoresTheParrotAndFourInParrotWorldRaiseTheStatue ()
	{
		// Islands1 to 5 are already rescued, so the rescue in Islands6 completes the realm. It
		// sets allIslandsParrots along with Islands6Parrot and firstParrot.
		for (int n = 1; n <= 5; n++) PlayerPrefs.SetInt ("Islands" + n + "Parrot", 1);
		StartLevel ("Islands6");
		Send ("rescue", new GameObject ("parrot"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Islands6Parrot"));
		Assert.Equal (1, PlayerPrefs.GetInt ("firstParrot"));
		Assert.Equal (1, PlayerPrefs.GetInt ("allIslandsParrots"));

		// In Parrot1 the EndParrot statue starts at scale zero and reaches scale one after four
		// rescues, which also set parrotWorld4.
		StartLevel ("Parrot1");
		Transform statue = GameObject.Find ("EndParrot").transform;
		Assert.Equal (Vector3.zero, statue.localScale);
		for (int i = 1; i <= 4; i++) Send ("rescue", new GameObject ("parrot" + i));
		Assert.Equal (1, PlayerPrefs.GetInt ("parrotWorld4"));
		Assert.Equal (Vector3.one, statue.localScale);
		NoScriptThrew ();
	}

	[Fact]
	public void CheckpointCompletesTheLevelKeepingOnlyAFasterTime ()
	{
		// The saved 1.5 survives 120 frames of play, so a slower run never overwrites a better
		// time. The run had no falls, so Forest2NoFalls is set.
		PlayerPrefs.SetFloat ("Forest2Time", 1.5f);
		StartLevel ("Forest2");
		Frames (120);
		Send ("checkpoint", Player);
		Assert.Equal (1.5f, PlayerPrefs.GetFloat ("Forest2Time"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Forest2NoFalls"));

		// A saved 100 is replaced by this quick run's time, under 2. Key a restarts Forest2, as
		// the scene name and a timeSinceLevelLoad under 0.5 show.
		PlayerPrefs.SetFloat ("Forest2Time", 100f);
		StartLevel ("Forest2");
		Complete ("a");
		Assert.True (PlayerPrefs.GetFloat ("Forest2Time") < 2f);
		Assert.Equal ("Forest2", Scene);
		Assert.True (Time.timeSinceLevelLoad < 0.5f);
		NoScriptThrew ();
	}

	[Fact]
	public void AfterTheFirstLevelTheRoutingPlaysTheParrotCutsceneOnce ()
	{
		// The first Forest1 completion with s goes to f1_parrots and later ones go to map.
		// Completing with w goes to login.
		StartLevel ("Forest1");
		Complete ("s");
		Assert.Equal ("f1_parrots", Scene);
		StartLevel ("Forest1");
		Complete ("s");
		Assert.Equal ("map", Scene);
		StartLevel ("Forest1");
		Complete ("w");
		Assert.Equal ("login", Scene);
		NoScriptThrew ();
	}

	[Fact]
	public void TheCloudsWandPlaysTheElderCutsceneAndTheLateLevelsTheRealmEndOnce ()
	{
		// Taking the Clouds wand at z 8 routes the finish to c3_hub, and stepping through its
		// three slides records CloudsElder.
		StartLevel ("Clouds3");
		Player.position = new Vector3 (0, 0, 8);
		Frames (5);
		Complete ("s");
		Assert.Equal ("c3_hub", Scene);
		for (int i = 0; i < 3; i++) Press ("s");
		Frames (10);
		Assert.Equal (1, PlayerPrefs.GetInt ("CloudsElder"));
		// c6_end plays once Clouds6 finishes the run of 4, 5 and 6. Both Clouds4 runs, before it
		// and after it, go to map.
		foreach (string level in new[] { "Clouds4", "Clouds5", "Clouds6", "Clouds4" }) {
			StartLevel (level);
			Complete ("s");
			Assert.Equal (level == "Clouds6" ? "c6_end" : "map", Scene);
			for (int i = 0; i < 3; i++) Press ("s");
			Frames (10);
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("CloudsAwake"));
		NoScriptThrew ();
	}

	[Fact]
	public void DisruptionSetsTheEffectsAndZeroRestoresThem ()
	{
		// Starting from a saved volume of 1, disruption 0.6 gives saturation 0.4 and listener
		// volume 0.3 and turns edge detection on, while wakeDeactivated stays 0.
		PlayerPrefs.SetFloat ("volume", 1f);
		StartLevel ("Forest1");
		Send ("setDisruption", 0.6f);
		GameObject cam = Camera.main.gameObject;
		Assert.Equal (0, PlayerPrefs.GetInt ("wakeDeactivated"));
		Assert.True (cam.GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection> ().enabled);
		Assert.Equal (0.4f, cam.GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionCurves> ().saturation, 3);
		Assert.Equal (0.3f, AudioListener.volume, 3);
		// At z 3.2 a 0% readout shows within five frames.
		Player.position = new Vector3 (0, 0, 3.2f);
		Frames (5);
		Assert.True (Shows ("0%"));
		// Disruption 0 sets wakeDeactivated, turns edge detection off and restores the listener
		// volume to 1.
		Send ("setDisruption", 0f);
		Assert.Equal (1, PlayerPrefs.GetInt ("wakeDeactivated"));
		Assert.False (cam.GetComponent<UnityStandardAssets.ImageEffects.EdgeDetection> ().enabled);
		Assert.Equal (1f, AudioListener.volume);
		NoScriptThrew ();
	}

	[Fact]
	public void IceFollowsSetOnIceOutsideAnIceWorldAndMoversInOne ()
	{
		// In Forest1, setOnIce true sets onIce. In Glacier1, setOnIce false leaves onIce true, so
		// an ice world keeps the player on ice.
		StartLevel ("Forest1");
		playerCam_c pc = Camera.main.GetComponent<playerCam_c> ();
		Send ("setOnIce", true);
		Assert.True (Field<bool> (pc, "onIce"));
		StartLevel ("Glacier1");
		pc = Camera.main.GetComponent<playerCam_c> ();
		Send ("setOnIce", false);
		Assert.True (Field<bool> (pc, "onIce"));
		GameObject ice = new GameObject ("iceMover");
		ice.transform.position = new Vector3 (-20, 0.5f, 0);
		// Worked example: the box is 4 by 4 by 1 and centred at y 0.5, so its top is at y 1 and
		// the player placed at 1.05 stands on it. Standing on the moverIce_c box clears onIce.
		ice.AddComponent<BoxCollider> ().size = new Vector3 (4, 1, 4);
		ice.AddComponent<moverIce_c> ();
		Player.position = new Vector3 (-20, 1.05f, 0);
		Frames (10);
		Assert.False (Field<bool> (pc, "onIce"));
		// Stepping off at x -30 onto the ground sets onIce again.
		Player.position = new Vector3 (-30, 0.05f, 0);
		Frames (5);
		Assert.True (Field<bool> (pc, "onIce"));
		NoScriptThrew ();
	}
}
