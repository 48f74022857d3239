/*
 * Draws the cutscene on each IMGUI pass: a full-screen picture chosen by currentState, credit text
 * on the credits and demoEnd scenes, a badge pop-up for five seconds after the level loads, then
 * per-state captions with skip and next buttons. currentState picks the image and indexes the
 * caption, colour and position arrays at currentState - 1. showSlate halts all drawing once a
 * state has no picture, and skipper swaps the normal buttons for a skip confirmation. The next
 * button calls nextState, the confirm button calls skipAll, and achievementCheck runs on every
 * pass after the pop-up window.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class cutsceneHandler_c : MonoBehaviour{

	// OnGUI is called for rendering and handling GUI events.
	void OnGUI()
	{

		// While showSlate is true the whole body is skipped, so nothing at all is drawn on those
		// calls.
		if (!showSlate) {
			// Style edits below change the style objects held by guiSkin, so they last into later
			// calls. Each block therefore sets the font size, colour and alignment it needs before
			// drawing.
			GUI.skin = guiSkin;
			// Font size scales with screen width and is worked out again on every call, so a
			// resized window is picked up. At 1920 wide: 1920 * 0.5 * 0.034 = 32.64, cast to 32.
			GUI.skin.label.fontSize = (int)( Screen.width*0.5f*0.034f);
			// States 1 to 39 map one-to-one onto scene1Image to scene39Image. State 0, negatives
			// and anything above 39 fall through to black.
			if (currentState == 1) {
				guiImage = scene1Image;
			} else if (currentState == 2) {
				guiImage = scene2Image;
			} else if (currentState == 3) {
				guiImage = scene3Image;
			} else if (currentState == 4) {
				guiImage = scene4Image;
			} else if (currentState == 5) {
				guiImage = scene5Image;
			} else if (currentState == 6) {
				guiImage = scene6Image;
			} else if (currentState == 7) {
				guiImage = scene7Image;
			} else if (currentState == 8) {
				guiImage = scene8Image;
			} else if (currentState == 9) {
				guiImage = scene9Image;
			} else if (currentState == 10) {
				guiImage = scene10Image;
			} else if (currentState == 11) {
				guiImage = scene11Image;
			} else if (currentState == 12) {
				guiImage = scene12Image;
			} else if (currentState == 13) {
				guiImage = scene13Image;
			} else if (currentState == 14) {
				guiImage = scene14Image;
			} else if (currentState == 15) {
				guiImage = scene15Image;
			} else if (currentState == 16) {
				guiImage = scene16Image;
			} else if (currentState == 17) {
				guiImage = scene17Image;
			} else if (currentState == 18) {
				guiImage = scene18Image;
			} else if (currentState == 19) {
				guiImage = scene19Image;
			} else if (currentState == 20) {
				guiImage = scene20Image;
			} else if (currentState == 21) {
				guiImage = scene21Image;
			} else if (currentState == 22) {
				guiImage = scene22Image;
			} else if (currentState == 23) {
				guiImage = scene23Image;
			} else if (currentState == 24) {
				guiImage = scene24Image;
			} else if (currentState == 25) {
				guiImage = scene25Image;
			} else if (currentState == 26) {
				guiImage = scene26Image;
			} else if (currentState == 27) {
				guiImage = scene27Image;
			} else if (currentState == 28) {
				guiImage = scene28Image;
			} else if (currentState == 29) {
				guiImage = scene29Image;
			} else if (currentState == 30) {
				guiImage = scene30Image;
			} else if (currentState == 31) {
				guiImage = scene31Image;
			} else if (currentState == 32) {
				guiImage = scene32Image;
			} else if (currentState == 33) {
				guiImage = scene33Image;
			} else if (currentState == 34) {
				guiImage = scene34Image;
			} else if (currentState == 35) {
				guiImage = scene35Image;
			} else if (currentState == 36) {
				guiImage = scene36Image;
			} else if (currentState == 37) {
				guiImage = scene37Image;
			} else if (currentState == 38) {
				guiImage = scene38Image;
			} else if (currentState == 39) {
				guiImage = scene39Image;
			} else {
				// Choosing black also ends the cutscene display: showSlate is set just below,
				// after this frame is drawn.
				guiImage = black;
			}

			// The chosen picture is stretched over the full screen and drawn first, so every label
			// and button drawn after it sits on top.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), guiImage);

			// Credit text appears only on state 2 of these two scenes. It is drawn in four blocks
			// inside the middle half of the screen, from 25% to 75% of the width.
			if (cutSceneName == "credits" || cutSceneName == "demoEnd") {
				if (currentState == 2) {
					// White, centred text is set here because earlier blocks or earlier calls may
					// have left a different colour or alignment on the shared label style.
					GUI.skin.label.normal.textColor = Color.white;
					GUI.skin.label.fontSize = (int)(Screen.width*0.5f*0.036f);
					GUI.skin.label.alignment = TextAnchor.UpperCenter;
					// The first block, the main roles, is laid out with tops at 15%, 27.5%, 39.5%
					// and 55% of screen height. Each later block uses a smaller font, from 0.036
					// down to 0.021 of half the width.
					string tempString = "Mira Vantosh: Art/Animation, Level Design, Story\nOren Quillby: Music/Sound, Programming, Game Design";
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.5f, Screen.height * 0.15f), tempString);

					tempString = "Translators:\nDeutsch: Felix Ambrose, Dutch: Hugo Brandvik, Español: Mira Vantosh\nFrançais: Lucien Marrot, Gaspard Tellier, Italiano: Renzo Calvani, Portuguese: Tiago Ferrosa";
					GUI.skin.label.fontSize = (int)(Screen.width*0.5f*0.026f);
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.275f, Screen.width * 0.5f, Screen.height * 0.15f), tempString);

					tempString = "Testers:\nTessa K, Wendy Holloway, Imogen Struthers, Piper Lindqvist, Wade Tarrant, Desmond Ruelle, Morgan Fairweather, Colin Ashgrove, Grant Whitcombe, Owen Derrickson, Miles Oberlin, Neil Hartfield, Reid Pemberton (PixelFinch)";
					GUI.skin.label.fontSize = (int)(Screen.width*0.5f*0.026f);
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.395f, Screen.width * 0.5f, Screen.height * 0.15f), tempString);

					tempString = "Special thanks:\nHal Brenner, and all of our cherished family and friends\n\nPrime Digital Academy, 2D Con (Leona Voss), Abstract Puzzle (Simon Kettering), \"Heron\" Galloway, Escape Industries (Angus Tamsworth, Blair Norcott), Glitch MN(Ilsa Morrow, Theo Brackwell), Howling Moon Software (Ned & Faye Lundgren, Dora Pickett, Rex Halvorsen), IGDATC, itch.io, Northern Heart Games (Calvin Orsted), Sati Bros (Ravi & Omar), Space Mace Games (Silas Harrow, Gordon Ashby III, Benny Marlowe), Thought Shelter (Wes Kordecki), Tribe Games (Edmund Rayle), University of Wisconsin Stout, Utomik (Hugo Brandvik, Joost Vandermolen, Bram Oosting), Whitethorn Digital, Video Game Art Gallery (Rocco Denholm)\n\nGlen Ambery, Kit Waverly, Nora Quimby, Roy Calloway, Drew Elsworth, Greta Ashby, PlayfulPlover, Jody Marchetti, Paul & Perrin, Otto Brenneman, Clark Fennimore, Talia Verdugo, Anton \"Vortex\" Reiss, Jonas Sylvane, Marcus Penhale, Quentin Hale, Lars Dunmore, Victor Ruskin, Hattie Grove, Hector Norwood, Ivan Pryor, Kao Lor, Dawit Bekele, Corey Wexford";
					// The last block is given 45% of the height instead of 15%, so its longer text
					// has room to wrap down to the bottom edge.
					GUI.skin.label.fontSize = (int)(Screen.width*0.5f*0.021f);
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.55f, Screen.width * 0.5f, Screen.height * 0.45f), tempString);
				}

			}
			// This check runs after the black texture has already been drawn once. From the next
			// call on, the whole body is skipped.
			if (guiImage == black) {
				showSlate = true;
			}

			// Badge pop-ups are shown only during the first five seconds after the level loads;
			// after that the else branch hands over to achievementCheck.
			if (Time.timeSinceLevelLoad < 5) {
				GUI.skin.label.fontSize = (int)( Screen.width*0.5f*0.026f);
				// ws is the badge width as a fraction of screen width, and hs is its top as a
				// fraction of screen height. The badge is drawn four times wider than tall.
				float ws = 0.25f;
				float hs = 0.05f;
				// Each branch shows its badge only while the matching PlayerPrefs flag is still
				// below 1. The names differ, so at most one branch here applies.
				if (cutSceneName == "cloudsPostElder" && PlayerPrefs.GetInt ("CloudsElder") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_cloudsElder") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					// Centred horizontally. At 1920x1080 with ws 0.25 and hs 0.05 the badge is
					// 480x120 at x 720, y 54.
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					// The name label starts 35% into the badge and is 60% of its width. With the
					// numbers above it sits at x 888, y 54 + 120 * 0.1 = 66, size 288x42.
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [0].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					// The description label uses the same column, about halfway down the badge
					// (0.515 of its height), in black, under the white name.
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [0].ToString ());

					// When the other two elder flags are already set, this scene also shows the
					// all-elders badge, index 3, lower down.
					if (PlayerPrefs.GetInt ("IslandsElder") > 0 && PlayerPrefs.GetInt ("GlacierElder") > 0) {
						ws = 0.25f;
						// Only the top moves, to 15.5% of screen height, for example y 167.4 at
						// 1080 high. The width stays at a quarter of the screen.
						hs = 0.155f;

						badge = Resources.Load ("achievements/world_allElders") as Texture2D;

						GUI.skin.label.normal.textColor = Color.white;
						GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
						GUI.skin.label.alignment = TextAnchor.LowerLeft;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [3].ToString ());
						GUI.skin.label.normal.textColor = Color.black;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [3].ToString ());

					}
				} else if (cutSceneName == "islandsPostElder" && PlayerPrefs.GetInt ("IslandsElder") < 1) {
					// Same layout as the clouds branch, with name and text index 1. The all-elders
					// check needs the clouds and glacier flags.
					Texture2D badge = Resources.Load ("achievements/world_islandsElder") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [1].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [1].ToString ());

					if (PlayerPrefs.GetInt ("CloudsElder") > 0 && PlayerPrefs.GetInt ("GlacierElder") > 0) {
						ws = 0.25f;
						hs = 0.155f;

						badge = Resources.Load ("achievements/world_allElders") as Texture2D;

						GUI.skin.label.normal.textColor = Color.white;
						GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
						GUI.skin.label.alignment = TextAnchor.LowerLeft;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [3].ToString ());
						GUI.skin.label.normal.textColor = Color.black;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [3].ToString ());

					}
				} else if (cutSceneName == "glacierPostElder" && PlayerPrefs.GetInt ("GlacierElder") < 1) {
					// Glacier variant using index 2. Its all-elders check needs the clouds and
					// islands flags.
					Texture2D badge = Resources.Load ("achievements/world_glacierElder") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [2].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [2].ToString ());

					if (PlayerPrefs.GetInt ("CloudsElder") > 0 && PlayerPrefs.GetInt ("IslandsElder") > 0) {
						ws = 0.25f;
						hs = 0.155f;

						badge = Resources.Load ("achievements/world_allElders") as Texture2D;

						GUI.skin.label.normal.textColor = Color.white;
						GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
						GUI.skin.label.alignment = TextAnchor.LowerLeft;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [3].ToString ());
						GUI.skin.label.normal.textColor = Color.black;
						GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [3].ToString ());

					}
				} else if (cutSceneName == "ending" && PlayerPrefs.GetInt ("riteOfPassage") < 1) {
					// Ending and realm badges use indices 5 to 9 and never add the all-elders
					// badge.
					Texture2D badge = Resources.Load ("achievements/world_riteOfPassage") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [5].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [5].ToString ());

				} else if (cutSceneName == "forestEnd" && PlayerPrefs.GetInt ("ForestAwake") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_forestRealm") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [6].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [6].ToString ());

				} else if (cutSceneName == "cloudsPreElder" && PlayerPrefs.GetInt ("CloudsAwake") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_cloudsRealm") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [7].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [7].ToString ());

				} else if (cutSceneName == "islandsPreElder" && PlayerPrefs.GetInt ("IslandsAwake") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_islandsRealm") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [8].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [8].ToString ());

				} else if (cutSceneName == "glacierPreElder" && PlayerPrefs.GetInt ("GlacierAwake") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_glacierRealm") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [9].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [9].ToString ());

				}
				// This check is a separate if rather than part of the chain above. Because
				// cutSceneName has one value, it still cannot show together with any of the badges
				// above.
				if (cutSceneName == "postParrotWorld" && PlayerPrefs.GetInt ("allParrots") < 1) {
					Texture2D badge = Resources.Load ("achievements/world_allParrots") as Texture2D;

					GUI.skin.label.normal.textColor = Color.white;
					GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width * ws / 2, Screen.height * hs, Screen.width * ws, Screen.width * ws / 4f), badge);
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.1f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesNames [4].ToString ());
					GUI.skin.label.normal.textColor = Color.black;
					GUI.Label (new Rect (Screen.width / 2 - Screen.width * ws / 2 + Screen.width * ws * 0.35f, Screen.height * hs + Screen.width * ws / 4f * 0.515f, Screen.width * ws * 0.6f, Screen.width * ws / 4f * 0.35f), badgesLocalizations [4].ToString ());

				}
				// After the badges, the label style goes back to white, upper-centre and the base
				// font size, so later drawing does not inherit the badge colours or lower-left
				// alignment.
				GUI.skin.label.normal.textColor = Color.white;
				GUI.skin.label.alignment = TextAnchor.UpperCenter;
				GUI.skin.label.fontSize = (int)( Screen.width*0.5f*0.034f);
			}else{
				// Once five seconds have passed, this runs on every OnGUI call. It is not limited
				// to one call, and OnGUI may run more than once per frame.
				achievementCheck ();
			}

			// Requiring currentState above 0 keeps the currentState - 1 array lookups below from
			// going negative. The credits scene gets no buttons or captions; demoEnd does.
			if (currentState > 0 && cutSceneName != "credits" && canClick) {

				// Skip-confirmation mode is entered from the skip button below and left through
				// either of the two buttons drawn here.
				if (skipper) {

				GUI.skin.box.fontSize = (int)( Screen.width*0.5f*0.04f);

				// A full-screen box with the prompt text is drawn under the buttons, covering the
				// cutscene picture.
				GUI.Box (new Rect (0,0, Screen.width, Screen.height),mainMenuLocalizations [4].ToString ());
				GUI.skin.label.fontSize = (int)( Screen.width*0.5f*0.034f);
				GUI.skin.label.normal.textColor = Color.white;
					// Button sizes come from buttonSize, a fraction of screen height. The tail
					// image is 3.25 of those units long and the clickable button 1.25.
					GUI.DrawTexture (new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.height*buttonSize*3.25f,Screen.height *  buttonSize ), buttonTailSmall);
				// Confirming calls skipAll straight away. Only the cancel button below plays
				// clickSound.
				if (GUI.Button (new Rect (Screen.width * 0.427f, Screen.height * 0.55f, Screen.height*buttonSize*1.25f,Screen.height *  buttonSize ), mainMenuLocalizations [1].ToString())) {
					skipAll();
				}
				// The glyph square is drawn after the button at the tail's left end (40% of
				// width), so it sits on top of the area left of the button, which starts at 42.7%.
				Rect bt1 = new Rect (Screen.width * 0.4f, Screen.height * 0.55f, Screen.height * buttonSize, Screen.height * buttonSize);
				// Glyph textures are chosen by the platform string; any value other than the three
				// console names gets the keyboard key texture.
				if (platform == "XBox") {
					GUI.DrawTexture (bt1, xBoxButton_a);
				} else if (platform == "PS4") {
					GUI.DrawTexture (bt1, playstationButton_x);
				} else if (platform == "Switch") {
					GUI.DrawTexture (bt1, wiiuButton_b);
				} else {
					GUI.DrawTexture (bt1, sKey);
				}


				GUI.DrawTexture (new Rect (Screen.width * 0.515f, Screen.height * 0.55f, Screen.height*buttonSize*3.25f,Screen.height *  buttonSize ), buttonTailSmall);
				// Cancelling clears skipper, so from the next call the normal skip and next
				// buttons and the captions return.
				if (GUI.Button (new Rect (Screen.width * 0.54f, Screen.height * 0.55f, Screen.height*buttonSize*1.75f,Screen.height *  buttonSize ), mainMenuLocalizations [0].ToString())) {
					clickSound.Play ();
					skipper = false;
				}
				Rect bt2 = new Rect (Screen.width * 0.515f, Screen.height * 0.55f, Screen.height * buttonSize, Screen.height * buttonSize);
				if (platform == "XBox") {
					GUI.DrawTexture (bt2, xBoxButton_b);
				} else if (platform == "PS4") {
					GUI.DrawTexture (bt2, playstationButton_triangle);
				} else if (platform == "Switch") {
					GUI.DrawTexture (bt2, wiiuButton_a);
				} else {
					GUI.DrawTexture (bt2, dKey);
				}
				} else {
					// When suppressNextButton is set, nothing more is drawn: no buttons and no
					// captions.
					if (!suppressNextButton) {

					resetGuiButtons ();
					//not changng this to width
					GUI.DrawTexture (new Rect (Screen.width * boxLeft / 1920, Screen.height * boxTop / 1080, Screen.height * boxSize / 1080, Screen.height * boxSize / 1080), boxImage);
						GUI.DrawTexture (new Rect (Screen.width * 110 / 1920, Screen.height * 36 / 1080, Screen.height*175 / 1080, Screen.height*50 / 1080), buttonTailSmall);
						// b1 is the glyph square for the skip button, drawn before the button so
						// the button text is drawn over the tail beside it.
						Rect b1 = new Rect (Screen.width * 115 / 1920, Screen.height * 38 / 1080, Screen.height * 50 / 1080, Screen.height * 50 / 1080f);
						if (platform == "XBox") {
							GUI.DrawTexture (b1, xBoxButton_a);
						} else if (platform == "PS4") {
							GUI.DrawTexture (b1, playstationButton_x);
						} else if (platform == "Switch") {
							GUI.DrawTexture (b1, wiiuButton_b);
						} else {
							GUI.DrawTexture (b1, sKey);
						}
					GUI.skin.button.fontSize = (int)( Screen.width*0.5f*0.02f);
						GUI.skin.label.normal.textColor = Color.white;

						// The skip and next buttons share the row at nextTop, with skipLeft and
						// nextLeft as their x positions in reference pixels. Clicking skip only
						// opens the confirmation; nothing is skipped yet.
						if (GUI.Button (new Rect (Screen.width * skipLeft / 1920, Screen.height * nextTop / 1080, Screen.height*175 / 1080, Screen.height*50 / 1080), mainMenuLocalizations [3].ToString())) {
							skipper = true;
							clickSound.Play ();
						}


					// b2 is computed here but drawn only after the next button, so the glyph is
					// drawn over it.
					Rect b2 = new Rect (Screen.width * 285 / 1920, Screen.height * 38 / 1080, Screen.height * 50 / 1080, Screen.height * 50 / 1080f);

						GUI.DrawTexture (new Rect (Screen.width * 285 / 1920, Screen.height * 38 / 1080, Screen.height*185 / 1080, Screen.height*50 / 1080), buttonTailSmall);

						// Advancing calls nextState, which moves currentState on, so the picture
						// and captions for the new state appear on the following call.
						if (GUI.Button (new Rect (Screen.width * nextLeft / 1920, Screen.height * nextTop / 1080, Screen.height*175 / 1080, Screen.height*50 / 1080), mainMenuLocalizations [2].ToString())) {
							clickSound.Play ();
							nextState ();
						}
						GUI.skin.button.fontSize = (int)( Screen.width*0.5f*0.026f);
						GUI.skin.label.normal.textColor = newtColor;
						if (platform == "XBox") {
							GUI.DrawTexture (b2, xBoxButton_y);
						} else if (platform == "PS4") {
							GUI.DrawTexture (b2, playstationButton_triangle);
						} else if (platform == "Switch") {
							GUI.DrawTexture (b2, wiiuButton_x);
						} else {
							GUI.DrawTexture (b2, wKey);
						}

					GUI.skin.label.fontSize = (int)( Screen.width*0.5f*0.026f);
					// Each position array holds one entry per state, read at currentState - 1.
					// Each entry is turned into a string by the concatenation and then parsed as a
					// float fraction of screen width.
					float p0xa = float.Parse (string.Empty + p0x [currentState - 1]);
					float p0ya = float.Parse (string.Empty + p0y [currentState - 1]);
					float p1xa = float.Parse (string.Empty + p1x [currentState - 1]);
					float p1ya = float.Parse (string.Empty + p1y [currentState - 1]);
					float p2xa = float.Parse (string.Empty + p2x [currentState - 1]);
					float p2ya = float.Parse (string.Empty + p2y [currentState - 1]);
					float p3xa = float.Parse (string.Empty + p3x [currentState - 1]);
					float p3ya = float.Parse (string.Empty + p3y [currentState - 1]);
					// With the 16x10 preference set, every caption top is multiplied by 1.1,
					// moving it down. For example a fraction of 0.3 becomes 0.33, which is 633.6
					// at 1920 wide.
					if (PlayerPrefs.GetInt ("16x10") > 0) {
						p0ya = p0ya * 1.1f;
						p1ya = p1ya * 1.1f;
						p2ya = p2ya * 1.1f;
						p3ya = p3ya * 1.1f;
					}
					// Each of the four captions sets its own colour from its per-state colour
					// array just before drawing, since the label style is shared.
					GUI.skin.label.normal.textColor = p0c [currentState - 1];
					// Both x and y are fractions of screen width, not height. The box is width *
					// screen width across and 1.1 times that high, and text that overflows it is
					// cut off.
					GUI.Label (new Rect (Screen.width * p0xa, Screen.width * p0ya, Screen.width * width, Screen.width * width * 1.1f), t0 [currentState - 1].ToString ());
					GUI.skin.label.normal.textColor = p1c [currentState - 1];
					GUI.Label (new Rect (Screen.width * p1xa, Screen.width * p1ya, Screen.width * width, Screen.width * width * 1.1f), t1 [currentState - 1].ToString ());
					GUI.skin.label.normal.textColor = p2c [currentState - 1];
					GUI.Label (new Rect (Screen.width * p2xa, Screen.width * p2ya, Screen.width * width, Screen.width * width * 1.1f), t2 [currentState - 1].ToString ());
					GUI.skin.label.normal.textColor = p3c [currentState - 1];
					GUI.Label (new Rect (Screen.width * p3xa, Screen.width * p3ya, Screen.width * width, Screen.width * width * 1.1f), t3 [currentState - 1].ToString ());


				}
			}
			}
		}

	}




}
