/*
 * Builds every scene in code. RegisterAll hands EngineHost one builder per scene name, and
 * EngineHost runs that builder when the scene loads, so every object, component and field below is
 * created and wired inside a load. Level serves every playable scene and the map: it derives
 * realm, level number and display name from the scene name and hands the built objects to
 * progress_c, playerCam_c and the pickups, and the map also gets Hub. Sound, wand, zipper and
 * pickup templates are made through EngineHost.MakeAsset, which keeps them out of the scene and
 * gives them no Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Example
{
	/// <summary>
	/// Builds each scene in code with the values the editor would have set, as the engine would load it.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Order sets registration order and so build indices: login 0, Forest1 to Forest6 take 1
		/// to 6, Clouds1 is 7, Islands1 13 and Glacier1 19, then come Parrot1 at 25, map at 26 and
		/// the cutscenes; Hub lays out level start points in this same order.
		/// </summary>
		public static readonly string[] Realms = { "Forest", "Clouds", "Islands", "Glacier" };

		/// <summary>The cutscenes the scripts load, with the name achievementCheck knows for each.</summary>
		public static readonly Dictionary<string, string> Cutscenes = new Dictionary<string, string> {
			{ "f1_parrots", "" }, { "f4_hub", "" }, { "f6_forestEnd", "forestEnd" }, { "c3_hub", "cloudsPostElder" },
			{ "c6_end", "cloudsPreElder" }, { "g3_hub", "glacierPostElder" }, { "g6_end", "glacierPreElder" },
			{ "i3_hub", "islandsPostElder" }, { "i6_end", "islandsPreElder" }, { "end", "ending" },
			{ "preParrotWorld", "preParrotWorld" }, { "postParrotWorld", "postParrotWorld" },
		};

		/// <summary>Registers every scene the scripts load; "login" is build index 0.</summary>
		public static void RegisterAll ()
		{
			// EngineHost.FinishLoad takes a scene's build index from its position in the
			// registration list, so this call has to stay first.
			EngineHost.RegisterScene ("login", Login);
			foreach (string realm in Realms)
				for (int n = 1; n <= 6; n++) {
					// A fresh local per pass, which the lambda captures; capturing the for
					// variable n instead would leave every builder reading 7 after the loop, so
					// every level would ask for a seventh level.
					string name = realm + n;
					EngineHost.RegisterScene (name, () => Level (name));
				}
			EngineHost.RegisterScene ("Parrot1", () => Level ("Parrot1"));
			EngineHost.RegisterScene ("map", () => Level ("map"));
			foreach (KeyValuePair<string, string> c in Cutscenes) {
				// Copied into locals for the lambda. The key only names the scene, the value
				// becomes cutSceneName, and every cutscene gets 3 slides.
				string scene = c.Key, cutSceneName = c.Value;
				EngineHost.RegisterScene (scene, () => Cutscene (cutSceneName, 3));
			}
		}

		/// <summary>
		/// Each call makes a separate asset holding one AudioSource and returns that source, so it
		/// is not among the scene's objects and gets no Awake.
		/// </summary>
		static AudioSource SoundTemplate (string name)
		{
			return EngineHost.MakeAsset (() => {
				GameObject g = new GameObject (name);
				g.AddComponent<AudioSource> ();
				return g;
			}).GetComponent<AudioSource> ();
		}

		/// <summary>
		/// Returns a root object unless a parent is given. Size is the collider's extent around the
		/// position; for example, the ground's size (80, 1, 80) at y -0.5 spans y -1 to 0.
		/// </summary>
		static GameObject Box (string name, Vector3 position, Vector3 size, Transform parent = null)
		{
			GameObject g = new GameObject (name);
			if (parent != null) g.transform.parent = parent;
			g.transform.position = position;
			g.AddComponent<BoxCollider> ().size = size;
			g.AddComponent<MeshRenderer> ();
			return g;
		}

		static GameObject MainCamera ()
		{
			// MainCamera is the tag Unity's Camera.main looks up. Login and Cutscene make the
			// camera first, while Level makes it only after the player and the camera rig.
			GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
			cam.AddComponent<Camera> ();
			return cam;
		}

		public static void Login ()
		{
			MainCamera ();
			// The title scene holds only a camera and login_c, whose two sound fields get asset
			// templates rather than scene sources.
			login_c login = new GameObject ("title").AddComponent<login_c> ();
			login.nonConsole = true;
			login.firstScene = "Forest1";
			login.myVersion = "1.0";
			login.audioLoop = SoundTemplate ("audioLoop");
			login.audioClip = SoundTemplate ("audioClip");
		}

		/// <summary>The loading slate with its bar, found by name by the level and cutscene scripts.</summary>
		static void LoadingUI ()
		{
			GameObject ui = new GameObject ("loadingUI");
			new GameObject ("loadingBar").AddComponent<Slider> ().transform.parent = ui.transform;
			new GameObject ("slate").AddComponent<RawImage> ().transform.parent = ui.transform;
		}

		public static void Cutscene (string cutSceneName, int slides)
		{
			MainCamera ();
			LoadingUI ();
			cutsceneHandler_c c = new GameObject ("cutscene").AddComponent<cutsceneHandler_c> ();
			c.cutSceneName = cutSceneName;
			c.numScenes = slides;
			// preParrotWorld leads on to Parrot1, and every other cutscene, the ending included,
			// leads back to the map.
			c.nextLevel = cutSceneName == "preParrotWorld" ? "Parrot1" : "map";
			c.musicFile = "misc/mainMenuMusic_8-1";
			c.left0 = 0.05f; c.top0 = 0.05f; c.left1 = 0.7f; c.top1 = 0.05f;
			c.left2 = 0.05f; c.top2 = 0.35f; c.left3 = 0.7f; c.top3 = 0.35f;
			c.audioLoop = SoundTemplate ("audioLoop");
			c.audioClip = SoundTemplate ("audioClip");
		}

		/// <summary>
		/// One builder for every level from its scene name ("Forest1" ... "Parrot1", or "map" for the hub).
		/// </summary>
		public static void Level (string scene)
		{
			// Traced examples: "Glacier3" gives realm Glacier, levelNum 3 and "Glacier 3";
			// "Parrot1" gives realm Parrot, 1 and "Parrot World"; "map" gives realm Forest, 0 and
			// "Map". Taking only the last character as the number holds because every registered
			// level name ends in one digit.
			bool map = scene == "map";
			string realm = map ? "Forest" : scene.Substring (0, scene.Length - 1);
			int levelNum = map ? 0 : scene [scene.Length - 1] - '0';
			string levelName = realm == "Parrot" ? "Parrot World" : map ? "Map" : realm + " " + levelNum;

			// Ground, and scenery to walk into. Scenery comes first so it registers with progress_c
			// before progress_c starts.
			Box ("ground", new Vector3 (0, -0.5f, 0), new Vector3 (80, 1, 80));
			// Tagged cameraWall and left solid, unlike the trigger boxes further down.
			Box ("wall", new Vector3 (0, 2, -12), new Vector3 (10, 4, 1)).tag = "cameraWall";
			for (int i = 0; i < 3; i++) {
				GameObject bush = Box ("touchObject" + i, new Vector3 (-2 + 2 * i, 0.5f, 4), Vector3.one);
				// Layer 9 is shared by the touch objects and the tree trunk, while the player uses
				// layer 10.
				bush.layer = 9;
				bush.AddComponent<touchObject_c> ();
			}
			// The tree root carries only a 0.1-unit collider, an empty clip named Take 001 and
			// tree_c, whose mySkin is the tree itself. The 1 x 2 x 1 trunk is a separate root that
			// points back through treeBase.
			GameObject tree = Box ("tree", new Vector3 (5, 0, 0), new Vector3 (0.1f, 0.1f, 0.1f));
			tree.AddComponent<Animation> ().AddClip (new AnimationClip (), "Take 001");
			tree_c treeScript = tree.AddComponent<tree_c> ();
			treeScript.mySkin = tree;
			treeScript.pulseScale = 1.05f;
			GameObject trunk = Box ("treeTrunk", new Vector3 (5, 1, 0), new Vector3 (1, 2, 1));
			trunk.layer = 9;
			trunk.AddComponent<treeCollider_c> ().treeBase = tree;
			GameObject spawn = Box ("spawnPoint", new Vector3 (0, 1, -4), Vector3.one);
			// The spawn point and the sky jump, burst and wand pickups use trigger colliders. The
			// ground, wall, bushes, trunk and platform stay solid.
			spawn.GetComponent<BoxCollider> ().isTrigger = true;
			spawn.AddComponent<spawnPoint_c> ();
			GameObject skyJump = Box ("skyJumpPickup", new Vector3 (-4, 1, 0), Vector3.one);
			skyJump.GetComponent<BoxCollider> ().isTrigger = true;
			skyJump.AddComponent<skyJumpPickup_c> ();
			GameObject star = Box ("star", new Vector3 (0, 8, 10), Vector3.one);
			star.tag = "star";
			star.AddComponent<star_c> ();
			GameObject platform = Box ("platform", new Vector3 (10, 0.25f, 10), new Vector3 (2, 0.5f, 2));
			// The end marker is a separate root object, placed 6 units along z from the platform
			// once it has been assigned.
			platform.AddComponent<platform_move_c> ().endPosition = new GameObject ("platformEnd").transform;
			platform.GetComponent<platform_move_c> ().endPosition.position = new Vector3 (10, 0.25f, 16);
			// The pendulum has no collider or renderer, only a position and pendulum_c with
			// maxAngle 45 and speed 30.
			GameObject pendulum = new GameObject ("pendulum");
			pendulum.transform.position = new Vector3 (-10, 4, 10);
			pendulum_c swing = pendulum.AddComponent<pendulum_c> ();
			swing.maxAngle = 45;
			swing.speed = 30;

			// Skies, clouds, reverb and the objects the level scripts find by name.
			foreach (string r in new[] { "forest", "clouds", "islands", "glacier" }) {
				GameObject sky = new GameObject ("sky_cylinder_" + r);
				sky.AddComponent<MeshRenderer> ();
				sky.AddComponent<skyObject_c> ();
			}
			new GameObject ("cloudsCylinder1").AddComponent<MeshRenderer> ();
			new GameObject ("cloudsCylinder2").AddComponent<MeshRenderer> ();
			GameObject verb = new GameObject ("reverbZone");
			verb.AddComponent<AudioReverbZone> ();
			verb.AddComponent<verbZone_c> ();
			new GameObject ("floatSound").AddComponent<AudioSource> ();
			new GameObject ("freeze");
			new GameObject ("float");
			new GameObject ("indicatorNote");
			LoadingUI ();
			// Only scenes whose realm is Parrot get EndParrot, which in practice means Parrot1.
			if (realm == "Parrot") new GameObject ("EndParrot");

			// The player: feet at the pivot, a mesh with the animation clips and a skin.
			GameObject player = new GameObject ("player") { tag = "Player", layer = 10 };
			// The ground's top is at y 0 (centre -0.5, height 1). The body collider spans 0 to 1
			// above the pivot, so the player starts with its bottom 0.05 above the ground.
			player.transform.position = new Vector3 (0, 0.05f, 0);
			player.AddComponent<Rigidbody> ();
			BoxCollider body = player.AddComponent<BoxCollider> ();
			body.center = new Vector3 (0, 0.5f, 0);
			body.size = new Vector3 (0.8f, 1f, 0.8f);
			player.AddComponent<player_c> ();
			GameObject mesh = new GameObject ("playerMesh");
			mesh.transform.parent = player.transform;
			Animation anim = mesh.AddComponent<Animation> ();
			// Eleven empty clips are registered by name on playerMesh, and playerSkin sits below
			// it.
			foreach (string clip in new[] { "idle", "walk", "back", "left", "right", "forwardLeft", "forwardRight", "backLeft", "backRight", "jump", "burst" })
				anim.AddClip (new AnimationClip (), clip);
			GameObject skin = new GameObject ("playerSkin");
			skin.transform.parent = mesh.transform;
			skin.AddComponent<SkinnedMeshRenderer> ();
			new GameObject ("WingLeft").transform.parent = player.transform;
			new GameObject ("WingRight").transform.parent = player.transform;
			new GameObject ("burstFX").transform.parent = player.transform;
			new GameObject ("wandHost").transform.parent = player.transform;

			// The burst sphere rides with the player; its wand and zipper are prefab templates.
			GameObject sphere = new GameObject ("burstSphere");
			sphere.transform.parent = player.transform;
			// Raised 0.5 to match the body collider's centre, so the trigger is centred on the
			// body.
			sphere.transform.localPosition = new Vector3 (0, 0.5f, 0);
			sphere.AddComponent<BoxCollider> ().isTrigger = true;
			burstSphere_c burst = sphere.AddComponent<burstSphere_c> ();
			// Both wand and its wandEject child are created inside MakeAsset, so the template and
			// its eject point are assets. ejectTF is wired to the child before the wand is
			// returned.
			burst.wandPrefab = EngineHost.MakeAsset (() => {
				GameObject wand = new GameObject ("wand");
				GameObject eject = new GameObject ("wandEject");
				eject.transform.parent = wand.transform;
				wand.AddComponent<wandEject_c> ().ejectTF = eject.transform;
				return wand;
			});
			burst.zipperPrefab = EngineHost.MakeAsset (() => new GameObject ("zipper"));

			// The camera rig: spinner, hosts and the burst hex.
			GameObject spinner = new GameObject ("camSpinner");
			spinner.AddComponent<camSpinner_c> ();
			GameObject camHost = new GameObject ("camHost");
			camHost.transform.parent = spinner.transform;
			GameObject host3P = new GameObject ("host3P");
			host3P.transform.parent = spinner.transform;
			// host3P sits 2 up and 5 back from the spinner, while camHost stays at the spinner's
			// origin.
			host3P.transform.localPosition = new Vector3 (0, 2, -5);
			GameObject hex = new GameObject ("burstHex1");
			hex.transform.parent = player.transform;
			hex.AddComponent<MeshRenderer> ();

			// Pickups that hand themselves to the camera.
			GameObject cam = MainCamera ();
			GameObject burstPickup = Box ("burstPickup", new Vector3 (4, 1, 0), Vector3.one);
			burstPickup.GetComponent<BoxCollider> ().isTrigger = true;
			burstPickup.AddComponent<burstPickup_c> ().playerCam = cam;
			GameObject wandPickup = null;
			// Compares display names, so "Map" and "Parrot World" never match. Wand levels are
			// Forest 4 and level 3 of the other three realms.
			bool wandLevel = levelName == "Forest 4" || levelName == "Clouds 3" || levelName == "Islands 3" || levelName == "Glacier 3";
			if (wandLevel) {
				wandPickup = Box ("wandPickup", new Vector3 (0, 1, 8), Vector3.one);
				wandPickup.GetComponent<BoxCollider> ().isTrigger = true;
				wandPickup.AddComponent<wandPickup_c> ().realm = realm;
			}

			// The main camera with its image effects, progress_c and its sound layers.
			progress_c progress = cam.AddComponent<progress_c> ();
			// The reverb object given here is the same one that carries verbZone_c. progressSky is
			// a root apart from the four sky_cylinder objects.
			progress.verbZone = verb;
			progress.skyCylinder = new GameObject ("progressSky");
			progress.skyCylinder.AddComponent<MeshRenderer> ();
			// Each Layer call adds a child of the camera with its own AudioSource, ten layers in
			// all.
			progress.touchSound = Layer (cam, "touchSound");
			progress.drone = Layer (cam, "drone");
			progress.accompanyment = Layer (cam, "accompanyment");
			progress.bass = Layer (cam, "bass");
			progress.complete = Layer (cam, "complete");
			progress.drums = Layer (cam, "drums");
			progress.harmony = Layer (cam, "harmony");
			progress.melody = Layer (cam, "melody");
			progress.percussion = Layer (cam, "percussion");
			progress.musicLoop = Layer (cam, "musicLoop");
			// The fields below point playerCam_c at objects built earlier in this method, so those
			// objects must already exist here. Realm, levelNum and levelName come from the name
			// parsing at the top.
			playerCam_c pc = cam.AddComponent<playerCam_c> ();
			cam.AddComponent<untouched_c> ();
			cam.AddComponent<screenCaps_c> ().capName = "shot";
			pc.mapMode = map;
			pc.realm = realm;
			pc.levelNum = levelNum;
			pc.levelName = levelName;
			// Only the Glacier realm sets iceWorld.
			pc.iceWorld = realm == "Glacier";
			pc.wandLevel = wandLevel;
			pc.wandPickup = wandPickup;
			pc.playerObject = player.transform;
			pc.camSpinner = spinner.transform;
			pc.camHost = camHost.transform;
			pc.host3P = host3P.transform;
			pc.burstHex1 = hex.transform;
			pc.playerMesh = mesh;
			pc.playerSkin = skin;
			pc.audioClip = SoundTemplate ("audioClip");
			pc.audioLoop = SoundTemplate ("audioLoop");
			pc.freezePickupPrefab = EngineHost.MakeAsset (() => new GameObject ("freezePickup"));
			pc.floatPickupPrefab = EngineHost.MakeAsset (() => new GameObject ("floatPickup"));
			// The five image effects are components on the camera itself, each also handed to
			// playerCam_c.
			pc.sunShaftsComponent = cam.AddComponent<SunShafts> ();
			pc.vortexComponent = cam.AddComponent<Vortex> ();
			pc.edgeDetectionComponent = cam.AddComponent<EdgeDetection> ();
			pc.colorCorrectionCurvesComponent = cam.AddComponent<ColorCorrectionCurves> ();
			pc.vignetteAndChromaticAberrationComponent = cam.AddComponent<VignetteAndChromaticAberration> ();

			// Hub runs last and only for the map, so its objects come after the player and camera.
			if (map) Hub ();
		}

		static AudioSource Layer (GameObject cam, string name)
		{
			GameObject g = new GameObject (name);
			g.transform.parent = cam.transform;
			return g.AddComponent<AudioSource> ();
		}

		/// <summary>The hub: start points for each level, bridges, staffs, indicators, signs and a sky changer.</summary>
		static void Hub ()
		{
			// startPos uses the player's spawn height of 0.05.
			new GameObject ("startPos").transform.position = new Vector3 (0, 0.05f, 0);
			int i = 0;
			foreach (string realm in Realms)
				for (int n = 1; n <= 6; n++, i++) {
					GameObject pos = new GameObject (realm + n + "Pos");
					pos.transform.position = new Vector3 (-25 + 2 * i, 0.05f, 20);
				}
			new GameObject ("Parrot1Pos").transform.position = new Vector3 (0, 0.05f, 25);
			string[] bridges = { "Forest2", "Forest6", "Clouds6", "Glacier0", "Glacier5", "Glacier6", "Islands6", "allParrots" };
			// Each name is passed to hubBridge_c.myLevel exactly as written.
			foreach (string level in bridges) new GameObject ("bridge" + level).AddComponent<hubBridge_c> ().myLevel = level;
			foreach (string realm in Realms) new GameObject ("staff" + realm).AddComponent<hubStaff_c> ().myRealm = realm;
			// For each realm this builds a level-1 indicator, a grey twin with greyObject set, and
			// a sign whose textureName is the realm in lower case, such as "clouds".
			foreach (string realm in Realms) {
				new GameObject ("indicator" + realm + "1").AddComponent<levelIndicator_c> ().myLevel = realm + "1";
				levelIndicator_c grey = new GameObject ("indicatorGrey" + realm + "1").AddComponent<levelIndicator_c> ();
				grey.myLevel = realm + "1";
				grey.greyObject = true;
				GameObject sign = new GameObject ("sign" + realm);
				sign.AddComponent<MeshRenderer> ();
				sign.AddComponent<levelSign_c> ().textureName = realm.ToLower ();
			}
			// The hub has a single sky changer, for clouds: a 2 x 2 x 2 trigger.
			GameObject changer = Box ("skyChangerClouds", new Vector3 (-15, 1, 0), new Vector3 (2, 2, 2));
			changer.GetComponent<BoxCollider> ().isTrigger = true;
			changer.AddComponent<skyChanger_c> ().myRealm = "clouds";
		}
	}
}
