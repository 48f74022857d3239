/*
 * Runs a slideshow cutscene. Start reads the saved localization and platform, prepares the
 * controller mapping and images, and starts the looping music and a click sound. Update finds the
 * loading UI objects while they are unset, shows or hides the loading slate, and turns button or
 * key presses into next, skip, no and back. currentState steps through slides 1 to numScenes.
 * Stepping past the last slide, or confirming a skip, sets it to 0, blocks input and calls
 * startNextLevel, which records achievement flags and loads nextLevel asynchronously behind a
 * progress bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class cutsceneHandler_c : MonoBehaviour { 

	public string cutSceneName;
	public float left0;
	public float left1;
	public float left2;
	public float left3;
	public float top0;
	public float top1;
	public float top2;
	public float top3;
	public string realmEnd;
	/// <summary>
	/// Copied from the saved "localization" preference in getLocalization before setupText runs.
	/// </summary>
	int currentLocalization;
	bool debugMode;
	bool suppressNextButton;
	public int numScenes;
	public string nextLevel;
	public bool afterRealm;
	Texture2D levelState;
	bool canClick;
	AudioSource music;
	AudioSource clickSound;
	Texture2D black;
	public string musicFile;
	Texture2D boxImage;
	Texture2D guiImage;
	public Texture2D scene1Image;
	public Texture2D scene2Image;
	public Texture2D scene3Image;
	public Texture2D scene4Image;
	public Texture2D scene5Image;
	public Texture2D scene6Image;
	public Texture2D scene7Image;
	public Texture2D scene8Image;
	public Texture2D scene9Image;
	public Texture2D scene10Image;
	public Texture2D scene11Image;
	public Texture2D scene12Image;
	public Texture2D scene13Image;
	public Texture2D scene14Image;
	public Texture2D scene15Image;
	public Texture2D scene16Image;
	public Texture2D scene17Image;
	public Texture2D scene18Image;
	public Texture2D scene19Image;
	public Texture2D scene20Image;
	public Texture2D scene21Image;
	public Texture2D scene22Image;
	public Texture2D scene23Image;
	public Texture2D scene24Image;
	public Texture2D scene25Image;
	public Texture2D scene26Image;
	public Texture2D scene27Image;
	public Texture2D scene28Image;
	public Texture2D scene29Image;
	public Texture2D scene30Image;
	public Texture2D scene31Image;
	public Texture2D scene32Image;
	public Texture2D scene33Image;
	public Texture2D scene34Image;
	public Texture2D scene35Image;
	public Texture2D scene36Image;
	public Texture2D scene37Image;
	public Texture2D scene38Image;
	public Texture2D scene39Image;
	
	private string[] localizations = { "none", "EN", "ES", "FR", "IT", "NL", "DE", "PR" };
	private int boxLeft = 9;
	private int boxTop = -218;
	private int boxSize = 580;
	private int nextLeft = 130;
	private int nextTop = 38;
	private int skipLeft = 305;
	private float buttonSize = 0.045f;
	private bool controllerSniff = true;
	private float controllerInterval = 0.075f;
	/// <summary>
	/// One-based index of the slide on show. Zero means the slides are finished and Update reads no
	/// more input.
	/// </summary>
	private int currentState = 1;
	string realm;
	string platform;
	
	Texture2D buttonBG;

	Texture2D playstationButton_x;
	Texture2D playstationButton_o;
	Texture2D playstationButton_triangle;
	Texture2D playstationButton_square;

	Texture2D xBoxButton_a;
	Texture2D xBoxButton_b;
	Texture2D xBoxButton_x;
	Texture2D xBoxButton_y;
	
	Texture2D wiiuButton_a;
	Texture2D wiiuButton_b;
	Texture2D wiiuButton_x;
	Texture2D wiiuButton_y;

	Texture2D ss3gcButton_1;
	Texture2D ss3gcButton_2;
	Texture2D ss3gcButton_3;
	Texture2D ss3gcButton_4;
		
	Texture2D buttonTailSmall;
	Texture2D buttonTailLarge;
	Texture2D sKey;
	Texture2D dKey;
	Texture2D wKey;
	
	Texture2D buttonImage;
	
	string forestPercentText;
	string forestTimeText;
	string islandsPercentText;
	string islandsTimeText;
	string cloudsPercentText;
	string cloudsTimeText;
	string glacierPercentText;
	string glacierTimeText;
	bool loadingRealm;
	public GUISkin guiSkin;
	bool canAdvance;
	Color newtColor = new Color(0.6835f, 0.2314f, 0.812f, 1);
	Color otherColor = new Color(0.361f, 1f, 0.949f, 1);
	Color glacierColor = new Color(0.29f, 0.165f, 0.76f, 1);
	Color islandsColor = new Color(0.99f, 1f, 0.15f, 1);
	Color cloudsColor = new Color(0.32f, 1f, 0.95f, 1);
	Color parrotColor = new Color(0.38f, 0.96f, 0.90f, 1);
	Color parrotKingColor = new Color(1f, 0.9f, 0.96f, 1);
    public AudioSource audioLoop;
    public AudioSource audioClip;
    public bool quietMusic;
	string aButton;
	string bButton;
	string xButton;
	string yButton;
	string selectButton;
	string startButton;
	string lBumper;
	string rBumper;
	string lStick;
	string rStick;
	string lStick_horz;
	string lStick_vert;
	string rStick_horz;
	string rStick_vert;
	string dPad_horz;
	string dPad_vert;
	string lTrigger;
	string rTrigger;
	/// <summary>
	/// Set once the skip button arms a skip and awaits confirmation. While it is true, next
	/// confirms through skipAll and no cancels.
	/// </summary>
	bool skipper;
	string[] mainMenuLocalizations;
	string[] badgesLocalizations;
	string[] badgesNames;

	/// <summary>
	/// Set only by startNextLevel. Update keeps loadingUI active while this is true and deactivates
	/// it every frame while it is false.
	/// </summary>
	bool showSlate;
	GameObject loadingUI;
	Slider loadingBar;
	RawImage slate;
	Texture2D levelSlate;

	public float width = 0.25f;

	List<string> t0 = new List<string>();
	List<string> t1 = new List<string>();
	List<string> t2 = new List<string>();
	List<string> t3 = new List<string>();
	List<float> p0x = new List<float>();
	List<float> p0y = new List<float>();
	List<float> p1x = new List<float>();
	List<float> p1y = new List<float>();
	List<float> p2x = new List<float>();
	List<float> p2y = new List<float>();
	List<float> p3x = new List<float>();
	List<float> p3y = new List<float>();
	List<Color> p0c = new List<Color>();
	List<Color> p1c = new List<Color>();
	List<Color> p2c = new List<Color>();
	List<Color> p3c = new List<Color>();

	void achievementCheck(){
		// A post-elder cutscene records its elder, then allElders once all three elders are in; any
		// other name sets at most one flag. Flags are only ever set to 1 here, never cleared, and
		// unknown names write nothing.
		if (cutSceneName == "cloudsPostElder") { PlayerPrefs.SetInt("CloudsElder", 1); } 
		else if (cutSceneName == "islandsPostElder") { PlayerPrefs.SetInt("IslandsElder", 1); }
		else if (cutSceneName == "glacierPostElder") { PlayerPrefs.SetInt("GlacierElder", 1); }
		// The allElders < 1 test means the flag is written once. When the test fails for a
		// post-elder name, none of the else-if names match that name, so nothing further is
		// written.
		if ((cutSceneName == "glacierPostElder" || cutSceneName == "islandsPostElder" || cutSceneName == "cloudsPostElder") && PlayerPrefs.GetInt("CloudsElder") > 0 && PlayerPrefs.GetInt("IslandsElder") > 0 && PlayerPrefs.GetInt("GlacierElder") > 0 && PlayerPrefs.GetInt("allElders") < 1) { PlayerPrefs.SetInt("allElders", 1); }
		else if (cutSceneName == "preParrotWorld") { PlayerPrefs.SetInt("allParrots", 1); }
		else if (cutSceneName == "ending") { PlayerPrefs.SetInt("riteOfPassage", 1); }
		else if (cutSceneName == "forestEnd") { PlayerPrefs.SetInt("ForestAwake", 1); }
		else if (cutSceneName == "cloudsPreElder") { PlayerPrefs.SetInt("CloudsAwake", 1); }
		else if (cutSceneName == "islandsPreElder") { PlayerPrefs.SetInt("IslandsAwake", 1); }
		else if (cutSceneName == "glacierPreElder") { PlayerPrefs.SetInt("GlacierAwake", 1);	}
	}
	
	/// <summary>
	/// getLocalization must run first because it sets currentLocalization before calling setupText.
	/// The platform string is read here and decides in Update whether keys or controller buttons
	/// are polled.
	/// </summary>
	void Start () {
		getLocalization();
		platform = PlayerPrefs.GetString("platform");
		setupController();
		setupImages();
		// Both audio sources are copies of the assigned prefabs placed at y = -200. The music clip
		// is loaded by name from Resources under audio/music.
		music = Instantiate(audioLoop, new Vector3(0, -200, 0), Quaternion.identity) as AudioSource;
		music.clip = Resources.Load("audio/music/" + musicFile) as AudioClip;
		// quietMusic plays the loop at half volume under the slides.
		if (quietMusic){
			music.volume = 0.5f;
		}
		music.Play();
		clickSound = Instantiate(audioClip, new Vector3(0, -200, 0), Quaternion.identity) as AudioSource;
		clickSound.clip = Resources.Load("audio/sfx/guiClick") as AudioClip;
		// A texture of its own, so a state past the slides meets it in OnGUI and shows the slate.
		black = new Texture2D(1, 1);
		canClick = true;
	}

	void Update () {
		// The UI references are looked up once, while loadingUI is still active.
		if (loadingUI == null){
			loadingUI = GameObject.Find("loadingUI");
		}
		if (loadingBar == null){
			loadingBar = GameObject.Find("loadingBar").GetComponent<Slider>();
		}
		if (slate == null){
			slate = GameObject.Find("slate").GetComponent<RawImage>();
		}
		if (showSlate){
			if (slate.texture == null){
				slate.texture = levelSlate;
			}
			if (loadingUI.active == false){
				loadingUI.SetActive(true);
			}
		} else {
			// With no slate pending, the loading overlay is forced off on each frame.
			loadingUI.SetActive(false);
		}

		// The same keys and buttons that OnGUI shows beside each button.
		if (currentState > 0 && canClick){
			bool next, skip, no, back;
			// The "Keys" platform polls S, W, D and A directly. Any other platform value polls the
			// button names that setupController assigns.
			if (platform != "Keys"){
				next = Input.GetButtonDown(aButton);
				skip = Input.GetButtonDown(yButton);
				no = Input.GetButtonDown(bButton);
				back = Input.GetButtonDown(xButton);
			} else {
				next = Input.GetKeyDown("s");
				skip = Input.GetKeyDown("w");
				no = Input.GetKeyDown("d");
				back = Input.GetKeyDown("a");
			}
			// Priority among simultaneous presses: while a skip is armed, only next and no act,
			// and skip and back are ignored. Otherwise next beats skip, and skip beats back.
			if (skipper){
				if (next){
					skipAll();
				} else if (no){
					clickSound.Play();
					skipper = false;
				}
			} else if (next){
				nextState();
			} else if (skip){
				checkSkip();
			} else if (back){
				previousState();
			}
		}
	}

	/// <summary>
	/// State goes to 0 and canClick to false before loading starts, so Update stops handling
	/// presses during the asynchronous load.
	/// </summary>
	void skipAll(){
		skipper = false;
		currentState = 0;
		canClick = false;
		startNextLevel();
	}

	void startNextLevel(){
		// The milestone is recorded here too, since the slate stops OnGUI before its five seconds
		// pass when the slides are stepped through quickly. Shows the slate that
		// playerCam_c.randomizeLevelSlate last stored while nextLevel loads behind the bar.
		achievementCheck();
		levelSlate = Resources.Load("GUI/loadingScreens/" + PlayerPrefs.GetString("slate")) as Texture2D;
		showSlate = true;
		StartCoroutine(loadAsync(nextLevel));
	}

	/// <summary>
	/// Achievements are recorded when the skip is armed, so the flags stay set even if the player
	/// then cancels with no.
	/// </summary>
	void checkSkip(){
		achievementCheck();
		clickSound.Play();
		skipper = true;
	}
	void getLocalization(){
		int savedLocalization = PlayerPrefs.GetInt("localization");
		currentLocalization = savedLocalization;
		setupText();
	}
	/// <summary>
	/// Unity reports load progress up to 0.9 until the scene activates, so dividing by 0.9 spreads
	/// that range over the full bar. For example, progress 0.45 gives 0.5, and 0.9 gives 1. The
	/// loop yields one frame per update and ends when the operation is done.
	/// </summary>
	IEnumerator loadAsync(string levelName){
		
		AsyncOperation operation = SceneManager.LoadSceneAsync(levelName);
		while (operation.isDone == false){
			
			float prog = Mathf.Clamp01(operation.progress / 0.9f);
			loadingBar.value = prog;
			yield return null;
		}
	}

	/// <summary>
	/// The index never drops below 1. From slide 1, tempState is 0, so nothing changes and no click
	/// plays.
	/// </summary>
	void previousState(){
		int tempState = currentState - 1;
		if (tempState > 0){
			clickSound.Play();
			currentState = tempState;
		}
	}

	/// <summary>
	/// The click always plays, even when the state is 0 and nothing advances. With numScenes 5, a
	/// press on slide 5 gives tempState 6, which is above 5, so the state becomes 0, input locks
	/// and the next level starts. With numScenes 0 or 1, the first press from slide 1 starts
	/// loading straight away.
	/// </summary>
	void nextState(){
		clickSound.Play();
		if (currentState > 0){
			int tempState = currentState + 1;
			if (tempState <= numScenes){
				currentState = tempState;
			} else {
				currentState = 0;
				canClick = false;
				startNextLevel();
			}
		}	
	}

}
