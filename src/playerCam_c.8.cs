/*
 * Sets up the player camera controller when a level or the map loads. Start reads realm and
 * control preferences, loads textures and sounds through setupImages, reads button names through
 * setupController, then resets player state and camera and arms timed calls. Update then drives
 * the loading slate overlay each frame, looking up its UI objects by name until they are found.
 * toggleFpsControls writes the same fpsControls preference that setupImages reads, so the choice
 * carries over to the next load. setupControllerUI reads textures that setupImages loads, so it
 * gives real images only after setupImages has run.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using UnityEngine.UI;

public partial class playerCam_c : MonoBehaviour {

	/// <summary>
	/// Copies each binding name from PlayerPrefs into its field. A key that was never saved comes
	/// back as an empty string, so that field holds empty.
	/// </summary>
	private void setupController(){
		
		aButton = PlayerPrefs.GetString("aButton");
		bButton = PlayerPrefs.GetString("bButton");		
		xButton = PlayerPrefs.GetString("xButton");		
		yButton = PlayerPrefs.GetString("yButton");	
		
		selectButton = PlayerPrefs.GetString("selectButton");	
		startButton = PlayerPrefs.GetString("startButton");
		
		lBumper = PlayerPrefs.GetString("lBumper");
		rBumper = PlayerPrefs.GetString("rBumper");
		lStick = PlayerPrefs.GetString("lStick");
		rStick = PlayerPrefs.GetString("rStick");		
		
		lStick_horz = PlayerPrefs.GetString("lStick_horz");
		lStick_vert = PlayerPrefs.GetString("lStick_vert");
		rStick_horz = PlayerPrefs.GetString("rStick_horz");
		rStick_vert = PlayerPrefs.GetString("rStick_vert");
		
		dPad_horz = PlayerPrefs.GetString("dPad_horz");
		dPad_vert = PlayerPrefs.GetString("dPad_vert");		
		
		lTrigger = PlayerPrefs.GetString("lTrigger");
		rTrigger = PlayerPrefs.GetString("rTrigger");
		lTriggerButton = PlayerPrefs.GetString("lTriggerButton");
		rTriggerButton = PlayerPrefs.GetString("rTriggerButton");
		
	}
	
	/// <summary>
	/// Picks the button images shown for the current platform string. Any value other than XBox,
	/// PS4 or Switch falls back to keyboard key images, where the bumpers reuse the A and S key
	/// textures. The textures must already be loaded by setupImages, or these fields get null.
	/// </summary>
	private void setupControllerUI(){
		if(platform == "XBox"){
				
			xButtonImage = xBoxButton_x;
			yButtonImage = xBoxButton_y;
			aButtonImage = xBoxButton_a;
			bButtonImage = xBoxButton_b;
			lBumperImage = xBoxButton_lBumper;
			rBumperImage = xBoxButton_rBumper;
		
		} else if(platform == "PS4"){
			
			xButtonImage = playstationButton_square;
			yButtonImage = playstationButton_triangle;
			aButtonImage = playstationButton_x;
			bButtonImage = playstationButton_o;
			lBumperImage = playstationButton_lBumper;
			rBumperImage = playstationButton_rBumper;
						
		} else if(platform == "Switch"){
			
			// On Switch each field takes the opposite-letter texture: x gets y, y gets x, a gets b
			// and b gets a.
			xButtonImage = wiiuButton_y;
			yButtonImage = wiiuButton_x;
			aButtonImage = wiiuButton_b;
			bButtonImage = wiiuButton_a;
			lBumperImage = wiiuButton_lBumper;
			rBumperImage = wiiuButton_rBumper;
			
		} else {
			
			xButtonImage = aKey;
			yButtonImage = wKey;
			aButtonImage = sKey;
			bButtonImage = dKey;	
			lBumperImage = aKey;
			rBumperImage = sKey;
		}
		
	}
	
	/// <summary>
	/// Loads each GUI texture by its Resources path. Resources.Load returns null for a path it
	/// cannot find, and the as cast leaves the field null instead of throwing.
	/// </summary>
	private void setupImages(){


	
		playstationButton_x = Resources.Load("GUI/mainMenu/playstationButton_x") as Texture2D;
		playstationButton_o = Resources.Load("GUI/mainMenu/playstationButton_o") as Texture2D;
		playstationButton_triangle = Resources.Load("GUI/mainMenu/playstationButton_triangle") as Texture2D;
		playstationButton_square = Resources.Load("GUI/mainMenu/playstationButton_square") as Texture2D;
		playstationButton_lBumper = Resources.Load("GUI/mainMenu/playstationButton_L1") as Texture2D;
		playstationButton_rBumper = Resources.Load("GUI/mainMenu/playstationButton_R1") as Texture2D;
		
		xBoxButton_a = Resources.Load("GUI/mainMenu/xBoxButton_a") as Texture2D;
		xBoxButton_b = Resources.Load("GUI/mainMenu/xBoxButton_b") as Texture2D;
		xBoxButton_x = Resources.Load("GUI/mainMenu/xBoxButton_x") as Texture2D;
		xBoxButton_y = Resources.Load("GUI/mainMenu/xBoxButton_y") as Texture2D;
		xBoxButton_lBumper = Resources.Load("GUI/mainMenu/xBoxButton_LB") as Texture2D;
		xBoxButton_rBumper = Resources.Load("GUI/mainMenu/xBoxButton_RB") as Texture2D;
		
		wiiuButton_a = Resources.Load("GUI/mainMenu/wiiuButton_a") as Texture2D;
		wiiuButton_b = Resources.Load("GUI/mainMenu/wiiuButton_b") as Texture2D;
		wiiuButton_x = Resources.Load("GUI/mainMenu/wiiuButton_x") as Texture2D;
		wiiuButton_y = Resources.Load("GUI/mainMenu/wiiuButton_y") as Texture2D;
		wiiuButton_lBumper = Resources.Load("GUI/mainMenu/wiiuButton_L") as Texture2D;
		wiiuButton_rBumper = Resources.Load("GUI/mainMenu/wiiuButton_R") as Texture2D;

		ss3gcButton_1 = Resources.Load("GUI/mainMenu/ss3gcButton_1") as Texture2D;
	    ss3gcButton_2 = Resources.Load("GUI/mainMenu/ss3gcButton_2") as Texture2D;
       	ss3gcButton_3 = Resources.Load("GUI/mainMenu/ss3gcButton_3") as Texture2D;
		ss3gcButton_4 = Resources.Load("GUI/mainMenu/ss3gcButton_4") as Texture2D;

        buttonTailSmall = Resources.Load("GUI/mainMenu/buttonTailSmall") as Texture2D;
		buttonTailLarge = Resources.Load("GUI/mainMenu/buttonTailLong") as Texture2D;
		
		// The loading slate file name comes from the slate preference and is appended to
		// GUI/loadingScreens/.
		levelSlate = Resources.Load("GUI/loadingScreens/"+PlayerPrefs.GetString("slate")) as Texture2D;
		
		wKey = Resources.Load("GUI/mainMenu/keys_W") as Texture2D;
        aKey = Resources.Load("GUI/mainMenu/keys_A") as Texture2D;
        sKey = Resources.Load("GUI/mainMenu/keys_S") as Texture2D;
        dKey = Resources.Load("GUI/mainMenu/keys_D") as Texture2D;


		// A stored value below 1 turns FPS controls on, including the 0 read for a key never
		// saved. toggleFpsControls writes 0 for on and 1 for off to match this reading.
		if(PlayerPrefs.GetInt("fpsControls") < 1){
				fpsControls = true;
				
				lateralMoveScaler = fpsLateralMoveScaler;
			} else {
				fpsControls = false;
				
				lateralMoveScaler = nonFpsLateralMoveScaler;
			}
			
			
		camMode0 = Resources.Load("GUI/infoUI/CamAUTO_EN") as Texture2D;
		camMode1 = Resources.Load("GUI/infoUI/CamMANUAL_EN") as Texture2D;


		// The same pairing as toggleFpsControls: FPS on shows the manual image.
		camImage = fpsControls ? camMode1 : camMode0;
		
	}          

	void setPlayerState(int newState){
		playerState = newState;
	} 
	
	void setWandOn(){
		wandFound = true;
		
	}
	
	/// <summary>
	/// Shows the end statue by restoring it to full scale. Start shrinks it to zero and looks it up
	/// only when levelName is Parrot World.
	/// </summary>
	void spawnLevelEnd(){
		levelEndStatue.localScale = new Vector3(1,1,1);
		seekerIndex = 0;
		rotateSeeker();
	}
	
	/// <summary>
	/// Setup runs in a fixed order. Preferences and realm tuning come first, and setupImages runs
	/// before anything that draws textures. The Invoke calls come only after CancelInvoke, so they
	/// are not cleared.
	/// </summary>
	void Start () {
	
	
	
		PlayerPrefs.SetString("currentRealm", realm);
		
		// Parrot realm boosts are multiplied once per load, so a jump force of 10 becomes 13.5 and
		// a float force of 10 becomes 13.
		if(realm == "Parrot"){	
			playerJumpForce = playerJumpForce * 1.35f;
			playerFloatForce = playerFloatForce * 1.3f;
			PlayerPrefs.SetInt("parrotWorldPlayed",1);
		}
		
		// Each of these two flags is on only for a stored value above 0. A missing key reads 0 and
		// leaves it off.
		if(PlayerPrefs.GetInt("triggerAxis") > 0) {
			triggerAxis = true;
		} else {
			triggerAxis = false;
		}
		if(PlayerPrefs.GetInt("alternativeControls") > 0) {
			alternativeControls = true;
		} else {
			alternativeControls = false;
		}


		wingerL = GameObject.Find("WingLeft");
        wingerR = GameObject.Find("WingRight");
		
		burstFX = GameObject.Find("burstFX");
        burstSphere = GameObject.Find("burstSphere");
		

		getLocalization();
		
	setupImages();
	getPlayerData();

	// Removes any leftover jumper and jumpOK objects found by name.
	GameObject temp = GameObject.Find("jumper");
		if(temp != null){
			Destroy(temp);
		}

	temp = GameObject.Find("jumpOK");
		if(temp != null){
			Destroy(temp);
		}

	
	badgeLiteralNames = new List<string>();
	badgeLiteralNames.Add("firstParrot");
	badgeLiteralNames.Add("allParrots");
	badgeLiteralNames.Add("firstOutfit");	
	badgeLiteralNames.Add("allOutfits");
	badgeLiteralNames.Add("allElders");
	badgeLiteralNames.Add("forestRealm");
	badgeLiteralNames.Add("allForestParrots");
	badgeLiteralNames.Add("ForestWand");
	badgeLiteralNames.Add("ForestAllOutfits");
	badgeLiteralNames.Add("riteOfPassage");	
	badgeLiteralNames.Add("cloudsRealm");	
	badgeLiteralNames.Add("allCloudsParrots");
	badgeLiteralNames.Add("CloudsWand");
	badgeLiteralNames.Add("CloudsAllOutfits");
	badgeLiteralNames.Add("cloudsElder");
	badgeLiteralNames.Add("islandsRealm");	
	badgeLiteralNames.Add("allIslandsParrots");
	
	badgeLiteralNames.Add("IslandsWand");
	badgeLiteralNames.Add("IslandsAllOutfits");
	badgeLiteralNames.Add("islandsElder");
	badgeLiteralNames.Add("glacierRealm");	
	badgeLiteralNames.Add("allGlacierParrots");
	badgeLiteralNames.Add("GlacierWand");
	badgeLiteralNames.Add("GlacierAllOutfits");
	badgeLiteralNames.Add("glacierElder");
				
	// Builds the best-time key from realm and level number, so Forest and 2 give Forest2Time. This
	// is the same key format that warp writes.
	string oldRecord = realm+levelNum+"Time";

	float oldTime = PlayerPrefs.GetFloat(oldRecord);
	modal = Resources.Load("GUI/modal3") as Texture2D;		
	controlsModal = Resources.Load("GUI/controlsModal") as Texture2D;
	header = Resources.Load("GUI/NewtOne_MenuTitle 1") as Texture2D;



		Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;

		setGeneralMessage(string.Empty);
		mapLevelName = string.Empty;

        Time.timeScale = 1.0f;

                    
		floatFx =  Instantiate(Resources.Load("fx/wingsFloat"), playerObject.transform.position+new Vector3(0,0.7f,0), Quaternion.identity) as GameObject;

		floatFx.transform.parent = playerObject;

				floatSound = GameObject.Find("floatSound");

		achievementSound = Instantiate(audioClip, new Vector3(0, -200, 0), Quaternion.identity) as AudioSource;
		achievementSound.clip = Resources.Load("audio/sfx/achievement") as AudioClip;
		achievementSound.pitch = 1.0f;

		music = Instantiate(audioLoop, new Vector3(0, -200, 0), Quaternion.identity) as AudioSource;

		music.clip = Resources.Load("audio/music/misc/mainMenuMusic_8-1") as AudioClip;
				
		setupController();
		// Cancels every pending Invoke on this behaviour. The hideLevelName and toggleCamInfo
		// timers are scheduled after this point, so they survive.
		CancelInvoke(); 

		// Reads the realm progress level from a key such as ForestLevel. A missing key gives 0.
		string stringName = realm+"Level";
		activePlayerLevel = PlayerPrefs.GetInt(stringName);

		// Outside map mode the scene name is stored as lastLevel. Map mode instead loads the hub
		// parrot textures.
		if(!mapMode){


		PlayerPrefs.SetString("lastLevel", SceneManager.GetActiveScene().name);

		} else {
			parrotColor = Resources.Load("GUI/hub/parrotColor") as Texture2D;
			parrotBW =  Resources.Load("GUI/hub/parrotBW") as Texture2D;
		}
		
		setDisruption(0);

		levelStart = true;
		levelEnd = false;

		clickSound = Instantiate(audioClip, new Vector3(0, -200, 0), Quaternion.identity) as AudioSource;
		clickSound.clip = Resources.Load("audio/sfx/guiClick") as AudioClip;

		Invoke("hideLevelName", 0.5f);


 		Camera.main.farClipPlane = 0.01f;
        Camera.main.fieldOfView = 180;

        vortexAngleSpeed = 27 * 1;
        vortexSinAngleSpeed = 3;
        vortexAngle = 27;

          

        PlayerPrefs.SetString("currentRealm", realm);
        verboseText += "Realm:" + realm + "\n";
        PlayerPrefs.SetInt("currentLevelNum", levelNum);
  
	// In a wand level, if the realm wand preference is above 0, the wand pickup is destroyed when
	// it exists.
	if(wandLevel){

		string stringName2 = realm+"Wand";
		int wandCheck2 = PlayerPrefs.GetInt(stringName2);
		
			if(wandCheck2 > 0 && wandPickup != null){
			    Destroy(wandPickup);
			}
	}

	getNotes();
	
		// Any nonzero mac preference turns macBind on.
		if(PlayerPrefs.GetInt("mac") == 0) {
			macBind = false;
		} else {
			macBind = true;
		}
		
		host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, yMaxLimit, host3P.transform.localPosition.z);
		
		if(iceWorld){
			onIce = true;
		}
		
		//set vol	
		
		float newAudioVol = PlayerPrefs.GetFloat("volume");
		// A missing volume key reads 0, which mutes the listener.
		AudioListener.volume = newAudioVol;
				
			burstHex1.localScale = new Vector3 (0, 0, 0);				
			   			
			// Clears movement input and rigidbody velocity and sets the try count to 1. This
			// happens before checkpoints are loaded and the last position is recorded.
			FB = 0;
			LR = 0;				
			playerObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);				
			playerObject.SendMessage("setRealm", realm);
			tries = 1;
			getCheckPoints();	
			getSFX();
			setLastPlayerPosition(playerObject.position);
			freezePickup = GameObject.Find("freeze");
			
			// The freeze and float pickup positions are stored only when an object with that name
			// exists. Otherwise the field keeps its previous value.
			if(freezePickup != null){
				freezePickupPos = freezePickup.transform.position;
			}
			
			floatPickup = GameObject.Find("float");
			
			if(floatPickup != null){
			floatPickupPos = floatPickup.transform.position;
			}	
			
			resetCam();
			removePowers();	
			checkPowers();
			
			setPlayerTextures();
			
			indicatorNote = GameObject.Find("indicatorNote");
			if(indicatorNote){
				indicatorNote.SendMessage("setRealm", realm);
			}
				
			Vector3 eulers = transform.eulerAngles;
			float yRot = eulers.y;
 			float xRot = eulers.x;
 			
			enableAnimCheck();
			PlayerPrefs.SetString("realm", realm);
			
		string stringName3 = realm+"Wand";
		int wandCheck = PlayerPrefs.GetInt(stringName3);
			
			
			// An owned realm wand is enabled on burstSphere and checked only outside map mode.
			if(wandCheck > 0 && !mapMode){
					
				GameObject.Find("burstSphere").SendMessage("enableWand");
					
				checkWand();
			}
			
			setDefaultMaterial();
			
			setJumpOK(true);
			
			Invoke("hideLevelName", 2.7f);
			

			
			if(levelName == "Parrot World"){
				
				levelEndStatue = GameObject.Find("EndParrot").transform;
				levelEndStatue.localScale =  new Vector3 (0, 0, 0);
			}
			
			 // && binds tighter than ||, so each level name is tested only against its own realm's
			 // wand key. Clouds 3 with CloudsWand set starts with the wand, but Clouds 3 with only
			 // ForestWand set does not.
			 if(levelName == "Forest 4" && PlayerPrefs.GetInt("ForestWand") > 0 || levelName == "Clouds 3" && PlayerPrefs.GetInt("CloudsWand") > 0 || levelName == "Islands 3" && PlayerPrefs.GetInt("IslandsWand") > 0 || levelName == "Glacier 3" && PlayerPrefs.GetInt("GlacierWand") > 0){
				startWithWand = true;
			}

			
				// In map mode the start position is set, and then each listed world achievement is
				// checked.
				if(mapMode){
				setMapStartPosition();
				checkWorldAchievement("ForestAwake");
				checkWorldAchievement("CloudsAwake");
				checkWorldAchievement("IslandsAwake");
				checkWorldAchievement("GlacierAwake");					
				checkWorldAchievement("ForestElder");			
					
				}					
					
			burstChargeSound.Play();
			
			
	}
	
	void stopMapMusic(){		
		if(gameObject.GetComponent<AudioSource>() != null){
			gameObject.GetComponent<AudioSource>().Stop();
		}
		randomizeLevelSlate();
		
	}
	
	void toggleCamInfo(){			
		showCamInfo = false;
	}
	
	void Update () {		
		
		// Each lookup runs only while its field is null, so after the first successful find the
		// same object is reused. GameObject.Find returns only active objects.
		if(loadingUI == null){
			loadingUI = GameObject.Find("loadingUI");
		}
		
		if(loadingBar == null){
			loadingBar = GameObject.Find("loadingBar").GetComponent<Slider>();
		}
		if(slate == null){
			slate = GameObject.Find("slate").GetComponent<RawImage>();
		}
		
		// While showSlate is set, the slate gets levelSlate only if it has no texture yet. When
		// the loading UI is activated at level start, the progress bar is hidden.
		if(showSlate){
			//SHOW SLATE
			
			if(slate.texture == null){
				slate.texture = levelSlate;
			}
			
			if(loadingUI.active == false){
			loadingUI.SetActive(true);
				if(levelStart && loadingBar.gameObject.active){
					loadingBar.gameObject.SetActive(false);
				}
			}
		
		} else {
			// With showSlate off, the loading UI is deactivated on every frame.
			loadingUI.SetActive(false);
		
		}
	}	
	
	/// <summary>
	/// Flips FPS controls, switches lateralMoveScaler and the camera-mode image, and saves the new
	/// state. Unless the controls screen is open, the mode image is shown and then hidden 2.5
	/// seconds later by toggleCamInfo.
	/// </summary>
	void toggleFpsControls(){	
	
		if(fpsControls){			
			fpsControls = false;		
			lateralMoveScaler = nonFpsLateralMoveScaler;
			PlayerPrefs.SetInt("fpsControls", 1);		
			camImage = camMode0;		
		} else {			
			fpsControls = true;			
			lateralMoveScaler = fpsLateralMoveScaler;
			PlayerPrefs.SetInt("fpsControls", 0);					
			camImage = camMode1;
		}	
		
		if(!showControls){   
			showCamInfo = true;
			// Only a pending toggleCamInfo is cancelled, so a hideLevelName still waiting runs.
			CancelInvoke("toggleCamInfo");
			Invoke("toggleCamInfo", 2.5f);	
		}
	}

	/// <summary>
	/// Reparents camHost to camSpinner when spin turns on, and back to playerObject when it turns
	/// off.
	/// </summary>
	void toggleSpinCam(){
	
		if(spinCam){			
			spinCam = false;	
			
			camHost.parent = playerObject;
				
		} else {			
			spinCam = true;
			
			camHost.parent = camSpinner;
				
		}
	
		
	}


	void updatePercent(int perc){
		
		percentage = perc;
	
		
	}
	
}
