/*
 * Runs the end-of-level flow for the player object. levelComplete saves the best time, note total,
 * wand flag and per-level achievement flags to PlayerPrefs, queues achievement names and switches
 * to the floating results state. loadNextLevel then chooses the next scene from the current level
 * name and saved progress keys: a cutscene, hub or end scene when its conditions hold, and
 * checkParrots otherwise. Scene loads go through loadLevelAsync, whose coroutine fills loadingBar
 * as loading progresses. Smaller handlers throttle menu selection, toggle ice movement, step
 * through queued achievements and cycle outfits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class playerCam_c : MonoBehaviour {

	void levelComplete() {

		// findUntouched runs before the Parrot World check, so it happens on every level
		// completion.
		findUntouched();
		// Parrot World skips the results screen and achievements and goes straight to
		// loadNextLevel, which sends it to postParrotWorld.
		if (levelName == "Parrot World") {

			loadNextLevel();
			return;
		}

		bool hundo = false;
		bool rescued = false;
		bool allnotes = false;
		bool nofalls = false;

		floating = false;
		setLevelSlate();
		if (floatSound != null) {
			floatSound.GetComponent<AudioSource>().volume = 0f;
		}

		gameObject.SendMessage("stopMusic");
		music.Play();

		// The key joins realm and levelNum, so realm "Forest" and level 2 give "Forest2Time", the
		// same key loadNextLevel reads to tell which levels are finished.
		string levelTimes = realm + levelNum + "Time";
		levelTime = Time.timeSinceLevelLoad;
		// A stored time of 1 second or less, including an unset key that reads 0, counts as no
		// record and is overwritten. Otherwise only a faster run replaces it: with 42.5 stored,
		// 38.1 is saved and 50 is ignored.
		if (PlayerPrefs.GetFloat(levelTimes) > 1) {
			if (levelTime < PlayerPrefs.GetFloat(levelTimes)) {
				PlayerPrefs.SetFloat(levelTimes, levelTime);
			}
		}
		else {
			PlayerPrefs.SetFloat(levelTimes, levelTime);
		}

		PlayerPrefs.SetInt("notes", totalNotes);
		playerObject.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);

		if (wandLevel && wandFound) {
			levelTimes = realm + "Wand";
			PlayerPrefs.SetInt(levelTimes, 1);
		}

		// Check for all set achievements
		levelTimes = realm + levelNum + "Percentage";
		PlayerPrefs.SetFloat(levelTimes, percentage);
		if (percentage == 100) {
			hundo = true;
			
			levelTimes = realm + levelNum + "100";
			PlayerPrefs.SetInt(levelTimes, 1);

			// Each award is inserted at index 0, so awards checked later sit ahead of earlier ones
			// and perfectRun ends up first.
			achievements.Insert(0, "100");
			achievementsToShow++;
		}
		if (rescues > 0) {
			rescued = true;

			achievements.Insert(0, "parrot");
			achievementsToShow++;
		}
		// Up to one missed note still earns the award. With allNotes 120 and levelDb 119 the
		// difference is 1, so it is granted.
		int notesNotGotten = allNotes-levelDb;
		if (notesNotGotten <= 1) {
			allnotes = true;
			
			levelTimes = realm + levelNum + "AllNotes";
			PlayerPrefs.SetInt(levelTimes, 1);
		
			achievements.Insert(0, "allNotes");
			achievementsToShow++;
		}
		if (deaths <= 0) {
			nofalls = true;
			
			levelTimes = realm + levelNum + "NoFalls";
			PlayerPrefs.SetInt(levelTimes, 1);
		
			achievements.Insert(0, "noFalls");
			achievementsToShow++;
		}

		// The perfect run needs all four awards from this same call, not from earlier runs.
		if (hundo && rescued && allnotes && nofalls) {
			levelTimes = realm + levelNum + "PerfectRun";
			PlayerPrefs.SetInt(levelTimes, 1);
		
			achievements.Insert(0, "perfectRun");
			achievementsToShow++;
		}

		if (achievements.Count > 0) {
			playAchievementSound();
		}
		
		// achievementsTime is set 2.7 seconds past this moment. nextAchievement later sets it 1.2
		// seconds past its own call.
		levelTime = Time.timeSinceLevelLoad;
		achievementsTime = levelTime+2.7f;
		levelEnd = true;
		floating = true;
		animateMe(IDLE);

	}


	IEnumerator loadAsync(string levelName) {
		AsyncOperation operation = SceneManager.LoadSceneAsync(levelName);
		
		while (!operation.isDone) {
			// Unity's async progress stops at 0.9 until the scene activates, so dividing by 0.9
			// fills the whole bar. For example, 0.45 shows as 0.5.
			float progress = Mathf.Clamp01(operation.progress/0.9f);

			loadingBar.value = progress;

			// Waits one frame before the bar is updated again.
			yield return null;
		}
	}
	void loadLevelAsync(string levelName) {
		StartCoroutine(loadAsync(levelName));
	}
	void loadingMessage() {
		showSlate = true;
	}

	void loadThisLevel() {
		int thisLevelIndex = SceneManager.GetActiveScene().buildIndex;
		SceneManager.LoadScene(thisLevelIndex);
	}
	void loadMainMenu() {
		loadLevelAsync("login");
	}
	void loadMapLevel(string levelToLoad) {
		// Only stores the scene name. loadMapLevelNow must be called later to load it.
		mapLevel = levelToLoad;
	}
	void loadMapLevelNow() {
		loadLevelAsync(mapLevel);
	}
	void loadNextLevel() {
		if (levelName == "Parrot World") {
			// Check for collected parrots
			if (percentage == 100) {
				PlayerPrefs.SetInt("parrotWorld100", 1);
			}
			loadLevelAsync("postParrotWorld");
			return;
		}

		// Check for All Elder levels complete
		if (PlayerPrefs.GetFloat("Forest1Time") > 0.1f
			&& PlayerPrefs.GetFloat("Forest2Time") > 0.1f
			&& PlayerPrefs.GetFloat("Forest3Time") > 0.1f
			&& PlayerPrefs.GetFloat("Forest4Time") > 0.1f
			&& PlayerPrefs.GetFloat("Forest5Time") > 0.1f
			&& PlayerPrefs.GetFloat("Forest6Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds1Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds2Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds3Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds4Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds5Time") > 0.1f
			&& PlayerPrefs.GetFloat("Clouds6Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands1Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands2Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands3Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands4Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands5Time") > 0.1f
			&& PlayerPrefs.GetFloat("Islands6Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier1Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier2Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier3Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier4Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier5Time") > 0.1f
			&& PlayerPrefs.GetFloat("Glacier6Time") > 0.1f)
		{
			// So that it only plays once
			if (levelName == "Glacier 4"
				|| levelName == "Glacier 5"
				|| levelName == "Glacier 6") 
			{
				// g6_end loads only while GlacierElder is below 1. Once that flag is set, these
				// levels fall through to checkParrots.
				if (PlayerPrefs.GetInt("GlacierElder") < 1) {
					loadLevelAsync("g6_end");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Forest 4"
				|| levelName == "Clouds 3"
				|| levelName == "Islands 3"
				|| levelName == "Glacier 3")
			{
				// Check if all others have been saved (elders & wands)
				if (PlayerPrefs.GetInt("GlacierElder") > 0
					&& PlayerPrefs.GetInt("ForestWand") > 0
					&& PlayerPrefs.GetInt("CloudsWand") > 0
					&& PlayerPrefs.GetInt("GlacierWand") > 0
					&& PlayerPrefs.GetInt("IslandsWand") > 0
					&& PlayerPrefs.GetInt("campaignCompleted") < 1)
				{
					// The end scene needs the elder flag and all four wand flags set, and
					// campaignCompleted still below 1.
					loadLevelAsync("end");
				}
				else {
					checkParrots();
				}
			}
			else {
				checkParrots();
			}
		}
		else {
			if (levelName == "Forest 1") {
				// The flag is set before the load, so f1_parrots plays only on the first Forest 1
				// completion and later ones go to the map.
				if (PlayerPrefs.GetInt("firstParrotScene") < 1) {
					PlayerPrefs.SetInt("firstParrotScene", 1);
					loadLevelAsync("f1_parrots");
				}
				else {
					loadLevelAsync("map");
				}
			}
			else if (levelName == "Forest 4") {
				// Check if wand is found & whether it was started without
				if (wandFound && !startWithWand) {
					loadLevelAsync("f4_hub");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Forest 5" || levelName == "Forest 6") {
				// levelComplete has already saved the current level's time, so finishing the
				// second of Forest 5 and 6 loads f6_forestEnd. With no flag checked here, it loads
				// on every later completion of either level.
				float f5 = PlayerPrefs.GetFloat("Forest5Time");
				float f6 = PlayerPrefs.GetFloat("Forest6Time");
				if (f5 > 0.1f && f6 > 0.1f) {
					loadLevelAsync("f6_forestEnd");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Clouds 3") {
				// This branch comes before the general Clouds branch, so Clouds 3 never reaches
				// the c6_end check. The same ordering holds for Glacier 3 and Islands 3.
				if (wandFound && !startWithWand) {
					loadLevelAsync("c3_hub");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Clouds 1" || levelName == "Clouds 2" || levelName == "Clouds 3"
				|| levelName == "Clouds 4" || levelName == "Clouds 5" || levelName == "Clouds 6")
			{
				if (PlayerPrefs.GetFloat("Clouds4Time") > 0.1f
				    && PlayerPrefs.GetFloat("Clouds5Time") > 0.1f
				    && PlayerPrefs.GetFloat("Clouds6Time") > 0.1f
				    && PlayerPrefs.GetInt("CloudsAwake") < 1)
				{
					loadLevelAsync("c6_end");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Glacier 3") {
				if (wandFound && !startWithWand) {
					loadLevelAsync("g3_hub");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Glacier 1" || levelName == "Glacier 2" || levelName == "Glacier 3"
				|| levelName == "Glacier 4" || levelName == "Glacier 5" || levelName == "Glacier 6")
			{
				if (PlayerPrefs.GetFloat("Glacier4Time") > 0.1f
				    && PlayerPrefs.GetFloat("Glacier5Time") > 0.1f
				    && PlayerPrefs.GetFloat("Glacier6Time") > 0.1f
				    && PlayerPrefs.GetInt("GlacierAwake") < 1)
				{
					loadLevelAsync("g6_end");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Islands 3") {
				if (wandFound && !startWithWand) {
					loadLevelAsync("i3_hub");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Islands 1" || levelName == "Islands 2" || levelName == "Islands 3"
				|| levelName == "Islands 4" || levelName == "Islands 5" || levelName == "Islands 6")
			{
				if (PlayerPrefs.GetFloat("Islands4Time") > 0.1f
				    && PlayerPrefs.GetFloat("Islands5Time") > 0.1f
				    && PlayerPrefs.GetFloat("Islands6Time") > 0.1f
				    && PlayerPrefs.GetInt("IslandsAwake") < 1)
				{
					loadLevelAsync("i6_end");
				}
				else {
					checkParrots();
				}
			}
			else if (levelName == "Parrot World") {
				loadLevelAsync("postParrotWorld");
			}
			else {
				checkParrots();
			}
		}
	}
	void loadNextLevelNow () {
		// levelEnding is set at once, and loadNextLevel runs 0.01 seconds later through Invoke.
		levelEnding = true;

		Invoke("loadNextLevel", 0.01f);
	}
	void loadWorldMap() {
		loadLevelAsync("map");
	}

	void moveEnable() {
		detectMove = true;
	}

	void moveNow(int direction) {
		// Input is ignored until moveEnable runs 0.075 seconds later, which limits how fast held
		// input can move the selection.
		detectMove = false;
		if (direction == 0) {
			selectedButtonIndex --;
		}
		else if (direction == 1) {
			selectedButtonIndex ++;
		}

		// The selection is clamped to the two buttons, 0 and 1. Any direction other than 0 or 1
		// leaves it unchanged.
		if (selectedButtonIndex < 0) {
			selectedButtonIndex = 0;
		}
		else if (selectedButtonIndex > 1) {
			selectedButtonIndex = 1;
		}

		Invoke("moveEnable", 0.075f);
	}
	void moverIce(bool icey) {
		// Outside ice worlds the call is ignored and onIce keeps its value.
		if (iceWorld) {
			onIce = icey;
		}
	}
	void nextAchievement() {
		// Each call uses up one queued achievement and pushes the next display time 1.2 seconds
		// ahead. Once the count reaches zero, calls do nothing.
		if (achievementsToShow > 0) {
			achievementsToShow --;
			playAchievementSound();
			achievementsTime = Time.timeSinceLevelLoad+1.2f;
		}
	}
	void nextOutfit () {
		coinSound.Play();
		string levelString = string.Empty;
		// On the Map the outfit limit is read from the ForestLevel key.
		if (levelName == "Map") {
			levelString = "ForestLevel";
		}
		else {
			levelString = realm + "Level";
		}
		int levelCount = PlayerPrefs.GetInt(levelString);

		levelString = realm + "AllOutfits";
		activePlayerLevel ++;
		// With AllOutfits set, outfits cycle 0 to 5. Otherwise they wrap after the saved level
		// count: with a count of 2 the sequence is 0, 1, 2, 0.
		if (PlayerPrefs.GetInt(levelString) > 0) {
			if (activePlayerLevel > 5) {
				activePlayerLevel = 0;
			}
		}
		else {
			if (activePlayerLevel > levelCount ) {
				activePlayerLevel = 0;
			}
		}
		
		setPlayerTextures();
	}
	void nextWorldAchievementState () {
		worldAchievements = 0;
	}
}
