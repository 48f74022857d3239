/*
 * Exercises the scenery scripts, each in a small scene built in code or added to Forest1. It
 * covers the pendulum, platforms, path movers, spinners, slide volumes, water and lava, drifting
 * sky objects, wave wobblers, scale-out objects, the camera rig, respawn effects and the wand.
 * Tests create GameObjects carrying the components and public fields each script reads. They then
 * advance frames, some with a fixed 0.1 second step through RunFrame, and assert positions,
 * angles, scales, collider states or spawned clones. Solid, Path and Water are builders shared by
 * several tests in SceneryJobsTests.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : Host
{
	[Fact]
	public void PendulumSwingsUpToMaxAngleAndTurnsBack ()
	{
		EngineHost.RegisterScene ("swing", () => {
			// maxAngle 30 and speed 60, with vertical set; the swing is then read from the local y
			// angle.
			pendulum_c p = new GameObject ("pendulum").AddComponent<pendulum_c> ();
			p.maxAngle = 30;
			p.speed = 60;
			p.vertical = true;
		});
		EngineHost.LoadScene ("swing");
		Transform t = GameObject.Find ("pendulum").transform;
		float peak = 0;
		// The highest y angle over 40 frames must reach 30 to two decimals. Ten frames later the
		// angle must lie strictly between the ends, so it has turned back.
		for (int i = 0; i < 40; i++) { Frames (1); peak = System.Math.Max (peak, t.localEulerAngles.y); }
		Assert.Equal (30f, peak, 2);
		Frames (10);
		Assert.InRange (t.localEulerAngles.y, 0.1f, 29.9f);
		NoScriptThrew ();
	}
}

public class SceneryJobsTests : Host
{
	static Transform Player { get { return GameObject.Find ("player").transform; } }

	static GameObject Solid (string name, Vector3 at, Vector3 size)
	{
		GameObject g = new GameObject (name);
		g.transform.position = at;
		g.AddComponent<BoxCollider> ().size = size;
		g.AddComponent<MeshRenderer> ();
		return g;
	}

	[Fact]
	public void PlatformsCarryThePlayerOutAndBack ()
	{
		StartLevel ("Forest1");
		Transform platform = GameObject.Find ("platform").transform;
		// Placed 0.252 above the platform's position, the player is expected to be parented to it
		// within 3 frames.
		Player.position = platform.position + new Vector3 (0, 0.252f, 0);
		Frames (3);
		Assert.Equal (platform, Player.parent);
		float far = 0, carried = 0, back = 20;
		// 120 steps of 0.1 seconds, 12 seconds in all, track the platform's farthest and nearest z
		// and the player's farthest z. The platform must pass 15.9 and come back below 10.1, and
		// the player must ride beyond 15.
		for (int i = 0; i < 120; i++) {
			EngineHost.RunFrame (0.1f);
			far = System.Math.Max (far, platform.position.z);
			carried = System.Math.Max (carried, Player.position.z);
			back = System.Math.Min (back, platform.position.z);
		}
		Assert.True (far > 15.9f);
		Assert.True (carried > 15f);
		Assert.True (back < 10.1f);
		NoScriptThrew ();
	}

	static Transform Path (int nodes)
	{
		GameObject path = new GameObject ("path");
		for (int i = 0; i < nodes; i++) {
			GameObject node = new GameObject ("node" + i);
			node.transform.parent = path.transform;
			node.transform.position = new Vector3 (i * 2, 0, 0);
			node.AddComponent<pathNode_c> ();
		}
		return path.transform;
	}

	[Fact]
	public void PathMoversLoopOrStopAtTheEnd ()
	{
		EngineHost.RegisterScene ("paths", () => {
			Transform path = Path (3);
			pathMover_c looper = new GameObject ("looper").AddComponent<pathMover_c> ();
			looper.path = path;
			looper.quick = true;
			pathMover_c stopper = new GameObject ("stopper").AddComponent<pathMover_c> ();
			stopper.path = path;
			stopper.quick = true;
			stopper.stopAtEnd = true;
		});
		EngineHost.LoadScene ("paths");
		Frames (1);
		// Once started, the nodes are expected to be scaled to zero and the movers tagged mover.
		Assert.Equal (Vector3.zero, GameObject.Find ("node1").transform.localScale);
		Assert.Equal ("mover", GameObject.Find ("looper").tag);
		// After 80 steps of 0.1 seconds the stopper sits on the last node at x 4. Over 80 more it
		// must stay there, while the looper must come back below x 1.
		EngineHost.RunFrames (80, 0.1f);
		Assert.Equal (4f, GameObject.Find ("stopper").transform.position.x, 1);
		float least = 4f;
		for (int i = 0; i < 80; i++) {
			EngineHost.RunFrame (0.1f);
			least = System.Math.Min (least, GameObject.Find ("looper").transform.position.x);
		}
		Assert.Equal (4f, GameObject.Find ("stopper").transform.position.x, 1);
		Assert.True (least < 1f);
		NoScriptThrew ();
	}

	[Fact]
	public void SpinnersTurnAndBobbersBob ()
	{
		EngineHost.RegisterScene ("spin", () => {
			spinner_c s = new GameObject ("spinner").AddComponent<spinner_c> ();
			s.spinSpeed = 90;
			spinner_c b = new GameObject ("bobber").AddComponent<spinner_c> ();
			b.zAxis = true;
			b.spinSpeed = 90;
			b.bobber = true;
			b.bobSpeed = 3;
		});
		EngineHost.LoadScene ("spin");
		// Both objects are expected at 90 degrees after 60 frames, the bobber on z because zAxis
		// is set. Its height must then change over 20 more frames.
		Frames (60);
		Assert.Equal (90f, GameObject.Find ("spinner").transform.eulerAngles.y, 0);
		Assert.Equal (90f, GameObject.Find ("bobber").transform.eulerAngles.z, 0);
		float y0 = GameObject.Find ("bobber").transform.position.y;
		Frames (20);
		Assert.NotEqual (y0, GameObject.Find ("bobber").transform.position.y);
		NoScriptThrew ();
	}

	[Fact]
	public void SlideVolumesPushThePlayerAndBlockJumping ()
	{
		StartLevel ("Forest1");
		// A 6 by 2 by 6 trigger at x 20, turned 90 degrees about y, with slideForce 600. Holding w
		// for 30 frames inside it must carry the player past x 20.5 and set jumpDisabled. Moving
		// out to x 30 clears it.
		GameObject slide = new GameObject ("slide");
		slide.transform.position = new Vector3 (20, 0.5f, 0);
		BoxCollider box = slide.AddComponent<BoxCollider> ();
		box.size = new Vector3 (6, 2, 6);
		box.isTrigger = true;
		slide.transform.rotation = Quaternion.Euler (0, 90, 0);
		slide.AddComponent<slideVolume_c> ().slideForce = 600;
		Player.position = new Vector3 (20, 0, 0);
		Hold (30, "w");
		Assert.True (Player.position.x > 20.5f);
		playerCam_c pc = Camera.main.GetComponent<playerCam_c> ();
		Assert.True (Field<bool> (pc, "jumpDisabled"));
		Player.position = new Vector3 (30, 0, 0);
		Frames (3);
		Assert.False (Field<bool> (pc, "jumpDisabled"));
		NoScriptThrew ();
	}

	static waterGlideObject_c Water (Vector3 at, bool preFrozen, float bounce)
	{
		GameObject w = Solid ("water", at, new Vector3 (4, 1, 4));
		w.AddComponent<AudioSource> ();
		waterGlideObject_c g = w.AddComponent<waterGlideObject_c> ();
		g.isPreFrozen = preFrozen;
		g.bounceForce = bounce;
		g.myJumpParticles = w.AddComponent<ParticleSystem> ();
		return g;
	}

	[Fact]
	public void WaterFreezesCracksAndThaws ()
	{
		StartLevel ("Forest1");
		// Unfrozen water starts as a trigger. Freeze makes it solid at once, its AudioSource is
		// playing 40 frames later, and by 80 frames it is a trigger again.
		waterGlideObject_c w = Water (new Vector3 (20, -0.5f, 0), false, 0);
		Frames (2);
		Collider c = w.GetComponent<Collider> ();
		Assert.True (c.isTrigger);
		w.SendMessage ("freeze");
		Assert.False (c.isTrigger);
		Frames (40);
		Assert.True (w.GetComponent<AudioSource> ().isPlaying);
		Frames (40);
		Assert.True (c.isTrigger);
		NoScriptThrew ();
	}

	[Fact]
	public void PreFrozenIceCracksOnlyWhenStoodOnAndPutsThePlayerOnIce ()
	{
		StartLevel ("Forest1");
		// Pre-frozen ice must stay solid through 60 untouched frames.
		waterGlideObject_c w = Water (new Vector3 (20, -0.5f, 0), true, 0);
		Frames (60);
		Collider c = w.GetComponent<Collider> ();
		Assert.False (c.isTrigger);
		// The water is centred at y -0.5 with height 1, so its top is at y 0 and the player stands
		// 0.002 above it. Within 90 frames it must turn back into a trigger at least once.
		Player.position = new Vector3 (20, 0.002f, 0);
		Frames (3);
		Assert.True (Field<bool> (Camera.main.GetComponent<playerCam_c> (), "onIce"));
		bool thawed = false;
		for (int i = 0; i < 90; i++) { Frames (1); thawed |= c.isTrigger; }
		Assert.True (thawed);
		NoScriptThrew ();
	}

	[Fact]
	public void BouncyWaterThrowsThePlayerUp ()
	{
		StartLevel ("Forest1");
		// A bounceForce of 900 on pre-frozen ice must throw the player above y 1 within 20 frames
		// and start the jump particles.
		waterGlideObject_c w = Water (new Vector3 (20, -0.5f, 0), true, 900);
		Frames (60);
		Player.position = new Vector3 (20, 0.05f, 0);
		Frames (20);
		Assert.True (Player.position.y > 1f);
		Assert.True (w.myJumpParticles.isPlaying);
		NoScriptThrew ();
	}

	[Fact]
	public void LavaThrowsFireballs ()
	{
		StartLevel ("Forest1");
		waterGlideObject_c w = Water (new Vector3 (20, -0.5f, 0), false, 0);
		// Lava with fireballs is expected to have spawned a fireBallBig clone with a Rigidbody
		// within 200 frames.
		w.hasFireBalls = true;
		w.isLava = true;
		Frames (200);
		GameObject ball = GameObject.Find ("fireBallBig(Clone)");
		Assert.NotNull (ball);
		Assert.True (ball.GetComponent<Rigidbody> () != null);
		NoScriptThrew ();
	}

	[Fact]
	public void CloudsStarsAndTheSkyDrift ()
	{
		EngineHost.RegisterScene ("sky", () => {
			new GameObject ("cloud").AddComponent<cloud_c> ().transform.position = new Vector3 (0, 10, 0);
			new GameObject ("group").AddComponent<cloudGroup_c> ().turnSpeed = 50;
			new GameObject ("star").AddComponent<star_c> ().transform.position = new Vector3 (0, 5, 0);
			new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ().transform.rotation = Quaternion.Euler (0, 30, 0);
			new GameObject ("bgCam").AddComponent<bgCam_c> ();
		});
		EngineHost.LoadScene ("sky");
		Frames (60);
		// The cloud and star bob near their start heights: within 10 to 10.25 and 4 to 6 after 60
		// frames.
		Assert.InRange (GameObject.Find ("cloud").transform.position.y, 10f, 10.25f);
		// 60 frames times 50 times 0.02 makes 60 degrees, so the group's turn is checked against a
		// 0.02 step per frame.
		Assert.Equal (60 * 50 * 0.02f, GameObject.Find ("group").transform.eulerAngles.y, 0);
		Assert.InRange (GameObject.Find ("star").transform.position.y, 4f, 6f);
		// bgCam must match the main camera's 30 degree yaw.
		Assert.Equal (30f, GameObject.Find ("bgCam").transform.eulerAngles.y, 1);
		NoScriptThrew ();
	}

	[Fact]
	public void WaveVolumesStartTheirWobblersAndTargetCubesSettleNearThePlayer ()
	{
		StartLevel ("Forest1");
		GameObject wave = new GameObject ("wave");
		for (int i = 0; i < 2; i++) {
			GameObject w = new GameObject ("wobbler" + i);
			w.transform.parent = wave.transform;
			w.transform.position = new Vector3 (30 + i, 2, 0);
			w.AddComponent<wobbler_c> ();
		}
		wave.AddComponent<waveVolume_c> ();
		GameObject cube = new GameObject ("target");
		cube.transform.position = new Vector3 (1, 3, 1);
		cube.AddComponent<targetCubeWobble_c> ();
		// Both wobblers under the waveVolume_c parent are expected to be enabled and moved off y 2
		// within 30 frames. The target cube must end exactly at (1, 3, 1).
		Frames (30);
		Assert.True (GameObject.Find ("wobbler1").GetComponent<wobbler_c> ().enableMe);
		Assert.NotEqual (2f, GameObject.Find ("wobbler1").transform.position.y);
		Assert.Equal (new Vector3 (1, 3, 1), cube.transform.position);
		NoScriptThrew ();
	}

	[Fact]
	public void ScaleOutGrowsAsThePlayerComesAndStaysOnceClose ()
	{
		StartLevel ("Forest1");
		GameObject thing = Solid ("thing", new Vector3 (0, 1, 20), Vector3.one);
		ScaleOut_c s = thing.AddComponent<ScaleOut_c> ();
		// With the object at z 20 and thresholds of 2 and 30, it is expected to be hidden at zero
		// scale with its collider off.
		s.thresholdMin = 2;
		s.thresholdMax = 30;
		Frames (2);
		Assert.Equal (Vector3.zero, thing.transform.localScale);
		Assert.False (thing.GetComponent<Collider> ().enabled);
		// At z 5 the player is about 15 units away, between the thresholds, so the object must be
		// partly grown.
		Player.position = new Vector3 (0, 0, 5);
		Frames (2);
		Assert.InRange (thing.transform.localScale.x, 0.01f, 0.99f);
		Player.position = new Vector3 (0, 0, 18);
		Frames (2);
		// After the close approach at z 18, the object keeps full scale even with the player back
		// at z -20.
		Player.position = new Vector3 (0, 0, -20);
		Frames (2);
		Assert.Equal (Vector3.one, thing.transform.localScale);
		NoScriptThrew ();
	}

	[Fact]
	public void TheCameraRigFollowsItsTargetAndZoomsOut ()
	{
		EngineHost.RegisterScene ("rig", () => {
			GameObject target = new GameObject ("target");
			target.transform.position = new Vector3 (3, 0, 0);
			GameObject rig = new GameObject ("rig");
			GameObject holder = new GameObject ("holder");
			holder.transform.parent = rig.transform;
			rig.AddComponent<Rigidbody> ();
			camRig_c r = rig.AddComponent<camRig_c> ();
			r.playerObject = target.transform;
			r.camHolder = holder.transform;
			r.airMode = "Swivel";
		});
		EngineHost.LoadScene ("rig");
		// With an ice world and zoom 3, 120 frames must bring the rig to the target's x of 3 and
		// the holder to a local z of -4.5 and y of 3.5.
		GameObject.Find ("rig").SendMessage ("setIceWorld", true);
		GameObject.Find ("rig").SendMessage ("setZoom", 3f);
		Frames (120);
		Assert.Equal (3f, GameObject.Find ("rig").transform.position.x, 1);
		Vector3 held = GameObject.Find ("holder").transform.localPosition;
		Assert.Equal (-4.5f, held.z, 1);
		Assert.Equal (3.5f, held.y, 1);
		// A cameraWall-tagged box on layer 8 sits at z -2.25, half of the holder's -4.5. It is
		// expected to pull the holder within 4 units of the rig.
		GameObject wall = new GameObject ("wall") { tag = "cameraWall", layer = 8 };
		wall.transform.position = new Vector3 (3, 2.1f, -2.25f);
		wall.AddComponent<BoxCollider> ();
		Frames (120);
		Assert.True (GameObject.Find ("holder").transform.localPosition.magnitude < 4f);
		NoScriptThrew ();
	}

	[Fact]
	public void TheCameraRigInTheDefaultAirModeStandsAboveAStandingPlayer ()
	{
		EngineHost.RegisterScene ("rig", () => {
			GameObject player = new GameObject ("player");
			player.transform.position = new Vector3 (0, 1, 0);
			// With airMode left unset, the rig is expected to sit 0.7 above a player standing at y
			// 1, and the player must not be moved.
			camRig_c r = new GameObject ("rig").AddComponent<camRig_c> ();
			r.playerObject = player.transform;
			r.camHolder = new GameObject ("holder").transform;
		});
		EngineHost.LoadScene ("rig");
		Frames (60);
		Assert.Equal (1f, GameObject.Find ("player").transform.position.y, 3);
		Assert.Equal (1.7f, GameObject.Find ("rig").transform.position.y, 3);
		NoScriptThrew ();
	}

	[Fact]
	public void RespawnFxRemovesItselfAndAudioSourcesEnableOnAwake ()
	{
		EngineHost.RegisterScene ("fx", () => {
			new GameObject ("fx").AddComponent<respawnFx> ();
			GameObject a = new GameObject ("audio");
			a.AddComponent<AudioSource> ().enabled = false;
			a.AddComponent<enableAudioSource_c> ();
		});
		EngineHost.LoadScene ("fx");
		// enableAudioSource_c must enable the disabled source by the time loading ends, before any
		// frame. The fx object must still exist after 110 frames and be gone by 130.
		Assert.True (GameObject.Find ("audio").GetComponent<AudioSource> ().enabled);
		Frames (110);
		Assert.NotNull (GameObject.Find ("fx"));
		Frames (20);
		Assert.Null (GameObject.Find ("fx"));
		NoScriptThrew ();
	}

	[Fact]
	public void TheWandTurnsLayeredObjectsAndSendsAZipperFromItsEject ()
	{
		StartLevel ("Forest1");
		// enableWand is expected to spawn the wand, with wandEject two levels under wandHost.
		GameObject.Find ("burstSphere").SendMessage ("enableWand");
		Frames (40);
		Transform eject = GameObject.Find ("wandEject").transform;
		Assert.Equal (GameObject.Find ("wandHost").transform, eject.parent.parent);
		// Moving the player to z 1.5 must put touchObject1 on layer 1 and spawn a zipper clone.
		Player.position = new Vector3 (0, 0, 1.5f);
		Frames (3);
		Assert.Equal (1, GameObject.Find ("touchObject1").layer);
		Assert.NotNull (GameObject.Find ("zipper(Clone)"));
		// disableWand must remove the wand clone and shrink burstSphere to zero.
		GameObject.Find ("burstSphere").SendMessage ("disableWand");
		Frames (1);
		Assert.Null (GameObject.Find ("wand(Clone)"));
		Assert.Equal (Vector3.zero, GameObject.Find ("burstSphere").transform.localScale);
		NoScriptThrew ();
	}
}
