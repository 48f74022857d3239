/*
 * Prepares the cutscene's GUI state. It resets the skin's button backgrounds, builds the menu and
 * badge strings for the current language, and fills the per-slide caption lists. It also reads the
 * stored controller bindings unless the platform is "Keys", and loads the button-prompt textures
 * from Resources. setupText appends to its lists on every call rather than replacing them.
 */
using UnityEngine;

public partial class cutsceneHandler_c : MonoBehaviour {

	/// <summary>
	/// Gives the normal, hover and pressed states one texture, so a button looks the same whatever
	/// the pointer does; GUI.skin is shared by every later default-skinned button.
	/// </summary>
	private void resetGuiButtons() {
		GUI.skin.button.normal.background = buttonImage;
		GUI.skin.button.hover.background = buttonImage;
		GUI.skin.button.active.background = buttonImage;
	} // End of function resetGuiButtons

	private void setupText() {
		// No, Yes and Continue, and the badge texts, are the words playerCam_c keeps for each
		// language; skip and its question are in no table and stay in English.
		playerCam_c texts = new playerCam_c();
		texts.currentLocalization = currentLocalization;
		texts.setLocalizations();
		if (texts.mainMenuLocalizations != null) {
			// The result always has five entries: slots 0 to 2 come from table entries 0, 1 and 4,
			// and slots 3 and 4 are fixed strings.
			mainMenuLocalizations = new string[] { texts.mainMenuLocalizations[0], texts.mainMenuLocalizations[1], texts.mainMenuLocalizations[4], "Skip", "Skip the cutscene?" };
		}
		if (texts.badgesNames != null) {
			// cloudsElder, islandsElder, glacierElder, allElders, allParrots, riteOfPassage, then the
			// forest, clouds, islands and glacier realms.
			int[] badgeIndex = { 14, 19, 24, 4, 1, 9, 5, 10, 15, 20 };
			// Both arrays get one slot per badgeIndex entry, ten in all; for example, slot 3 reads
			// table entry 4. The localizations table is only read when the names table is
			// non-null.
			badgesNames = new string[badgeIndex.Length];
			badgesLocalizations = new string[badgeIndex.Length];
			for (int i = 0; i < badgeIndex.Length; i++) {
				badgesNames[i] = texts.badgesNames[badgeIndex[i]];
				badgesLocalizations[i] = texts.badgesLocalizations[badgeIndex[i]];
			}
		}
		// One caption set per slide; the captions' words are not in the code.
		for (int i = 0; i < numScenes; i++) {
			t0.Add(string.Empty);
			t1.Add(string.Empty);
			t2.Add(string.Empty);
			t3.Add(string.Empty);
			p0x.Add(left0);
			p0y.Add(top0);
			p1x.Add(left1);
			p1y.Add(top1);
			p2x.Add(left2);
			p2y.Add(top2);
			p3x.Add(left3);
			p3y.Add(top3);
			p0c.Add(newtColor);
			p1c.Add(otherColor);
			p2c.Add(parrotColor);
			p3c.Add(parrotKingColor);
		}
	} // End of function setupText

	private void setupController() {
		// Keyboard play skips this; otherwise each binding is the string saved in PlayerPrefs
		// under the field's own name.
		if (platform != "Keys") {
			this.aButton = PlayerPrefs.GetString ("aButton");
			this.bButton = PlayerPrefs.GetString ("bButton");
			this.xButton = PlayerPrefs.GetString ("xButton");
			this.yButton = PlayerPrefs.GetString ("yButton");
			this.selectButton = PlayerPrefs.GetString ("selectButton");
			this.startButton = PlayerPrefs.GetString ("startButton");
			this.lBumper = PlayerPrefs.GetString ("lBumper");
			this.rBumper = PlayerPrefs.GetString ("rBumper");
			this.lStick = PlayerPrefs.GetString ("lStick");
			this.rStick = PlayerPrefs.GetString ("rStick");
			this.lStick_horz = PlayerPrefs.GetString ("lStick_horz");
			this.lStick_vert = PlayerPrefs.GetString ("lStick_vert");
			this.rStick_horz = PlayerPrefs.GetString ("rStick_horz");
			this.rStick_vert = PlayerPrefs.GetString ("rStick_vert");
			this.dPad_horz = PlayerPrefs.GetString ("dPad_horz");
			this.dPad_vert = PlayerPrefs.GetString ("dPad_vert");
			this.lTrigger = PlayerPrefs.GetString ("lTrigger");
			this.rTrigger = PlayerPrefs.GetString ("rTrigger");
		}
	} // End of function setupController

	private void setupImages() {
		// With "as Texture2D", a missing asset or one of another type leaves the field null
		// instead of throwing.
		playstationButton_x = Resources.Load("GUI/mainMenu/playstationButton_x") as Texture2D;
		playstationButton_o = Resources.Load("GUI/mainMenu/playstationButton_o") as Texture2D;
		playstationButton_triangle = Resources.Load("GUI/mainMenu/playstationButton_triangle") as Texture2D;
		playstationButton_square = Resources.Load("GUI/mainMenu/playstationButton_square") as Texture2D;
		xBoxButton_a = Resources.Load("GUI/mainMenu/xBoxButton_a") as Texture2D;
		xBoxButton_b = Resources.Load("GUI/mainMenu/xBoxButton_b") as Texture2D;
		xBoxButton_x = Resources.Load("GUI/mainMenu/xBoxButton_x") as Texture2D;
		xBoxButton_y = Resources.Load("GUI/mainMenu/xBoxButton_y") as Texture2D;
		wiiuButton_a = Resources.Load("GUI/mainMenu/wiiuButton_a") as Texture2D;
		wiiuButton_b = Resources.Load("GUI/mainMenu/wiiuButton_b") as Texture2D;
		wiiuButton_x = Resources.Load("GUI/mainMenu/wiiuButton_x") as Texture2D;
		wiiuButton_y = Resources.Load("GUI/mainMenu/wiiuButton_y") as Texture2D;
		ss3gcButton_1 = Resources.Load("GUI/mainMenu/ss3gcButton_1") as Texture2D;
		ss3gcButton_2 = Resources.Load("GUI/mainMenu/ss3gcButton_2") as Texture2D;
		ss3gcButton_3 = Resources.Load("GUI/mainMenu/ss3gcButton_3") as Texture2D;
		ss3gcButton_4 = Resources.Load("GUI/mainMenu/ss3gcButton_4") as Texture2D;
		buttonTailSmall = Resources.Load("GUI/mainMenu/buttonTailSmall") as Texture2D;
		buttonTailLarge = Resources.Load("GUI/mainMenu/buttonTailLarge") as Texture2D;
		// The S, D and W key images are the keyboard counterparts of the controller prompts above.
		sKey = Resources.Load("GUI/mainMenu/keys_S") as Texture2D;
		dKey = Resources.Load("GUI/mainMenu/keys_D") as Texture2D;
		wKey = Resources.Load("GUI/mainMenu/keys_W") as Texture2D;
	} // End of function setupImages
} // End of Class cutsceneHandler_c
