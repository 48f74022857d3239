/*
 * Holds the state of a player-and-camera MonoBehaviour: audio sources, controller button-name
 * strings, HUD and menu textures, movement tuning, and integer codes for menu actions and
 * animation states. activateButton takes a menu action code and updates that state: it pauses,
 * toggles options, loads levels, or changes the look sensitivity, and it saves the chosen options
 * to PlayerPrefs. activateCheat and achievementsOn write progress keys to PlayerPrefs. The small
 * helpers setPrefs, setLevelTimes, setLevelParrots and allParrots build those keys in bulk. Cheats
 * then call checkPowers so the rest of the class can read the new power flags.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class playerCam_c : MonoBehaviour {

	//debug settings
	private bool debugMode = false;

	public bool mapMode;
	private bool startWithWand;
	/// <summary>
	/// Log text that activateCheat appends to, one line per recognised cheat, each ending with a
	/// newline.
	/// </summary>
	private string verboseText = string.Empty;
	private string mapLevelName;
	private string generalMessage;
	private float mapLevelTime;
	private bool mapLevelParrot;
	private Texture2D parrotColor;
	private Texture2D parrotBW;
	private float maxMag = 22;
	private float mapLevelPercentage;
	private bool xb1;
	private int activePlayerLevel;
	private bool verbose;
	private float burstSphereYOffset;
	private bool resetting;
	public string realm;
	public string levelName;
	public int levelNum;
	public bool iceWorld;
	public Transform playerObject;
	public Transform camSpinner;
	public Transform camHost;
	public Transform host3P;
	public GUISkin GUI_Skin;
	public AudioSource audioClip;
	public AudioSource audioLoop;
	private Texture2D notesIcon;
	private Texture2D newLifeIcon;
	private Texture2D levelSlate;
	private string customLevel;
	private bool showGUI;
	private int totalNotes;
	private int allNotes;
	private bool jumpDisabled;
	private bool showExit;
	private bool spinCam;
	private bool levelEnd;
	private bool levelStart;
	private float levelTime;
	private Vector3 lastPlayerPosition;
	private Transform lastPlayerPositionTransform;
	private bool resetObject;
	private string playerName;
	private int percentage;
	private bool run;
	private bool onIce;
	private bool levelEnding;
	private AudioSource music;
	private GameObject floatSound;

	/// <summary>
	/// Volume and pitch bounds for the movement sound; both pitch bounds are 0.9.
	/// </summary>
	private float minMoveVol = 0.0f;
	private float maxMoveVol = 0.165f;
	private float minMovePitch = 0.9f;
	private float maxMovePitch = 0.9f;
	private AudioSource moveSound;
	private AudioSource burstSound;
	private AudioSource burstChargeSound;
	private AudioSource floatPickupSound;
	private AudioSource burstPickupSound;
	private AudioSource jumpSound;
	private AudioSource coinSound;
	private AudioSource spawnPointSound;
	private AudioSource newLifeSound;
	private AudioSource deathSound;
	private AudioSource parrotSound;

	//Button Mapping
	private string aButton;
	private string bButton;
	private string xButton;
	private string yButton;
	private string selectButton;
	private string startButton;
	private string lBumper;
	private string rBumper;
	private string lStick;
	private string rStick;
	private string lStick_horz;
	private string lStick_vert;
	private string rStick_horz;
	private string rStick_vert;
	private string dPad_horz;
	private string dPad_vert;
	private string lTrigger;
	private string rTrigger;
	private string lTriggerButton;
	private string rTriggerButton;

	private bool macBind;
	private int KEYSMOUSE;

	/// <summary>
	/// Controller type codes numbered 1 to 7. They are plain instance fields rather than constants,
	/// so they are compared with == and cannot be switch labels.
	/// </summary>
	private int XBOX360 = 1;
	private int DUALSHOCK4 = 2;
	private int WIIU = 3;
	private int F310 = 4;
	private int SS3GC = 5;
	private int XBOXONE = 6;
	private int SWITCH = 7;

	private bool fpsControls;
	private bool triggerAxis;
	/// <summary>
	/// Turn and move multipliers, with separate values for FPS and non-FPS control schemes.
	/// stickThreshold is the stick deflection size, 0.125, that the name marks as a dead zone.
	/// </summary>
	private float nonFpsLateralTurnScaler = 0.55f;
	private float fpsLateralTurnScaler = 0.35f;
	private float lookUpDownScaler = 0.65f;
	private float stickThreshold = 0.125f;
	private float lateralMoveScaler;
	private float fpsLateralMoveScaler = 1f;
	private float nonFpsLateralMoveScaler = 0.05f;

	//freeze and float
	private bool floating;
	public GameObject freezePickupPrefab;
	public GameObject floatPickupPrefab;
	private GameObject freezePickup;
	private GameObject floatPickup;
	private Vector3 freezePickupPos;
	private Vector3 floatPickupPos;
	private GameObject wingerL;
	private GameObject wingerR;
	public Transform burstHex1;
	private float hex1HeightAngle;
	private float hex1HeightVariance = 0.25f;
	private float hex1HeightSpeed = 9f;
	private float hex2HeightAngle;
	private float hex2HeightVariance = 0.5f;
	private float hex2HeightSpeed = 6f;

	public string platform;
	private bool canSkyJump = false;
	private bool canBurst = false;
	private bool burstOK = true;
	private float burstPower;
	/// <summary>
	/// Burst strength bounds (2.5 to 8) and the charge rate used while building up burstPower.
	/// </summary>
	private float burstMax = 8f;
	private float burstMin = 2.5f;
	private float burstChargeRate = 5.1f;
	//camera
	private float vortexRadius;
	private float vortexAngle;
	private float vortexAngleSpeed;
	private float vortexAngleMax;
	private float vortexSinAngle = 0f;
	private float vortexSinAngleSpeed;
	private bool invertCam;
	//game
	private int difficultyLevel;
	private int tries;
	//player
	private int playerState;
	private bool jumpOK;
	private int checkpoints;
	private int maxCheckpoints;
	//input
	private float lookUpDownSpeed;
	private bool targetAcquired;
	private bool loading;
	private int deaths;
	private int db;
	private int levelDb;
	private int rescues;
	private int levelJumps;
	private int levelAttempts;
	private bool wandFound;
	public bool wandLevel;
	private GameObject burstFX;
	private GameObject burstSphere;
	private int IDLE;
	private int animState;
	private bool checkAnim;
	private int LR;
	private int FB;

	//fps alternative
	private bool alternativeControls;
	//menu
	private float lookLeft;
	
	private Texture2D controlsModal;
	private Texture2D modal;
	private Texture2D header;
	private float modalLeft;
	private float modalTop;
	private float modalWidth;
	private float modalHeight;
	private float selectedButtonLeft;
	private float selectedButtonTop;
	private float selectedButtonWidth;
	private float selectedButtonHeight;
	private int selectedButtonIndex;

	//PS4
	private Texture2D playstationButton_x;
	private Texture2D playstationButton_o;
	private Texture2D playstationButton_triangle;
	private Texture2D playstationButton_square;
	private Texture2D playstationButton_lBumper;
	private Texture2D playstationButton_rBumper;

	//XBOX
	private Texture2D xBoxButton_a;
	private Texture2D xBoxButton_b;
	private Texture2D xBoxButton_x;
	private Texture2D xBoxButton_y;
	private Texture2D xBoxButton_lBumper;
	private Texture2D xBoxButton_rBumper;

	//WiiU GameCube
	private Texture2D wiiuButton_a;
	private Texture2D wiiuButton_b;
	private Texture2D wiiuButton_x;
	private Texture2D wiiuButton_y;
	private Texture2D wiiuButton_lBumper;
	private Texture2D wiiuButton_rBumper;

	//WiiU Super Smash Bros.
	private Texture2D ss3gcButton_1;
	private Texture2D ss3gcButton_2;
	private Texture2D ss3gcButton_3;
	private Texture2D ss3gcButton_4;

	private Texture2D xButtonImage, yButtonImage, aButtonImage, bButtonImage, lBumperImage, rBumperImage;
	private Texture2D wKey, sKey, aKey, dKey;
	private Texture2D buttonTailSmall;
	private Texture2D buttonTailLarge;

	private int PAUSEMENU;
	private bool showControls;
	public GameObject wandPickup;
	private float wingAngleSpeed = 9f; 
	public float wingAngle;

	private List <string> achievements = new List <string>();
	private List <int> worldAchievementMovingStates = new List <int>();
	private float worldAchievementWidth = 0.27f;
	private float worldAchievementSpeed = 327f;
	private List <string> worldAchievementNames = new List <string>();
	private float realmImageLeft = 0.08f;
	private float realmImageTop = 0.18f;
	private float realmImageScale = 0.275f;

	private float baseLWingYRot;
	private float baseRWingYRot;
	private bool showTime;

	/// <summary>
	/// Language codes indexed by position: entry 0 is "none" and entries 1 to 7 are two-letter
	/// codes, so a stored index of 2 selects "ES".
	/// </summary>
	private string[] localizations = new string[]{"none","EN","ES","FR","IT","NL","DE","PR"};
	private AudioSource clickSound;
	private bool activated;
	private float burstRotationSpeed;
	public GameObject newDrumCenter;
	public MonoBehaviour sunShaftsComponent;
	public MonoBehaviour vortexComponent;
	public MonoBehaviour edgeDetectionComponent;
	public MonoBehaviour colorCorrectionCurvesComponent;
	public MonoBehaviour vignetteAndChromaticAberrationComponent;
	private GameObject indicatorNote;
	private AudioSource achievementSound;
	private Texture2D progressFace;
	public Texture2D face000;
	public Texture2D face005;
	public Texture2D face010;
	public Texture2D face015;
	public Texture2D face020;
	public Texture2D face025;
	public Texture2D face030;
	public Texture2D face035;
	public Texture2D face040;
	public Texture2D face045;
	public Texture2D face050;
	public Texture2D face055;
	public Texture2D face060;
	public Texture2D face065;
	public Texture2D face070;
	public Texture2D face075;
	public Texture2D face080;
	public Texture2D face085;
	public Texture2D face090;
	public Texture2D face095;
	public Texture2D face100;
	private Texture2D camMode0, camMode1, camImage;
	private bool showCamInfo;
	private int achievementsToShow;
	private float achievementsTime;
	private bool showBadges;
	private int currentShowBadges;
	private int worldAchievements;
	private float worldAchievementTop;
	private GameObject floatFx;
	private GameObject floatOn;
	private string mapLevel, commandText = string.Empty;
	internal int currentLocalization;
	internal string[] mainMenuLocalizations;
	internal string[] badgesLocalizations;
	internal string[] badgesNames;
	private string cheatText;
	private bool showSlate;
	private Texture2D playerTexture0;
	private Texture2D playerTexture1;
	private Texture2D playerTexture2;
	private Texture2D playerTexture3;
	private Texture2D playerTexture4;
	private Texture2D playerTexture5;
	private bool parrot;
	private List <string> badgeLiteralNames = new List <string>();
	private GameObject parrot1;
	private GameObject parrot2;
	private GameObject parrot3;
	private GameObject parrot4;
	private int seekerIndex;
	private Transform levelEndStatue;

	private bool canCallForHelp = true;

	//player constants
	private float playerTurnSpeed = 55f;
	private float playerMoveSpeed = 900f;
	private float playerJumpForce = 11.01f;
	private float moveSpeed = 15f;
	/// <summary>
	/// Animation or movement state codes, 1 for WALK through 10 for BURST.
	/// </summary>
	private int WALK = 1;
	private int BACK = 2;
	private int LEFT = 3;
	private int RIGHT = 4;
	private int FORWARDLEFT = 5;
	private int FORWARDRIGHT = 6;
	private int BACKLEFT = 7;
	private int BACKRIGHT = 8;
	private int JUMP = 9;
	private int BURST = 10;

	//vertical limits
	private float yMinLimit = -1.05f;
	private float yMaxLimit = 7.25f;
	private float moveDamp = 1.5f;
	private int gamestate = 1;
	private float playerFloatForce = 650f;
	private bool detectMove = true;

	public GameObject playerMesh;
	public GameObject playerSkin;
	private Material defaultMaterial;
	
	/// <summary>
	/// Menu action codes 1 to 11 that are passed to activateButton; each one matches a single
	/// branch there.
	/// </summary>
	private int MAINMENU = 1;
	private int WORLDMENU = 2;
	private int RESTART = 3;
	private int CONTROLS = 4;
	private int FPSCONTROLS = 5;
	private int INVERTLOOK = 6;
	private int SENSITIVITY = 7;
	private int BADGES = 8;
	private int PREVIOUSBADGES = 9;
	private int NEXTBADGES = 10;
	private int ALTERNATIVECONTROLS = 11;

	private GameObject loadingUI;
	private Slider loadingBar;
	private bool loadingLevel;
	private RawImage slate;	

	/// <summary>
	/// Plays the click before handling the action, so every menu press makes a sound even when the
	/// action changes nothing, such as CONTROLS while the pause menu is hidden. The codes are
	/// checked one after another in an if-else chain, and the first match wins.
	/// </summary>
	private void activateButton(int action) {
		clickNow();
		if (action == PAUSEMENU) {
			// showExit is read before it is flipped at the end. If the menu is open, this resumes
			// normal time and hides the cursor. If it is closed, time slows to 0.001 instead of 0,
			// so anything scaled by Time.timeScale still advances a tiny amount.
			if (showExit) {
				Time.timeScale = 1f;
				Cursor.visible = false;
			} else {
				Time.timeScale = 0.001f;
			}
			showExit = !showExit;
		} else if (action == CONTROLS) {
			// The controls panel can only be toggled while the pause menu is showing.
			if (showExit) {
				showControls = !showControls;
			}
		} else if (action == RESTART) {
			loadThisLevel();
		} else if (action == MAINMENU) {
			loadMainMenu();
		} else if (action == WORLDMENU) {
			loadWorldMap();
		} else if (action == FPSCONTROLS) {
			toggleFpsControls();
		} else if (action == INVERTLOOK) {
			invertCam = !invertCam;
			PlayerPrefs.SetInt("invert", invertCam ? 1 : 0);
		} else if (action == SENSITIVITY) {
			//cycle 20 -> 7.5 -> 12.5 -> 20
			if (lookUpDownSpeed == 20f) {
				lookUpDownSpeed = 7.5f;
			} else if (lookUpDownSpeed == 7.5f) {
				lookUpDownSpeed = 12.5f;
			} else {
				lookUpDownSpeed = 20f;
			}
			// Turn speed is tied to look speed at 18 times its value: 7.5 gives 135, 12.5 gives
			// 225 and 20 gives 360. Only lookUpDownSpeed is saved, so the turn speed has to be
			// derived from it again.
			playerTurnSpeed = lookUpDownSpeed * 18f;
			PlayerPrefs.SetFloat("sensitivity", lookUpDownSpeed);
		} else if (action == BADGES) {
			// The badges panel only opens on the map screen.
			if (mapMode) {
				showBadges = !showBadges;
			}
		} else if (action == PREVIOUSBADGES) {
			// Badge pages wrap across five pages, 0 to 4: going back from page 0 lands on 4, and
			// going forward from 4 lands on 0.
			currentShowBadges--;
			if (currentShowBadges < 0) {
				currentShowBadges = 4;
			}
		} else if (action == NEXTBADGES) {
			currentShowBadges++;
			if (currentShowBadges > 4) {
				currentShowBadges = 0;
			}
		} else if (action == ALTERNATIVECONTROLS) {
			// Saved as 1 or 0 under "alternativeControls", like the "invert" setting above.
			alternativeControls = !alternativeControls;
			PlayerPrefs.SetInt("alternativeControls", alternativeControls ? 1 : 0);
		}
	}

	/// <summary>
	/// Matches cheat strings exactly, including case and spaces; "float" and "wings" share a
	/// branch, as do "burst" and "freeze". An unrecognised string changes no prefs and still
	/// reaches checkPowers.
	/// </summary>
	private void activateCheat(string cheat) {
		if (cheat == "all powers") {
			verboseText += "clearing powers\n";
			PlayerPrefs.SetInt("canSkyJump", 1);
			PlayerPrefs.SetInt("canBurst", 1);
		} else if (cheat == "no powers") {
			verboseText += "clearing powers\n";
			PlayerPrefs.SetInt("canSkyJump", 0);
			PlayerPrefs.SetInt("canBurst", 0);
		} else if (cheat == "float" || cheat == "wings") {
			verboseText += "activating float\n";
			PlayerPrefs.SetInt("canSkyJump", 1);
		} else if (cheat == "burst" || cheat == "freeze") {
			verboseText += "activating burst\n";
			PlayerPrefs.SetInt("canBurst", 1);
		} else if (cheat == "wand on") {
			verboseText += "gifting the wand\n";
			// GameObject.Find returns null when no active object named "burstSphere" exists, and
			// SendMessage on null then throws. These two cheats only work while that object is
			// present in the scene.
			GameObject.Find("burstSphere").SendMessage("enableWand");
		} else if (cheat == "wand off") {
			GameObject.Find("burstSphere").SendMessage("disableWand");
		}
		cheat = string.Empty;
		// Runs after every cheat, matched or not, so that power changes made to PlayerPrefs above
		// take effect through checkPowers.
		checkPowers();
	}

	/// <summary>
	/// Unlocks progress keys in PlayerPrefs by group. "World" sets the realm-level flags. A realm
	/// name sets that realm's level times and parrots: six levels for Forest, Clouds and Islands,
	/// and five plus GlacierElder for Glacier. Any other string, including null, takes the last
	/// branch.
	/// </summary>
	private void achievementsOn(string type) {
		clickSound.Play();
		if (type == "World") {
			PlayerPrefs.SetFloat("Parrot1Time", 1f);
			// Every named key is set to 1; this list has no "riteOfPassage" key.
			setPrefs(1, "firstOutfit", "ForestAllOutfits", "ForestAwake", "allForestParrots", "ForestWand",
				"CloudsAwake", "allCloudsParrots", "CloudsWand", "CloudsAllOutfits", "CloudsElder",
				"IslandsAwake", "allIslandsParrots", "IslandsWand", "IslandsAllOutfits", "IslandsElder",
				"GlacierAwake", "allGlacierParrots", "GlacierWand", "GlacierAllOutfits");
		} else if (type == "Forest" || type == "Clouds" || type == "Islands") {
			setLevelTimes(type, 6);
			setLevelParrots(type, 6);
		} else if (type == "Glacier") {
			setLevelTimes(type, 5);
			setLevelParrots(type, 5);
			PlayerPrefs.SetInt("GlacierElder", 1);
		} else {
			PlayerPrefs.SetFloat("Parrot1Time", 1f);
			setPrefs(1, "firstOutfit", "ForestAllOutfits", "ForestAwake", "allForestParrots", "ForestWand",
				"riteOfPassage",
				"CloudsAwake", "allCloudsParrots", "CloudsWand", "CloudsAllOutfits", "CloudsElder",
				"IslandsAwake", "allIslandsParrots", "IslandsWand", "IslandsAllOutfits", "IslandsElder",
				"GlacierAwake");
			PlayerPrefs.SetInt("GlacierElder", 0);
			setPrefs(1, "allGlacierParrots", "GlacierWand", "GlacierAllOutfits");
			PlayerPrefs.SetInt("allElders", 0);
			setLevelTimes("Forest", 6);
			setLevelTimes("Clouds", 6);
			setLevelTimes("Islands", 6);
			setLevelTimes("Glacier", 6);
			allParrots();
			PlayerPrefs.SetInt("allParrots", 1);
		}
	}

	/// <summary>
	/// Writes 24 parrot keys, levels 1 to 6 in each of the four realms, from "Forest1Parrot" to
	/// "Glacier6Parrot".
	/// </summary>
	private void allParrots() {
		setLevelParrots("Forest", 6);
		setLevelParrots("Clouds", 6);
		setLevelParrots("Islands", 6);
		setLevelParrots("Glacier", 6);
	}

	/// <summary>
	/// Writes the same integer to every key given, in order. An empty key list writes nothing, and
	/// a repeated key is simply written twice with the same value.
	/// </summary>
	private void setPrefs(int value, params string[] keys) {
		foreach (string key in keys) {
			PlayerPrefs.SetInt(key, value);
		}
	}

	/// <summary>
	/// Builds keys by concatenation, so realm "Clouds" with count 3 writes "Clouds1Time",
	/// "Clouds2Time" and "Clouds3Time", each as 1.1. A count below 1 writes nothing. The realm
	/// string is used as given, with no check that it is a known realm.
	/// </summary>
	private void setLevelTimes(string realmName, int count) {
		for (int i = 1; i <= count; i++) {
			PlayerPrefs.SetFloat(realmName + i + "Time", 1.1f);
		}
	}

	/// <summary>
	/// Same key pattern with the "Parrot" suffix and integer value 1: ("Forest", 2) writes
	/// "Forest1Parrot" and "Forest2Parrot".
	/// </summary>
	private void setLevelParrots(string realmName, int count) {
		for (int i = 1; i <= count; i++) {
			PlayerPrefs.SetInt(realmName + i + "Parrot", 1);
		}
	}
}
