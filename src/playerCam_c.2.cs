/*
 * Player-side game logic for collecting notes, outfit levels, world achievements, powers, the
 * burst attack, death and respawn, animation and scene choice, with progress kept in PlayerPrefs.
 * Collected notes advance a per-realm outfit level every 50, and the collection, pickup and wand
 * paths all end in checkWorldAchievement, which saves each achievement once and queues the next
 * achievement display. Powers read from PlayerPrefs by checkPowers decide whether wings, the
 * drum-centre effect or the world pickups exist, so pickups and respawn both call it to bring the
 * scene in line with saved state. Burst is charged frame by frame in burstCharge and released in
 * burstNow, which share burstPower and reset it. Death is split into die and a dieSpawn delayed by
 * 0.3 s, guarded by resetting so overlapping deaths run once.
 */
using UnityEngine;

public partial class playerCam_c : MonoBehaviour 
{
    /// <summary>
    /// Writes 1.5 to all 24 level time keys, four realms with six levels each; 1.5 is above the 0.1
    /// that the ForestAwake check requires.
    /// </summary>
    private void allTimes(){
    	PlayerPrefs.SetFloat("Forest1Time",1.5f);
    	PlayerPrefs.SetFloat("Forest2Time",1.5f);
    	PlayerPrefs.SetFloat("Forest3Time",1.5f);
    	PlayerPrefs.SetFloat("Forest4Time",1.5f);
    	PlayerPrefs.SetFloat("Forest5Time",1.5f);
    	PlayerPrefs.SetFloat("Forest6Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds1Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds2Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds3Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds4Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds5Time",1.5f);
    	PlayerPrefs.SetFloat("Clouds6Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier1Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier2Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier3Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier4Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier5Time",1.5f);
    	PlayerPrefs.SetFloat("Glacier6Time",1.5f);
    	PlayerPrefs.SetFloat("Islands1Time",1.5f);
    	PlayerPrefs.SetFloat("Islands2Time",1.5f);
    	PlayerPrefs.SetFloat("Islands3Time",1.5f);
    	PlayerPrefs.SetFloat("Islands4Time",1.5f);
    	PlayerPrefs.SetFloat("Islands5Time",1.5f);
    	PlayerPrefs.SetFloat("Islands6Time",1.5f);
    }
    
    private void setElder(string name,int value){
    	PlayerPrefs.SetInt(name,value);
    }
    
    
    /// <summary>
    /// Skips the animState guard and leaves animState unchanged.
    /// </summary>
    private void animateIdle(){
        playerMesh.GetComponent<Animation>().CrossFade ("idle", 0.35f);
    }
    
    /// <summary>
    /// Crossfades only when the request differs from animState, so calling it every frame keeps a
    /// blend from restarting; jump and burst blend faster at 0.25 s. A number that matches no
    /// constant is still stored in animState.
    /// </summary>
    private void animateMe(int animNum){
    	if(animState!=animNum){

	    	if(animNum == IDLE){
	    		playerMesh.GetComponent<Animation>().CrossFade ("idle", 0.35f);
	    	}
	    	else if(animNum == WALK){
	    		playerMesh.GetComponent<Animation>().CrossFade ("walk", 0.35f);
	    	}
	    	else if(animNum == BACK){
	    		playerMesh.GetComponent<Animation>().CrossFade ("back", 0.35f);
	    	}
	    	else if(animNum == LEFT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("left", 0.35f);
	    	}
	    	else if(animNum == RIGHT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("right", 0.35f);
	    	}
	    	else if(animNum == FORWARDLEFT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("forwardLeft", 0.35f);
	    	}
	    	else if(animNum == FORWARDRIGHT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("forwardRight", 0.35f);
	    	}
	    	else if(animNum == BACKLEFT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("backLeft", 0.35f);
	    	}
	    	else if(animNum == BACKRIGHT){
	    		playerMesh.GetComponent<Animation>().CrossFade ("backRight", 0.35f);
	    	}
	    	else if(animNum == JUMP){
	    		playerMesh.GetComponent<Animation>().CrossFade ("jump", 0.25f);
	    	}
	    	else if(animNum == BURST){
	    		playerMesh.GetComponent<Animation>().CrossFade ("burst", 0.25f);
	    	}
	    	animState = animNum;
    	}
    }
    
    private void animationSpeed(){
    	
    	 // Sets every clip on the player mesh to play at 1.25 times normal speed.
    	 foreach (AnimationState state in playerMesh.GetComponent<Animation>()) {
            state.speed = 1.25f;
        }
    	
    	
    }

	private void breadcrumb(int dbVal){

		totalNotes+=dbVal;
		PlayerPrefs.SetInt("notes",totalNotes);
		levelDb += dbVal;
		// At 50 or more notes the realm's outfit level advances and 50 notes are spent.
		if( totalNotes >= 50){
			newLifeSound.pitch = Random.Range(0.9f,1.1f);
			newLifeSound.Play();
			checkWorldAchievement("firstOutfit");
			string levelVar = realm + "Level";
			int level = PlayerPrefs.GetInt(levelVar);
			level++;
			// Trace: a stored level of 4 becomes 5, so the AllOutfits achievement for this realm
			// is checked and 5 is saved by the later SetInt; a stored 5 becomes 6, which wraps to
			// 0 and is saved as 0.
			if(level>=5){
				levelVar = realm + "AllOutfits";
				checkWorldAchievement(levelVar);
				levelVar = realm + "Level";
				PlayerPrefs.SetInt(levelVar,0);
				if(level>5){
					level=0;
				}
			}
			PlayerPrefs.SetInt(levelVar,level);
			activePlayerLevel = level;
			verboseText += realm + " level: " + level + "\n";
			totalNotes -= 50;
			setPlayerTextures();
			
			GameObject newCharFx = Instantiate(Resources.Load("fx/newOutfitFX"),new Vector3(playerObject.position.x, playerObject.position.y+1.05f, playerObject.position.z), Quaternion.identity) as GameObject;
		}
		// The coin pitch rises with the notes held; for example 25 notes gives 1 + 25/50 = 1.5.
		float pitchIncrement = 1f + (totalNotes/50f);
		coinSound.pitch = pitchIncrement;
		coinSound.Play();
			
		indicatorNote.SendMessage("showNow",totalNotes);
	}
	
	private void bounce(float bounceForce){
	
		// Replaces only the vertical velocity and keeps the horizontal motion.
		playerObject.GetComponent<Rigidbody>().velocity = new Vector3(playerObject.GetComponent<Rigidbody>().velocity.x , bounceForce , playerObject.GetComponent<Rigidbody>().velocity.z);
	
	}
	
	private void burstCharge(){
		
		// Charging needs both the burst power and a nonzero wakeDeactivated value; otherwise
		// charge, sound and hex are reset to zero.
		if(canBurst && PlayerPrefs.GetInt("wakeDeactivated") != 0){
			// The hex is scaled by the power from before this frame's increase.
			burstHex1.localScale = new Vector3 (burstPower*1.45f, burstPower*1.45f, burstPower*1.45f);
			burstPower += burstChargeRate * Time.deltaTime;
			
			if(burstPower>burstMax){
				burstPower = burstMax;
			}
			
			// Charge volume goes from 0.05 when empty to 0.15 at burstMax.
			burstChargeSound.volume = 0.05f+0.1f*((float)burstPower / (float)burstMax);
			newDrumCenter.SendMessage("setBurstPower",((float)burstPower / (float)burstMax));
			
		}
		else{
			burstPower = 0;
			burstChargeSound.volume = 0;
			burstHex1.localScale = new Vector3 (0f,0f,0f);
		}
		
		// The hex texture scrolls faster the more power is held, at burstPower/3 units per second.
		burstSphereYOffset -=  burstPower *Time.deltaTime/3;
		
		burstHex1.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,burstSphereYOffset);
		burstHex1.transform.localEulerAngles = new Vector3(burstHex1.transform.localEulerAngles.x,burstHex1.transform.localEulerAngles.y,Mathf.Sin(burstSphereYOffset)*81*Time.deltaTime);
		
	}

	
	private void burstNow(){
		
		burstHex1.localScale = new Vector3 (0f,0f,0f);
		
		float burstPitch = 0f;  
		// Only a charge of at least burstMin fires; a weaker release leaves burstPitch at 0, so
		// the burst sound plays at pitch 0.5 and volume 0.
		if(canBurst && burstPower >= burstMin){
			// Example: a burstPower of 5 gives a vortex speed of 9 - 2 = 7, a sway of 5.5 and a
			// forward distance of 6.25.
			vortexAngleSpeed = 9f-(burstPower/2.5f);
			vortexSinAngleSpeed =  burstPower*1.1f;  // movement sway move
			vortexAngle = burstPower*1.25f;  // location distance forward
			
		burstPitch = (float)(burstPower/burstMax);
			
			burstSphere.SendMessage("activateMe",burstPower);
			burstSound.Play();
			if(sunShaftsComponent.enabled){
				sunShaftsComponent.SendMessage("setIntensity", 0f);
			}
		}
		// burst charge ends, set back to zero regardless.
		newDrumCenter.SendMessage("setBurstPower", 0f);
		// Pitch runs from 0.5 to 1 and volume up to 1/3 as the charge nears burstMax.
		burstSound.pitch = 0.5f + burstPitch/2;

		burstSound.volume = burstPitch/3f;
		burstChargeSound.volume = 0f;

		// now play FX INCREMENTS
		Vector3 fxLoc = new Vector3(playerObject.transform.position.x,(playerObject.transform.position.y + 0.65f),playerObject.transform.position.z);
		// Effect tiers by power: 2.5 to 4 minimum, 4 to 6 low, 6 to 7.5 medium, 7.5 and up
		// maximum; below 2.5 no effect spawns.
		if(burstPower >= 2.5 && burstPower <4){
			Instantiate (Resources.Load ("fx/burstFxMin"),fxLoc,Quaternion.identity);
		}
		else if(burstPower >= 4 && burstPower <6){
			Instantiate (Resources.Load ("fx/burstFxLow"),fxLoc,Quaternion.identity);
		}
		else if(burstPower >= 6 && burstPower <7.5){
			Instantiate (Resources.Load ("fx/burstFxMed"),fxLoc,Quaternion.identity);
		}
		else if(burstPower >= 7.5){
		
			Instantiate (Resources.Load ("fx/burstFxMax"),fxLoc,Quaternion.identity);
		}
				
		burstSound.Play();
		// Cleared only after the effect tier has been chosen from it.
		burstPower = 0f;
		
	}
	
	private void burstEnable(){
		burstOK = true;
	}
	
	private void checkAnimState(){
		// FB 0/1/2 means none, forward or back, and LR 0/1/2 means none, right or left; standing
		// still switches spinCam on and any movement switches it off. Pairs outside these values
		// change nothing.
		if(FB == 0 && LR == 0){
			animateMe(IDLE);
			if(!spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 1 && LR == 0){
			animateMe(WALK);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 2 && LR == 0){
			animateMe(BACK);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 0 && LR == 2){
			animateMe(LEFT);
			if(spinCam){
				toggleSpinCam();
			}

		}
		else if(FB == 0 && LR == 1){
			animateMe(RIGHT);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 1 && LR == 2){
			animateMe(FORWARDLEFT);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 1 && LR == 1){
			animateMe(FORWARDRIGHT);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 2 && LR == 2){
			animateMe(BACKLEFT);
			if(spinCam){
				toggleSpinCam();
			}
		}
		else if(FB == 2 && LR == 1){
			animateMe(BACKRIGHT);
			if(spinCam){
				toggleSpinCam();
			}
		}
	}
	
	private void checkCheatText(){
	// Each check appends the buffer to verboseText.
	verboseText += "cheatText: " + cheatText;
	
	//CHEATS
		if(cheatText=="abaaxaxx"){ // all Powers
			activateCheat("all powers");
			cheatText = string.Empty;
		}
		if(cheatText=="axaababb"){ // no Powers
			activateCheat("no powers");
			cheatText = string.Empty;
		}
		if(cheatText=="abbabba"){ // wings
			activateCheat("wings");
			cheatText = string.Empty;
		}
		if(cheatText=="axxaxxa"){ // burst
			activateCheat("burst");
			cheatText = string.Empty;
		}
		if(cheatText=="xaabaax"){ // wand on
			activateCheat("wand on");
			cheatText = string.Empty;
		}
		if(cheatText=="baaxaab"){ // wand off
			activateCheat("wand off");
			cheatText = string.Empty;
		}
				
	}
	
	
	private void checkParrots(){
		// With every realm's parrots found, the first time sets allParrots and loads
		// preParrotWorld unless parrotWorldPlayed is set; every other case loads the map.
		if(PlayerPrefs.GetInt("allForestParrots") > 0 && PlayerPrefs.GetInt("allCloudsParrots") > 0 && PlayerPrefs.GetInt("allIslandsParrots") > 0 && PlayerPrefs.GetInt("allGlacierParrots") > 0){
			if(PlayerPrefs.GetInt("allParrots") < 1){
				PlayerPrefs.SetInt("allParrots",1);
				if(PlayerPrefs.GetInt("parrotWorldPlayed")>0){
					loadLevelAsync("map");
					
				}
				else{
					loadLevelAsync("preParrotWorld");
				}
			}
			else{
				loadLevelAsync("map");
			}
		}
		else{
			loadLevelAsync("map");
		}
	}

	/// <summary>
	/// The end transform is not used; reaching a checkpoint completes the level.
	/// </summary>
	private void checkpoint(Transform levelEndTF){
		levelComplete();
		
	}

	private void checkPowers(){

		// Brings the scene in line with saved powers: an owned power removes its world pickup and
		// shows its effect, and a missing one spawns the pickup at its stored position.
		if(PlayerPrefs.GetInt("canSkyJump") > 0){
			canSkyJump = true;
			wingerL.transform.localScale = new Vector3 (1f,1f,1f);
			// The right wing is mirrored on Z with a -1 scale.
			wingerR.transform.localScale = new Vector3 (1f,1f,-1f);
			if(floatPickup!=null){
				Destroy(floatPickup);
			}

			floatOn = Instantiate (Resources.Load ("fx/wingsOn"),new Vector3(playerObject.transform.position.x, playerObject.transform.position.y + 0.7f, playerObject.transform.position.z),Quaternion.identity) as GameObject;
			floatOn.transform.parent = playerObject.transform;
		}
		else{
			canSkyJump = false;
			wingerL.transform.localScale = new Vector3 (0f,0f,0f);
			wingerR.transform.localScale = new Vector3 (0f,0f,0f);
			// Like the burst pickup below, a float pickup is spawned only when none exists.
			if(floatPickup==null){
				floatPickup = Instantiate(floatPickupPrefab,floatPickupPos, Quaternion.identity);
			}
			
		}
		
		if(PlayerPrefs.GetInt("canBurst") > 0){
			canBurst = true;
			if(freezePickup!=null){
				Destroy(freezePickup);
			}
			// The drum-centre effect is created once and kept; setPlayerTf passes it the player's
			// transform.
			if(newDrumCenter == null){
				newDrumCenter = Instantiate (Resources.Load ("fx/drumCenterFx"),new Vector3(playerObject.transform.position.x, playerObject.transform.position.y+0.6f, playerObject.transform.position.z),Quaternion.identity) as GameObject;
				newDrumCenter.SendMessage("setPlayerTf",playerObject.transform);
				
			}
		}
		else{
			canBurst = false;
			if(freezePickup==null){
				freezePickup = Instantiate(freezePickupPrefab,freezePickupPos, Quaternion.identity);
			}
		}
	
	}
	
	private void checkWand(){
		wandFound = true;
		// The key is the realm name plus Wand, which reaches the generic branch of
		// checkWorldAchievement.
		string wandName = realm + "Wand";
		checkWorldAchievement(wandName);
		
	}
	
	private void checkWorldAchievement(string worldAchievementName){
		
		int getAchieve = PlayerPrefs.GetInt(worldAchievementName);
		// A key already above 0 is never unlocked again. Each unlock sets the key to 1 and, after
		// 5.1 s, calls nextWorldAchievementState.
		if(getAchieve<=0){
			
			if(worldAchievementName == "allCloudsParrots"){
					// A realm's parrot achievement needs all six of its level parrot keys at 1 or
					// more.
					if(PlayerPrefs.GetInt("Clouds1Parrot") >= 1 && PlayerPrefs.GetInt("Clouds2Parrot") >= 1 && PlayerPrefs.GetInt("Clouds3Parrot") >= 1 && PlayerPrefs.GetInt("Clouds4Parrot") >= 1 && PlayerPrefs.GetInt("Clouds5Parrot") >= 1 && PlayerPrefs.GetInt("Clouds6Parrot") >= 1){
						setWorldAchievement(worldAchievementName);
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "allForestParrots"){
					if(PlayerPrefs.GetInt("Forest1Parrot") >= 1 && PlayerPrefs.GetInt("Forest2Parrot") >= 1 && PlayerPrefs.GetInt("Forest3Parrot") >= 1 && PlayerPrefs.GetInt("Forest4Parrot") >= 1 && PlayerPrefs.GetInt("Forest5Parrot") >= 1 && PlayerPrefs.GetInt("Forest6Parrot") >= 1){
						setWorldAchievement(worldAchievementName);
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "allGlacierParrots"){
					if(PlayerPrefs.GetInt("Glacier1Parrot") >= 1 && PlayerPrefs.GetInt("Glacier2Parrot") >= 1 && PlayerPrefs.GetInt("Glacier3Parrot") >= 1 && PlayerPrefs.GetInt("Glacier4Parrot") >= 1 && PlayerPrefs.GetInt("Glacier5Parrot") >= 1 && PlayerPrefs.GetInt("Glacier6Parrot") >= 1){
						setWorldAchievement(worldAchievementName);
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "allIslandsParrots"){
					if(PlayerPrefs.GetInt("Islands1Parrot") >= 1 && PlayerPrefs.GetInt("Islands2Parrot") >= 1 && PlayerPrefs.GetInt("Islands3Parrot") >= 1 && PlayerPrefs.GetInt("Islands4Parrot") >= 1 && PlayerPrefs.GetInt("Islands5Parrot") >= 1 && PlayerPrefs.GetInt("Islands6Parrot") >= 1){
						setWorldAchievement(worldAchievementName);
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "AllElders"){
					if(PlayerPrefs.GetInt("CloudsElder") >= 1 && PlayerPrefs.GetInt("IslandsElder") >= 1 && PlayerPrefs.GetInt("GlacierElder") >= 1){
						setWorldAchievement(worldAchievementName);
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "ForestAwake"){
				
					// Every Forest level time must be above 0.1; the name shown is forestRealm,
					// not the key.
					if(PlayerPrefs.GetFloat("Forest1Time") > 0.1f && PlayerPrefs.GetFloat("Forest2Time") > 0.1f && PlayerPrefs.GetFloat("Forest3Time") > 0.1f && PlayerPrefs.GetFloat("Forest4Time") > 0.1f && PlayerPrefs.GetFloat("Forest5Time") > 0.1f && PlayerPrefs.GetFloat("Forest6Time") > 0.1f){
						setWorldAchievement("forestRealm");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "CloudsAwake"){
					// Awake and Elder keys unlock only when the key holds -1, so a key at 0 does
					// nothing here.
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("cloudsRealm");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "GlacierAwake"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("glacierRealm");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "IslandsAwake"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("islandsRealm");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "ForestElder"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("forestElder");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "CloudsElder"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("cloudsElder");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "GlacierElder"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("glacierElder");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "IslandsElder"){
					if(PlayerPrefs.GetInt(worldAchievementName) == -1){
						setWorldAchievement("islandsElder");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(worldAchievementName == "AllOutfits"){
					// Needs all four realm AllOutfits keys set.
					if(PlayerPrefs.GetInt("ForestAllOutfits") > 0 && PlayerPrefs.GetInt("CloudsAllOutfits") > 0 && PlayerPrefs.GetInt("IslandsAllOutfits") > 0 && PlayerPrefs.GetInt("GlacierAllOutfits") > 0){
						setWorldAchievement("allOutfits");
						PlayerPrefs.SetInt(worldAchievementName,1);
						Invoke("nextWorldAchievementState",5.1f);
					}
			}
			
			else if(PlayerPrefs.GetInt(worldAchievementName) < 1){
					setWorldAchievement(worldAchievementName);
					PlayerPrefs.SetInt(worldAchievementName,1);
					Invoke("nextWorldAchievementState",5.1f);
			}	
		}
	}


	private void clickNow(){
		clickSound.Play();
	}

	private void die(){
		// resetting blocks a second death while respawn is pending; dieSpawn clears it 0.3 s
		// later.
		if(!resetting){
			GameObject spawnFx = Instantiate(Resources.Load("fx/preRespawn"),playerObject.transform.position, Quaternion.identity) as GameObject;
			// The effect is tilted -90 degrees on X.
			spawnFx.transform.localEulerAngles = new Vector3(spawnFx.transform.localEulerAngles.x -90,spawnFx.transform.localEulerAngles.y,spawnFx.transform.localEulerAngles.z);
			resetting=true;
			Invoke("dieSpawn",0.3f);
		}
	}
	
	private void dieFromFall(){
		die();
	}

	private void dieSpawn(){
		if(floatOn){
	        var em = floatOn.GetComponent<ParticleSystem>().emission;
            // Wing particles stop emitting so none trail across the respawn.
            em.rate = 0;
		}
		deaths++;
		deathSound.pitch = Random.Range(0.9f,1.1f);
		deathSound.Play();
		if(mapMode){
			// In map mode the player respawns at an object named for the last level plus Pos; when
			// lastLevel adds nothing to that name, startPos is used.
			string mapLocale = PlayerPrefs.GetString("lastLevel") + "Pos";
			if(mapLocale != "Pos"){
				playerObject.SendMessage("setResetObject", GameObject.Find(mapLocale).transform);
			}
			else{
				playerObject.SendMessage("setResetObject", GameObject.Find("startPos").transform);
			}
		}	
		else if(resetObject){
			
			// On a moving platform the respawn follows its transform rather than a fixed point.
			playerObject.SendMessage("setResetObject", lastPlayerPositionTransform);  // MOVIN PLATFORM
		}
		
		else{
			playerObject.SendMessage("setResetPosition", lastPlayerPosition); // NON MOVIN
		}
		playerObject.SendMessage("resetMe");
		resetCam();
		// Respawn clears disruption and burst, and clears ice unless the whole world is icy.
		setDisruption(0f);
		burstOK = false;
		burstPower = 0f;
		if(!iceWorld){
			setOnIce(false);
		}
		
		// Runs again so pickups for powers not yet owned come back.
		checkPowers();
		
		jumpOK = true;
		resetting = false;
	}


	private void disableJump(bool noJumpy){
		jumpDisabled = noJumpy;
	}
	
	private void disableAnimCheck(float length){
		// Animation checks stay off for the given seconds, after which enableAnimCheck turns them
		// back on.
		checkAnim = false;
		Invoke("enableAnimCheck",length);
		

	}
	
	private void enableAnimCheck(){
		checkAnim = true;
	}

	private void enableSkyJump(){
		// The power is saved before checkPowers reads it, and the respawn point moves to the
		// player's position.
		PlayerPrefs.SetInt("canSkyJump", 1);
		floatPickupSound.Play();
		setLastPlayerPosition(playerObject.position);
		checkPowers();
		
	}
	
	private void enableBurst(){
		// The enableBurst message sent by the burst pickup ends here; it saves the power, moves
		// the respawn point and re-syncs powers.
		PlayerPrefs.SetInt("canBurst", 1);
		burstPickupSound.Play();
		setLastPlayerPosition(playerObject.position);
		checkPowers();

	}

	private void findUntouched(){  // via playerCam to avoid duplicates on shared objects like Checkpoint
		GameObject[] list = FindObjectsOfType (typeof(GameObject)) as GameObject[];
		
		Debug.Log(" ----==== CHECKING FOR SLEEPING OBJECTS ====----"); 
			foreach (GameObject gObj in list){
				// activated is cleared before each object; SendMessage runs isAwake before it
				// returns, so any object still not activated afterwards is logged with its
				// position.
				activated = false;
				if(gObj.GetComponent<touchObject_c>()!=null){
				
					gObj.SendMessage("isAwake");
					if(!activated){
					
						Debug.Log(gObj + " - pos: " + gObj.transform.position);
					}
				}
			}
		
		Debug.Log(" ----==== SLEEPING OBJECTS CHECK DONE ====----");
		
	}
	private void getCheckPoints(){
		//Get Checkpoints... to measure "stars"
		GameObject[] goList = GameObject.FindGameObjectsWithTag("Finish");
		// maxCheckpoints is the count of Finish-tagged objects in the scene.
		maxCheckpoints = goList.Length;

	}
	
	private void getLocalization(){
		int islandLang = PlayerPrefs.GetInt("localization");
		currentLocalization = islandLang;
		setLocalizations();
	}

	private void getNotes(){
		// Adds the saved count to whatever totalNotes already holds.
		totalNotes += PlayerPrefs.GetInt("notes");
	}

	private void getPlayerData(){
		platform = PlayerPrefs.GetString("platform");
		lookUpDownSpeed = PlayerPrefs.GetFloat("sensitivity");
		// Turn speed is 18 times the look sensitivity; for example a sensitivity of 2 gives 36.
		playerTurnSpeed = lookUpDownSpeed*18f;
		int settingInvert = PlayerPrefs.GetInt("invert");
		// Any nonzero saved invert value turns inversion on.
		if(settingInvert==0){
			invertCam = false;
		}
		else{
			invertCam = true;
		}
		float camZoomDist = PlayerPrefs.GetFloat("camDist");
		// The saved camera distance goes to the camera spinner through setZoom.
		camSpinner.SendMessage("setZoom",camZoomDist);
		setupControllerUI();
		
	}	
}
