/*
 * Runs a Unity title screen through the immediate-mode GUI: a first-run language picker, a main
 * menu offering Continue or Play, an options panel and a reset confirmation panel. Start reads
 * settings from PlayerPrefs, picks a loading image, starts the menu audio, detects or takes the
 * input platform, and then binds pad button names and icon textures for that platform. Each frame,
 * Update reads pad buttons or keys and OnGUI draws the screen chosen by the flags options,
 * confirmRestart and loadingNow and by the stored "localization" value, so the two methods must
 * agree on which input belongs to which row. Almost every setting lives in PlayerPrefs, which this
 * class writes for later scenes and also reads back during play.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity calls Start once, then Update and OnGUI every frame. Update handles pad and keyboard input
/// while OnGUI handles drawing and mouse clicks, and both change the same state fields. The public
/// fields are set in the inspector.
/// </summary>
public class login_c : MonoBehaviour {

/// <summary>
/// Title artwork, drawn only on the options panel.
/// </summary>
public Texture2D title;
/// <summary>
/// Copied into the "version" pref in Start; the footer shows that pref, not this field directly.
/// </summary>
public string myVersion;
bool jump;

/// <summary>
/// Fractions of the screen size for the title rectangle. Its height uses Screen.width as well, so
/// the image keeps its shape when the aspect ratio changes.
/// </summary>
private float titleLeft = 0.02f;
private float titleTop = 0.31f;
private float titleWidth = 0.4f;
private float titleHeight = 0.1f;
public Texture2D bg;
private string commandText = string.Empty;
private bool checkTime = true;
/// <summary>
/// Scene name that startNew loads when there is no saved level to continue.
/// </summary>
public string firstScene;
private string inviteEmailIn = "email";
/// <summary>
/// When assigned, OnGUI draws it in the lower right on every screen, and startOver writes preset
/// level times after a reset.
/// </summary>
public Texture2D demoLogo;
bool continuer;
private string verboseText;
private bool detectMove = true;
public GUISkin guiSkin;
/// <summary>
/// Normally 0, 0.3, 0.6 or 1. changeVolume cycles through these values and the options label
/// matches them exactly.
/// </summary>
private float volume = 1.0f;
private string userName = string.Empty;
private string message;
private bool startPlay;
private string controllerText;
private bool options;
private int OPTIONS = 1;
private int QUIT = 2;
private int CYCLECONTROLS = 3;
private int CYCLEINVERTLOOK = 4;
private int CYCLECONTROLSSENSITIVITY = 5;
private int CYCLEVOLUME = 6;
private int CYCLEFULLSCREEN = 7;
private int CYCLERESOLUTION = 8;
/// <summary>
/// Layout units of 1/32 of the screen width and about 1/18 of the height. OnGUI recomputes them
/// every call, so they follow resolution changes. At 1920x1080 both are about 60 px.
/// </summary>
private float hUnit = Screen.width * 0.03125f;
private float vUnit = Screen.height * 0.055555f;
/// <summary>
/// Menu layout measured in the units above. buttonTop is rewritten every frame: 9.5 on the options
/// panel and 12.75 on the main menu. buttonHeight spaces the rows, and buttonWidth sets the gap
/// between an icon and its label.
/// </summary>
private float buttonTop = 12.75f;
private float buttonHeight = 1.4f;
private float buttonLeft = 2.5f;
private float buttonWidth = 1.1f;
/// <summary>
/// Indexed by the "localization" pref. Index 0 means no language has been chosen yet, and valid
/// choices are 1 to 7. setLocalizationString can overwrite an unknown entry with "EN", so this
/// array can change at run time.
/// </summary>
private string[] localizations = new string[]{ "none", "EN", "ES", "FR", "IT", "NL", "DE",  "PR"};
/// <summary>
/// Compared against the first name from Input.GetJoystickNames with Array.IndexOf. The match must
/// be exact, including case, or the pad is treated as unknown and keyboard input is used.
/// </summary>
private string[] ps4Controllers = new string[]{"Wireless Controller", "Sony Computer Entertainment Wireless Controller", "Sony Interactive Entertainment Wireless Controller"};
private string[] XBoxOneControllers = new string[]{"Controller (Xbox One For Windows)", "Microsoft Xbox One Wired Controller", "Xbox Bluetooth Controller"};
private string[] switchControllers = new string[]{"HORIPAD S", "HORI CO.,LTD. HORIPAD S"};

/// <summary>
/// Set by continueNow. While true, OnGUI draws only the loading image and the corner image until
/// the next scene replaces this one.
/// </summary>
private bool loadingNow;
private Texture2D loadingImage;
private Texture2D menuBoxImage;
/// <summary>
/// Expected values are "XBox", "PS4", "Switch" or "Keys". Any other value falls through to the
/// keyboard mappings in setupControllerUI, and it makes the Update branches act on pad buttons,
/// which setControllerBind then leaves unbound.
/// </summary>
public string platform;
/// <summary>
/// 0 for normal camera, 1 for inverted. It is stored in the "invert" pref.
/// </summary>
private int invertType;
/// <summary>
/// Normally 7.5, 12.5 or 20. The options panel reloads it from the "sensitivity" pref on every
/// frame it draws.
/// </summary>
private float sensitivity;
AudioSource clickSound;
AudioSource babySound;
int PLAYNOW;
bool customControllerImages;
/// <summary>
/// Mirrors the "alternativeControls" pref, which is 1 or 0. The options panel shows it as "B" or
/// "A".
/// </summary>
bool alternativeControls;
//playstation elements//
public Texture2D playstationButton_x;
public Texture2D playstationButton_o;
public Texture2D playstationButton_triangle;
public Texture2D playstationButton_square;
public Texture2D playstationButton_lBumper;
public Texture2D playstationButton_rBumper;
//xbox elements//
public Texture2D xBoxButton_a;
public Texture2D xBoxButton_b;
public Texture2D xBoxButton_x;
public Texture2D xBoxButton_y;
public Texture2D xBoxButton_lBumper;
public Texture2D xBoxButton_rBumper;
//wiiu elements//
public Texture2D wiiuButton_a;
public Texture2D wiiuButton_b;
public Texture2D wiiuButton_x;
public Texture2D wiiuButton_y;
public Texture2D wiiuButton_lBumper;
public Texture2D wiiuButton_rBumper;
//language selection elements//
public Texture2D languageSelectionKeys;
public Texture2D languageSelectionPS4;
public Texture2D languageSelectionSwitch;
public Texture2D languageSelectionXBox;
/// <summary>
/// The language highlighted on the first-run picker. 0 means nothing has been picked yet, and 1 to
/// 7 means a choice is waiting for confirmation. It is saved to "localization" only when confirmed.
/// </summary>
private int tempLocale;
/// <summary>
/// Icons drawn beside each menu row, chosen for the current platform by setupControllerUI. Their
/// names give the on-screen role, not the texture that fills them.
/// </summary>
private Texture2D xButtonImage;
private Texture2D yButtonImage;
private Texture2D aButtonImage;
private Texture2D bButtonImage;
private Texture2D lBumperImage;
private Texture2D rBumperImage;
private Texture2D lTriggerImage;
private Texture2D rTriggerImage;
public Texture2D qKey;
public Texture2D wKey;
public Texture2D eKey;
public Texture2D rKey;
public Texture2D aKey;
public Texture2D sKey;
public Texture2D dKey;
public Texture2D fKey;
public Texture2D leftKey;
public Texture2D rightKey;
public Texture2D escKey;

public Texture2D buttonTailSmall;
public Texture2D buttonTailLarge;
private string volumeMessage;
private string resolutionMessage;
private string fullscreenMessage;
private string languageMessage;
private string languageString;
public AudioSource audioLoop;
public AudioSource audioClip;
/// <summary>
/// Enables controller auto-detection in setControllerBind and the Esc "Exit" hint drawn by OnGUI.
/// </summary>
public bool nonConsole;
/// <summary>
/// Unity input button or axis names loaded from PlayerPrefs by setControllerBind. Update passes
/// them to Input.GetButtonDown and Input.GetAxis, but only when platform is not "Keys".
/// </summary>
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
/// <summary>
/// 1 when the triggers are read as axes (lTrigger and rTrigger), 0 when they are read as buttons
/// (lTriggerButton and rTriggerButton), as on "Switch".
/// </summary>
private int triggerAxis;
private string lTriggerButton;
private string rTriggerButton;
/// <summary>
/// Shows the reset panel. Only the main menu sets it, through a click or the x button or "a" key,
/// and only the panel's No or Yes choice clears it.
/// </summary>
private bool confirmRestart;
/// <summary>
/// Index into localizations for the active language. It is kept separate from the pref so the
/// first-run picker can preview a language before saving it.
/// </summary>
private int currentLocalization;
/// <summary>
/// Always 18 entries in this order: 0 No, 1 Yes, 2 Play, 3 Back, 4 Options, 5 New Game, 6 Continue,
/// 7 Sensitivity, 8 Invert, 9 Volume, 10 Low, 11 Med, 12 Max, 13 Off, 14 reset prompt, 15
/// Resolution, 16 Full Screen, 17 Controls. OnGUI indexes into it directly, so a new language must
/// keep this layout.
/// </summary>
private string[] mainMenuLocalizations;
float mouseHideTime;
public Texture2D cornerImage;
/// <summary>
/// Full-screen background for the options panel, loaded by platform name in setupControllerImages.
/// </summary>
Texture2D controllerImage;

    /// <summary>
    /// Works from the stored pref rather than the field, then writes the result back. This gives 0
    /// to 1 and 1 to 0. A stored value of 2 or more becomes 0, and a negative value becomes 1.
    /// </summary>
    void changeInvert() {
            clickNow();
            invertType = PlayerPrefs.GetInt("invert");
            invertType++;
            // The increment always moves the value upward, so only the upper bound can be crossed
            // here unless the stored value was negative.
            if(invertType > 1) {
            invertType = 0;
            } else if (invertType < 0) {
            invertType = 1;
            }
            PlayerPrefs.SetInt("invert", invertType);
    }

    /// <summary>
    /// Steps through the languages 1 to 7 and wraps back to 1, so index 0 ("none") is never chosen
    /// here. It saves the choice at once and rebuilds the menu strings through
    /// setLocalizationString.
    /// </summary>
    void changeLocalization() {  
        clickNow();
        currentLocalization++;
        // For example, 7 becomes 8, which is above 7, so it wraps to 1 ("EN").
        if(currentLocalization > 7) {
          currentLocalization = 1;
        }
        PlayerPrefs.SetInt("localization", currentLocalization);
        setLocalizationString();
        setupControllerImages();
    }

    /// <summary>
    /// Cycles 20 to 7.5 to 12.5 to 20. Any other value, such as 0 from a pref that was never set,
    /// jumps to 20. The exact float comparisons work because only these literals are ever stored.
    /// </summary>
    void changeSensitivity() {
        clickNow();
            if(sensitivity == 20f) {
                 sensitivity = 7.5f;
            } else if (sensitivity == 7.5f) {
                 sensitivity = 12.5f;
            } else {
                 sensitivity = 20f;
            }
            PlayerPrefs.SetFloat("sensitivity", sensitivity);
    }

    /// <summary>
    /// Cycles 0 to 0.3 to 0.6 to 1 to 0, applies the result to AudioListener.volume at once, and
    /// stores it. Any value outside the cycle resets to 1. Start turns a stored 0 back into 1, so
    /// "Off" lasts only until the next launch.
    /// </summary>
    void changeVolume() {
        clickNow();
            if(volume == 0f) {
                 volume = 0.3f;
            } else if (volume == 0.3f) {
                 volume = 0.6f;
            } else if (volume == 0.6f) {
                 volume = 1.0f;
            } else if (volume == 1.0f) {
                 volume = 0.0f;
            } else {
                 volume = 1.0f;
            }
            PlayerPrefs.SetFloat("volume", volume);
            AudioListener.volume = volume;
    }

    /// <summary>
    /// clickSound is created in Start, so this must not be called before Start has run.
    /// </summary>
    void clickNow() {
        clickSound.Play();
    }

    /// <summary>
    /// Shows the loading screen, updates the parrot-completion flags, and then loads the next
    /// scene.
    /// </summary>
    void continueNow() {
            loadingNow = true;
            options = false;
            // Each realm flag is set once all six of that realm's level prefs are above zero.
            // These checks never clear a flag, so a flag set in an earlier run stays set.
            if(PlayerPrefs.GetInt("Forest1Parrot") > 0 && PlayerPrefs.GetInt("Forest2Parrot") > 0 && PlayerPrefs.GetInt("Forest3Parrot") > 0 && PlayerPrefs.GetInt("Forest4Parrot") > 0 && PlayerPrefs.GetInt("Forest5Parrot") > 0 && PlayerPrefs.GetInt("Forest6Parrot") > 0) {
                    PlayerPrefs.SetInt("allForestParrots", 1);
            }
            if(PlayerPrefs.GetInt("Clouds1Parrot") > 0 && PlayerPrefs.GetInt("Clouds2Parrot") > 0 && PlayerPrefs.GetInt("Clouds3Parrot") > 0 && PlayerPrefs.GetInt("Clouds4Parrot") > 0 && PlayerPrefs.GetInt("Clouds5Parrot") > 0 && PlayerPrefs.GetInt("Clouds6Parrot") > 0) {
                    PlayerPrefs.SetInt("allCloudsParrots", 1);
            }
            if(PlayerPrefs.GetInt("Islands1Parrot") > 0 && PlayerPrefs.GetInt("Islands2Parrot") > 0 && PlayerPrefs.GetInt("Islands3Parrot") > 0 && PlayerPrefs.GetInt("Islands4Parrot") > 0 && PlayerPrefs.GetInt("Islands5Parrot") > 0 && PlayerPrefs.GetInt("Islands6Parrot") > 0) {
                    PlayerPrefs.SetInt("allIslandsParrots", 1);
            }
            if(PlayerPrefs.GetInt("Glacier1Parrot") > 0 && PlayerPrefs.GetInt("Glacier2Parrot") > 0 && PlayerPrefs.GetInt("Glacier3Parrot") > 0 && PlayerPrefs.GetInt("Glacier4Parrot") > 0 && PlayerPrefs.GetInt("Glacier5Parrot") > 0 && PlayerPrefs.GetInt("Glacier6Parrot") > 0) {
                    PlayerPrefs.SetInt("allGlacierParrots", 1);
            }
            // The extra check that "allParrots" is below 1 makes this branch run only the first
            // time all four realms are complete. Later continues skip it and load "map".
            if(PlayerPrefs.GetInt("allForestParrots") > 0 && PlayerPrefs.GetInt("allCloudsParrots") > 0 && PlayerPrefs.GetInt("allIslandsParrots") > 0 && PlayerPrefs.GetInt("allGlacierParrots") > 0 && PlayerPrefs.GetInt("allParrots") < 1) {
                    PlayerPrefs.SetInt("allParrots", 1);
                    // When that first time comes, "preParrotWorld" is loaded unless
                    // "parrotWorldPlayed" is already above zero.
                    if(PlayerPrefs.GetInt("parrotWorldPlayed") > 0) {
                            SceneManager.LoadScene("map");
                    } else {
                            SceneManager.LoadScene("preParrotWorld");
                    }
            } else {
                    SceneManager.LoadScene("map");
            }
    }
    /// <summary>
    /// Reads the saved language index, which is 0 when unset, and rebuilds the strings through
    /// setLocalizationString. That call also makes sure an index of 0 still produces the English
    /// strings.
    /// </summary>
    void getLocalization() {
            int localizationIndex = PlayerPrefs.GetInt("localization");
            currentLocalization = localizationIndex;
            setLocalizationString();
    }

    void moveEnable() {
            detectMove = true;
    }

    /// <summary>
    /// Draws one of four screens. The first-run language picker is drawn while the "localization"
    /// pref is below 1. Otherwise OnGUI draws the loading screen when loadingNow is set, then the
    /// reset panel, then the options panel, and finally the main menu. Clicks are handled here, but
    /// pad and key input for the same rows is handled in Update.
    /// </summary>
    void OnGUI() {
        hUnit = Screen.width * 0.03125f;
        vUnit = Screen.height * 0.055555f;
        GUI.skin = guiSkin;
        // The picker background is chosen by platform, and any unrecognised platform gets the
        // keyboard artwork.
        if(PlayerPrefs.GetInt("localization") < 1) {
                    if(platform == "XBox") {
                            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), languageSelectionXBox);
                    } else if (platform == "PS4") {
                            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), languageSelectionPS4);
                    } else if (platform == "Switch") {
                            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), languageSelectionSwitch);
                    } else {
                            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), languageSelectionKeys);
                    }
                    // After a language is highlighted, its name is shown with Yes and No prompts
                    // in the newly applied language. Update already called setLocalizationString
                    // for that choice.
                    if(tempLocale > 0) {
                            float standardScale = 0.045f;
                            // The font scales with width. At 1920 px wide, 960 × 0.042 is 40.32,
                            // which rounds to size 40.
                            GUI.skin.box.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.042f);
                            if(tempLocale == 1) {
                                    languageString = "English";
                            } else if (tempLocale == 2) {
                                  languageString = "Español";
                            } else if (tempLocale == 3) {
                                    languageString = "Français";
                            } else if (tempLocale == 4) {
                                    languageString = "Italian";
                            } else if (tempLocale == 5) {
                                    languageString = "Dutch";
                            } else if (tempLocale == 6) {
                                    languageString = "German";
                            } else if (tempLocale == 7) {
                                    languageString = "Portuguese";
                            } else {
                                    tempLocale = 0;
                            }
                            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), languageString);
                            GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.036f);
                            GUI.skin.label.normal.textColor = Color.white;
                            GUI.skin.button.alignment = TextAnchor.MiddleCenter;
                            // The click results of these two buttons are not read. Confirming or
                            // cancelling the language happens in Update, on the a/b buttons or the
                            // "s"/"d" keys.
                            GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.55f, (Screen.height * standardScale) * 3, Screen.height * standardScale), mainMenuLocalizations[1].ToString());
                            Rect aButtonRect = new Rect(Screen.width * 0.4f, Screen.height * 0.55f, Screen.height * standardScale, Screen.height * standardScale);
                            GUI.DrawTexture(aButtonRect, aButtonImage);
                            GUI.Button(new Rect(Screen.width * 0.515f, Screen.height * 0.55f, (Screen.height * standardScale) * 3, Screen.height * standardScale), mainMenuLocalizations[0].ToString());
                            Rect bButtonRect2 = new Rect(Screen.width * 0.515f, Screen.height * 0.55f, Screen.height * standardScale, Screen.height * standardScale);
                            GUI.DrawTexture(bButtonRect2, bButtonImage);
                            // Restores left alignment so that later frames and the other screens
                            // start from the same skin state.
                            GUI.skin.button.alignment = TextAnchor.MiddleLeft;
                    }
        } else {     
        // Marks very high frame rates in the "adjustDeltaTime" pref. For example, a deltaTime of
        // 0.001 s gives 1000 fps, which is above 900, so 1 is stored; at 60 fps, 0 is stored. The
        // pref is rewritten on every call.
        if (checkTime) {
        float fr = 1f/Time.deltaTime;
			                if(fr > 900f) {
					PlayerPrefs.SetInt("adjustDeltaTime", 1);
				} else {
					PlayerPrefs.SetInt("adjustDeltaTime", 0);
				}
        }

        // Only the last alignment assignment has any effect.
        GUI.skin.box.alignment = TextAnchor.UpperRight;
        GUI.skin.box.fontSize = 12;
        GUI.skin.box.alignment = TextAnchor.MiddleCenter;
        if(loadingNow) {
          GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), loadingImage);
          // The corner image is sized and placed using width only, so it keeps its shape. At
          // 1920x1080 it is about 346x364 px with its top at y ≈ 697, leaving about 19 px below
          // it.
          GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height - (Screen.width * 0.1995f), Screen.width * 0.18f, Screen.width * 0.1895f), cornerImage);
        } else if (confirmRestart) {
            // The reset panel uses the buttonTop value left by the main menu, which is 12.75,
            // because the panel can only be opened from there. The prompt sits at buttonTop, Yes
            // one row below it and No two rows below.
            GUI.Label(new Rect(buttonLeft * hUnit, buttonTop*vUnit, (11f) * hUnit, (1.25f)*vUnit), mainMenuLocalizations[14].ToString());
            // An invisible button covers the icon and label area; the icon and the label are drawn
            // over it after the hit test.
            if(GUI.Button(new Rect(buttonLeft * hUnit, (buttonTop+(buttonHeight * 1f))*vUnit, vUnit * 3, vUnit), string.Empty)) {
                clickNow();
                // Yes erases progress and reloads this scene.
                startOver();
            }
            GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, (buttonTop+(buttonHeight * 1f))*vUnit, (11f) * hUnit, (1.25f)*vUnit), mainMenuLocalizations[1].ToString());
            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight * 1f))*vUnit, vUnit, vUnit), aButtonImage);
            if(GUI.Button(new Rect(buttonLeft * hUnit, (buttonTop+(buttonHeight * 2f))*vUnit, vUnit * 3, vUnit), string.Empty)) {
                clickNow();
                confirmRestart = false;
            }
            GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, (buttonTop+(buttonHeight * 2f))*vUnit, (11f) * hUnit, (1.25f)*vUnit), mainMenuLocalizations[0].ToString());
            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight * 2f))*vUnit, vUnit, vUnit), bButtonImage);

        }   else   {

            // The Esc hint matches Update, where Escape quits only when the options panel is
            // closed.
            if(nonConsole) {
                    GUI.DrawTexture(new Rect(hUnit, hUnit * 1.25f, hUnit, hUnit/2), escKey);
                    GUI.Label(new Rect(hUnit * 2.1f, hUnit, hUnit, hUnit), "Exit");
            }
            if(options) {
                        // Options rows start higher than the main menu rows. Each row is 0.8 ×
                        // buttonHeight = 1.12 vUnits below the previous one, so the rows sit at
                        // 9.5, 10.62, 11.74, 12.86, 13.98 and 15.1 vUnits.
                        buttonTop = 9.5f;
                        // The value is reloaded from the pref every frame, so changes made through
                        // Update or resetPlayer show at once.
                        sensitivity = PlayerPrefs.GetFloat("sensitivity");
                        Rect rect = new Rect(hUnit * 3, vUnit * 9.5f, hUnit * 11, vUnit * 1.25f);
                        Rect rect2 = new Rect(hUnit * 3, vUnit * 11f, hUnit * 11, vUnit * 1.25f);
                        Rect rect3 = new Rect(hUnit * 3, vUnit * 12.5f, hUnit * 11, vUnit * 1.25f);
                        Rect versionRect = new Rect(hUnit * 24, vUnit * 16, hUnit * 7, vUnit * 1.25f);
                        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                        GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.024f);
                        string newSenString = string.Empty;
                        // If sensitivity is not one of the three cycle values, the label stays
                        // empty.
                        if(sensitivity == 7.5f) {
                            newSenString = newSenString + mainMenuLocalizations[7] + ": " + mainMenuLocalizations[10];
                        } else if (sensitivity == 12.5f) {
                            newSenString =  newSenString + mainMenuLocalizations[7] + ": " + mainMenuLocalizations[11];
                        } else if (sensitivity == 20f) {
                            newSenString =  newSenString + mainMenuLocalizations[7] + ": " + mainMenuLocalizations[12];
                        }
                        string newInvertString = string.Empty;
                            if(invertType > 0) {
                                    newInvertString = newInvertString + mainMenuLocalizations[8] + ": " + mainMenuLocalizations[1];
                            } else {
                                    newInvertString = newInvertString + mainMenuLocalizations[8] + ": " + mainMenuLocalizations[0];
                            }
                            // volumeMessage is a field, so any volume outside the four cycle
                            // values keeps the previous frame's text.
                            if(volume == 0f) {
                                 volumeMessage = mainMenuLocalizations[9] + ": " + mainMenuLocalizations[13];
                            } else if (volume == 0.3f) {
                                 volumeMessage = mainMenuLocalizations[9] + ": " + mainMenuLocalizations[10];
                            } else if (volume == 0.6f) {
                                 volumeMessage = mainMenuLocalizations[9] + ": " + mainMenuLocalizations[11];
                            } else if (volume == 1f) {
                                 volumeMessage = mainMenuLocalizations[9] + ": " + mainMenuLocalizations[12];
                            }
                            // Draws the platform background first, then the title, so that the
                            // title appears over it.
                            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), controllerImage);
                            GUI.DrawTexture(new Rect((Screen.width * titleLeft), (Screen.height * titleTop), (Screen.width * titleWidth), (Screen.width * titleHeight)), title);
                            GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.032f);
                            GUI.Label(new Rect((buttonLeft+(buttonWidth*2f)) * hUnit, buttonTop*vUnit-vUnit, vUnit*5f, vUnit), mainMenuLocalizations[4].ToString());
                            GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.024f);
                            // The icon for each row matches the pad button or key that Update uses
                            // for the same action: y or "w" for sensitivity, x or "a" for invert,
                            // a or "s" for volume, lBumper or "q" for language, and rBumper for
                            // controls.
                            if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop)*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                            changeSensitivity();
                            }
                            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop)*vUnit, vUnit, vUnit), yButtonImage);
                            GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop)*vUnit, vUnit*5f, vUnit),newSenString);
                            if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *0.8f))*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                            changeInvert();
                            }
                            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *0.8f))*vUnit, vUnit, vUnit), xButtonImage);
                            GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop+(buttonHeight *0.8f))*vUnit, vUnit*5f, vUnit),newInvertString);
                            if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *1.6f))*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                            changeVolume();
                            }
                            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *1.6f))*vUnit, vUnit, vUnit), aButtonImage);
                            GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop+(buttonHeight *1.6f))*vUnit, vUnit*5f, vUnit),volumeMessage);
                            if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *2.4f))*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                            changeLocalization();
                            }
                            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *2.4f))*vUnit, vUnit, vUnit), lBumperImage);
                            GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop+(buttonHeight *2.4f))*vUnit, vUnit*3f, vUnit), languageMessage);
                            if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *3.2f))*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                                    toggleAlternativeControls();
                            }
                            // The controls row is labelled only for pads; setupControllerUI gives
                            // no rBumper icon for "Keys". The clickable area above is still active
                            // on every platform.
                            if(platform != "Keys") {
                                GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *3.2f))*vUnit, vUnit, vUnit), rBumperImage);
                                string customContString = mainMenuLocalizations[17].ToString() + ": ";
                                    if(alternativeControls) {
                                            customContString = customContString + "B";
                                    } else {
                                            customContString = customContString + "A";
                                    }
                                GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop+(buttonHeight *3.2f))*vUnit, vUnit*3f, vUnit), customContString);
                            }
                            // The Back row has only an icon and a label. Leaving options goes
                            // through the b button or the "d" key in Update, and that path also
                            // sets "settingsOK".
                            GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight *4))*vUnit, vUnit, vUnit), bButtonImage);
                            GUI.Label(new Rect((buttonLeft+buttonWidth)*hUnit, (buttonTop+(buttonHeight *4))*vUnit, vUnit*3f, vUnit), mainMenuLocalizations[3].ToString());
                    } else {
                    GUI.DrawTexture(new Rect(0f, 8f, Screen.width, Screen.height), menuBoxImage);
                            // Resets the layout origin that the options panel changed, so the main
                            // menu rows sit at 12.75 vUnits.
                            buttonTop = 12.75f;
                            GUI.skin.label.alignment = TextAnchor.UpperLeft;
                            GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.018f);
                            // In trailer mode the version line is drawn on the left with a trailer
                            // note; otherwise it is right-aligned. The alignment is then restored
                            // so the menu labels below are not affected.
                            if(PlayerPrefs.GetInt("trailerMode") > 0f) {
                                GUI.Label(new Rect(hUnit, Screen.height - vUnit, hUnit * 10, vUnit), "ver: " + PlayerPrefs.GetString("version") + " " + controllerText + " (trailer mode)");
                            } else {
                                GUI.skin.label.alignment = TextAnchor.UpperRight;
                                GUI.Label(new Rect(Screen.width - (hUnit *11), Screen.height - vUnit, hUnit * 10, vUnit), "Newt One ver: " + PlayerPrefs.GetString("version") + "  "  + controllerText);
                                GUI.skin.label.alignment = TextAnchor.UpperLeft;
                            }
                            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                            GUI.skin.label.fontSize = Mathf.RoundToInt((Screen.width * 0.5f) * 0.022f);
                            // continuer is set in Start when "lastLevel" is not empty. The rows
                            // are then Continue at buttonTop (a icon), New Game one row down (x
                            // icon) and Options two rows down (b icon).
                            if (continuer == true) {
                                // The Continue label shows the stored level name after the
                                // localized word.
                                GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, buttonTop*vUnit, (7f) * hUnit, (1.25f)*vUnit), mainMenuLocalizations[6].ToString() + ": " + PlayerPrefs.GetString("lastLevel"));
                                if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+buttonHeight)*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                                   // New Game only opens the confirmation panel, as on the pad
                                   // and the keys. Progress is erased when that panel is confirmed.
                                   clickNow();
                                   confirmRestart = true;
                                }
                                GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+buttonHeight)*vUnit, vUnit, vUnit), xButtonImage);
                                GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, (buttonTop+buttonHeight)*vUnit, 5f * hUnit, (1.25f)*vUnit), mainMenuLocalizations[5].ToString());
                                // This click goes straight to continueNow without a click sound,
                                // while the a button or "s" key in Update plays one first.
                                if(GUI.Button(new Rect(buttonLeft*hUnit, buttonTop*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                                   continueNow();
                                }
                                GUI.DrawTexture(new Rect(buttonLeft*hUnit, buttonTop*vUnit, vUnit, vUnit), aButtonImage);
                                GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, (buttonTop+(buttonHeight*2f))*vUnit, 5f * hUnit, (1.25f)*vUnit), mainMenuLocalizations[4].ToString());
                                if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight*2f))*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                            
                                        clickNow();
                               // Toggles rather than sets, the same as the b button and "d" key in
                               // Update.
                               options = !options;
                                }
                                GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+(buttonHeight*2f))*vUnit, vUnit, vUnit), bButtonImage);
                            } else {
                                // With no save, the rows are Play at buttonTop (a icon) and
                                // Options one row down (b icon). startNew plays its own click
                                // sound.
                                if(GUI.Button(new Rect(buttonLeft*hUnit, buttonTop*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                                    startNew();
                                }

                                // The Unity Object bool check skips drawing while no icon has been
                                // assigned.
                                if(aButtonImage) {
                                    GUI.DrawTexture(new Rect(buttonLeft*hUnit, buttonTop*vUnit, vUnit, vUnit), aButtonImage);
                                }
                                if(mainMenuLocalizations[2] != string.Empty) {
                                    GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, buttonTop*vUnit, 5f * hUnit, (1.25f)*vUnit),  mainMenuLocalizations[2].ToString());
                                }
                                if(GUI.Button(new Rect(buttonLeft*hUnit, (buttonTop+buttonHeight)*vUnit, vUnit*6f, vUnit*1.1f), string.Empty)) {
                                    
                                    clickNow();
                               options = !options;
                                }
                                GUI.DrawTexture(new Rect(buttonLeft*hUnit, (buttonTop+buttonHeight)*vUnit, vUnit, vUnit), bButtonImage); 
                                GUI.Label(new Rect((buttonLeft+buttonWidth) * hUnit, (buttonTop+buttonHeight)*vUnit, 5f * hUnit, (1.25f)*vUnit), mainMenuLocalizations[4].ToString());
                            }
                        }
            }
    }
		// Drawn after every branch, so the logo appears over all screens at a fixed pixel size of
		// 320x233, placed 352 px from the right edge and 300 px from the bottom.
		if(demoLogo != null) {
			GUI.DrawTexture(new Rect(Screen.width - 352, Screen.height - 300, 320f, 233f), demoLogo);
		}
    }

/// <summary>
/// Writes starting progress values and a sensitivity of 20 for both the pref and the field. Other
/// keys are left as they are, so startOver runs DeleteAll first when everything must go. Start
/// calls this on every launch until "settingsOK" is set, which happens in startNew or when the
/// options panel is left.
/// </summary>
void resetPlayer() {
        PlayerPrefs.SetInt("notes", 0);
        PlayerPrefs.SetInt("CloudsLevel", 0);
        PlayerPrefs.SetInt("ForestLevel", 0);
        PlayerPrefs.SetInt("GlacierLevel", 0);
        PlayerPrefs.SetInt("IslandsLevel", 0);
        PlayerPrefs.SetString("currentRealm", "Forest");
        PlayerPrefs.SetInt("currentLevelNum", 1);
        PlayerPrefs.SetFloat("sensitivity", 20f);
        sensitivity = 20f;
}

    /// <summary>
    /// When nonConsole is set and no platform is given, it detects the platform from the first
    /// connected joystick and saves it. It then writes that platform's Unity input names into
    /// PlayerPrefs and loads all of them back into the fields. Keys bind in the same way, so other
    /// scenes can read the same bindings.
    /// </summary>
    private void setControllerBind() {
            if(nonConsole) {
                    // Detection runs only when the inspector gave no platform. Any preset value,
                    // or one set by the Update hotkeys, is kept.
                    if(platform == string.Empty || platform == null) {
                                // Only the first joystick name is checked. A pad that is not in
                                // the three lists falls back to "Keys", and the detection text
                                // names it.
                                if(Input.GetJoystickNames().Length > 0) {
                                        verboseText = verboseText + "controller search: " + Input.GetJoystickNames()[0] + "\n";
                                        if(Array.IndexOf(ps4Controllers, Input.GetJoystickNames()[0]) > -1) {
                                                platform = "PS4";
                                                controllerText = "PS4 Controller detected";
                                        }  else if(Array.IndexOf(XBoxOneControllers, Input.GetJoystickNames()[0]) > -1) {
                                                platform = "XBox";
                                                controllerText = "XBox One Controller detected";
                                        } else if(Array.IndexOf(switchControllers, Input.GetJoystickNames()[0]) > -1) {
                                                platform = "Switch";
                                                controllerText = "Switch Pro Controller detected"; 
                                        } else {
                                                platform = "Keys";
                                                controllerText = "Unknown controller detected, " + Input.GetJoystickNames()[0] + " applying mouse/keys";
                                        }
                                } else {
                                        platform = "Keys";
                                        controllerText = "No controller detected, using mouse/keys.";
                                }
                                // Saves the detected platform so that other scenes read the same
                                // choice.
                                PlayerPrefs.SetString("platform", platform);
                    }
            }
            // Each pad branch writes the full set of keys. "Keys" matches no branch, so the fields
            // below get whatever was stored before, or empty strings if nothing was. Update never
            // reads these fields while the platform is "Keys".
            if(platform == "XBox") {
                            PlayerPrefs.SetString("aButton", "joystick button 0");
                            PlayerPrefs.SetString("bButton", "joystick button 1");
                            PlayerPrefs.SetString("xButton", "joystick button 2");
                            PlayerPrefs.SetString("yButton", "joystick button 3");
                            PlayerPrefs.SetString("selectButton", "joystick button 6");
                            PlayerPrefs.SetString("startButton", "joystick button 7");
                            PlayerPrefs.SetString("lBumper", "joystick button 4");
                            PlayerPrefs.SetString("rBumper", "joystick button 5");
                            PlayerPrefs.SetString("lStick", "joystick button 8");
                            PlayerPrefs.SetString("rStick", "joystick button 9");
                            PlayerPrefs.SetString("lStick_horz", "xAxis");
                            PlayerPrefs.SetString("lStick_vert", "yAxis");
                            PlayerPrefs.SetString("rStick_horz", "axis4");
                            PlayerPrefs.SetString("rStick_vert", "axis5");

							PlayerPrefs.SetString("dPad_horz", "axis6");
                            PlayerPrefs.SetString("dPad_vert", "axis7");

                            PlayerPrefs.SetInt("triggerAxis", 1);
                            PlayerPrefs.SetString("lTrigger", "axis9");
                            PlayerPrefs.SetString("rTrigger", "axis10");
                            PlayerPrefs.SetString("lTriggerButton", "");
                            PlayerPrefs.SetString("rTriggerButton", "");
            } else if(platform == "PS4") {
                            PlayerPrefs.SetString("aButton", "joystick button 1");
                            PlayerPrefs.SetString("bButton", "joystick button 2");
                            PlayerPrefs.SetString("xButton", "joystick button 0");
                            PlayerPrefs.SetString("yButton", "joystick button 3");
                            PlayerPrefs.SetString("selectButton", "joystick button 8");
                            PlayerPrefs.SetString("startButton", "joystick button 9");
                            PlayerPrefs.SetString("lBumper", "joystick button 4");
                            PlayerPrefs.SetString("rBumper", "joystick button 5");
                            PlayerPrefs.SetString("lStick", "joystick button 10");
                            PlayerPrefs.SetString("rStick", "joystick button 11");
                            PlayerPrefs.SetString("lStick_horz", "xAxis");
                            PlayerPrefs.SetString("lStick_vert", "yAxis");
                            PlayerPrefs.SetString("rStick_horz", "axis3");
                            PlayerPrefs.SetString("rStick_vert", "axis4");
                            PlayerPrefs.SetString("dPad_horz", "axis7");
                            PlayerPrefs.SetString("dPad_vert", "axis8");
                            PlayerPrefs.SetInt("triggerAxis", 1);
                            PlayerPrefs.SetString("lTrigger", "axis6");
                            PlayerPrefs.SetString("rTrigger", "axis5");
                            PlayerPrefs.SetString("lTriggerButton", "");
                            PlayerPrefs.SetString("rTriggerButton", "");
            } else if(platform == "Switch") {
                            PlayerPrefs.SetString("aButton", "joystick button 1");
                            PlayerPrefs.SetString("bButton", "joystick button 2");
                            PlayerPrefs.SetString("xButton", "joystick button 0");
                            PlayerPrefs.SetString("yButton", "joystick button 3");
                            PlayerPrefs.SetString("selectButton", "joystick button 13");
                            PlayerPrefs.SetString("startButton", "joystick button 12");
                            PlayerPrefs.SetString("lBumper", "joystick button 4");
                            PlayerPrefs.SetString("rBumper", "joystick button 5");
                            PlayerPrefs.SetString("lStick", "joystick button 10");
                            PlayerPrefs.SetString("rStick", "joystick button 11");
                            PlayerPrefs.SetString("lStick_horz", "xAxis");
                            PlayerPrefs.SetString("lStick_vert", "yAxis");
                            PlayerPrefs.SetString("rStick_horz", "axis3");
                            PlayerPrefs.SetString("rStick_vert", "axis4");
							PlayerPrefs.SetString("dPad_horz", "axis5");
                            PlayerPrefs.SetString("dPad_vert", "axis6");
                            // On "Switch" the triggers are plain buttons, so the axis names are
                            // left empty and the button names are filled, with triggerAxis set to
                            // 0.
                            PlayerPrefs.SetInt("triggerAxis", 0);
                            PlayerPrefs.SetString("lTrigger", "");
                            PlayerPrefs.SetString("rTrigger", "");
                            PlayerPrefs.SetString("lTriggerButton", "joystick button 6");
                            PlayerPrefs.SetString("rTriggerButton", "joystick button 7");
            }
                                // The fields are always loaded from the prefs rather than from the
                                // literals above, so the fields and the stored bindings stay
                                // identical.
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
                                triggerAxis = PlayerPrefs.GetInt("triggerAxis");
                                lTrigger = PlayerPrefs.GetString("lTrigger");
                                rTrigger = PlayerPrefs.GetString("rTrigger");
                                lTriggerButton = PlayerPrefs.GetString("lTriggerButton");
                                rTriggerButton = PlayerPrefs.GetString("rTriggerButton");
    }

    /// <summary>
    /// Picks the loading-screen image for the next load and saves its name in "slate"; Start loads
    /// it into loadingImage.
    /// </summary>
    void setLevelSlate() {
      // Random.Range with integer bounds excludes the maximum, so slatePicker is 0 to 219. The
      // first bucket covers 0 to 10 (11 values) and each later bucket covers 10 values.
      int slatePicker = UnityEngine.Random.Range(0, 220);
      if(slatePicker <= 10) {
              PlayerPrefs.SetString("slate", "loading_C_Elder");
      } else if (slatePicker <= 20) {
              PlayerPrefs.SetString("slate", "loading_C_Newt");
      } else if (slatePicker <= 30) {
              PlayerPrefs.SetString("slate", "loading_C_Parrot");
      } else if (slatePicker <= 40) {
              PlayerPrefs.SetString("slate", "loading_C_Wand");
      } else if (slatePicker <= 50) {
              PlayerPrefs.SetString("slate", "loading_F_Elder");
    } else if (slatePicker <= 60) {
              PlayerPrefs.SetString("slate", "loading_F_Newt");
      } else if (slatePicker <= 70) {
              PlayerPrefs.SetString("slate", "loading_F_Parrot");
      } else if (slatePicker <= 80) {
              PlayerPrefs.SetString("slate", "loading_F_Wand");
      } else if (slatePicker <= 90) {
              PlayerPrefs.SetString("slate", "loading_Forest_Newt");
    } else if (slatePicker <= 100) {
              PlayerPrefs.SetString("slate", "loading_Forest_Parrot");
      } else if (slatePicker <= 110) {
              PlayerPrefs.SetString("slate", "loading_Forest_Wand");
      } else if (slatePicker <= 120) {
              PlayerPrefs.SetString("slate", "loading_G_Elder");
      } else if (slatePicker <= 130) {
              PlayerPrefs.SetString("slate", "loading_G_Newt");
    } else if (slatePicker <= 140) {
              PlayerPrefs.SetString("slate", "loading_G_Parrot");
      } else if (slatePicker <= 150) {
              // Both this bucket and the next pick the same image, so "loading_G_Wand" covers 141
              // to 160, twice the usual share.
              PlayerPrefs.SetString("slate", "loading_G_Wand");
      } else if (slatePicker <= 160) {
              PlayerPrefs.SetString("slate", "loading_G_Wand");
    } else if (slatePicker <= 170) {
              PlayerPrefs.SetString("slate", "loading_Gen_Burst");
      } else if (slatePicker <= 180) {
              PlayerPrefs.SetString("slate", "loading_Gen_NewtSleep");
      } else if (slatePicker <= 190) {
              PlayerPrefs.SetString("slate", "loading_Gen_Owl");
      } else if (slatePicker <= 200) {
              PlayerPrefs.SetString("slate", "loading_Gen_Wings");
      } else if (slatePicker <= 210) {
              PlayerPrefs.SetString("slate", "loading_Parrot_King");
    } else {
            PlayerPrefs.SetString("slate", "loading_Parrot_Newt");
      }
    }

    /// <summary>
    /// Builds mainMenuLocalizations for the code at currentLocalization, keeping the 18-entry
    /// layout described at its field. If the code matches no branch, the array is left as it was.
    /// setLocalizationString has already set languageMessage, so the branches that set it again
    /// change nothing.
    /// </summary>
    void setLocalizations() {
        if(localizations[currentLocalization] == "EN") {
            mainMenuLocalizations = new string[]{"No", "Yes", "Play", "Back", "Options", "New Game", "Continue", "Sensitivity", "Invert Cam", "Volume", "Low", "Med", "Max", "Off", "Reset Game? All progress will be erased!", "Resolution", "Full Screen", "Controls"};
           
        } else if(localizations[currentLocalization] == "ES") {
            languageMessage = "Español";
                mainMenuLocalizations = new string[]{"No", "Si", "Jugar", "Atrás", "Opciones", "Juego Nuevo", "Continuar", "Sensitividad", "Cam Invertida", "Volumen", "Bajo", "Med", "Max", "Apagado", "¿Quieres resetear el Juego completo? Todo el progreso será borrado", "Resolución", "Pantalla Completa", "Controles"};
           
        } else if(localizations[currentLocalization] == "FR") {
            languageMessage = "Français";
                mainMenuLocalizations = new string[]{"Non", "Oui", "Jouer", "Retour", "Options", "Nouveau Jeu", "Continuer", "Délicatesse", "Vision Inverée", "Intensité", "Bas", "Moy", "Max", "Éteint", "Voulez-vous recommencer le jeu? Toute progression sera effacée", "Résolution", "Plein Écran", "Controles"};
           
        } else if (localizations[currentLocalization] == "IT") {
            languageMessage = "Italiano";
                mainMenuLocalizations = new string[]{"No", "Si", "Gioca", "Indietro", "Opzioni", "Nuovo Gioco", "Continua", "Sensibilità", "Inverti Camera", "Volume", "Basso", "Medio", "Max", "Off", "Vuoi ricominciare il gioco? Tutti i tuoi progressi verranno cancellati", "Risoluzione", "Schermo Intero", "Controls"};
        
         } else if (localizations[currentLocalization] == "NL") {
            languageMessage = "Dutch";
                mainMenuLocalizations = new string[]{"Nee", "Ja", "Speel", "Terug", "Opties", "Nieuw Spel", "Doorgaan", "Gevoeligheid", "Camera Omdraaien", "Volume", "Laag", "Middel", "Maximaal", "Uit", "Spel Terugzetten? Alle vooruitgang wordt verwijderd!", "Resolutie", "Volledig Scherm", "Controls"};
        
        } if (localizations[currentLocalization] == "DE") {
            languageMessage = "Deutsch";
                mainMenuLocalizations = new string[]{"Nein", "Ja", "Spielen", "Zurück", "Optionen", "Neues Spiel", "fortsetzen", "Empfindlichkeit", "Kamera invertieren", "Lautstärke", "Gering", "Mittel", "Maximal", "Aus", "Spieldaten löschen? Dein Fortschritt geht verloren!", "Auflösung", "Vollbild", "Controls"};
        } 
        if(localizations[currentLocalization] == "PR") {
                mainMenuLocalizations = new string[]{"Não", "Sim", "Jogar", "Trás", "Opções", "Novo Jogo", "Continuar", "Sensibilidade", "Inverter Cam", "Volume", "Baixo", "Médio", "Máximo", "Desligado", "Recomeçar? Todo o processo será apagado!", "Resolução", "Tela Cheia", "Controls"};
        } else if (localizations[currentLocalization] == "JP") {
            languageMessage = "日本語";
                mainMenuLocalizations = new string[]{"No", "Yes", "Play", "Back", "Options", "New Game", "Continue", "Sensitivity", "Invert Look", "Volume", "Low", "Med", "Max", "Off", "Reset all?", "Resolution", "Full Screen", "Controls"};
            
        }
    }

    /// <summary>
    /// Sets the language name shown in options, then rebuilds the strings and the background. An
    /// index whose code is not recognised, such as 0 ("none") on first run, has its entry in
    /// localizations rewritten to "EN". This gives the language picker English Yes/No strings
    /// before anything is chosen.
    /// </summary>
    void setLocalizationString() {
        if(localizations[currentLocalization] == "EN") {
            languageMessage = "English";
        } else if (localizations[currentLocalization] == "DE") {
            languageMessage = "Deutsch";
        } else if(localizations[currentLocalization] == "ES") {
            languageMessage = "Español";
        } else if(localizations[currentLocalization] == "FR") {
            languageMessage = "Français";
        } else if (localizations[currentLocalization] == "IT") {
            languageMessage = "Italiano";
        } else if (localizations[currentLocalization] == "JP") {
            languageMessage = "日本語";
        } else if (localizations[currentLocalization] == "NL") {
            languageMessage = "Dutch";
        } else if (localizations[currentLocalization] == "PR") {
            languageMessage = "Portuguese";
        } else {
            // This changes the shared array for the lifetime of the component, so a later lookup
            // at the same index also gives "EN".
            localizations[currentLocalization] = "EN";
            languageMessage = "English";
        }
        setLocalizations();
        setupControllerImages();
    }


/// <summary>
/// Loads the options background by platform from Resources. For example, "PS4" loads
/// "GUI/controllerScreens/Menu_PS4".
/// </summary>
void setupControllerImages() {
            string s1 = "GUI/controllerScreens/Menu_" + platform;
            controllerImage = Resources.Load(s1) as Texture2D;
}

/// <summary>
/// Fills the role icons with the current platform's textures, then reloads the background. It must
/// run after platform is final, which is why Start and the Update hotkeys call it after
/// setControllerBind.
/// </summary>
void setupControllerUI() {
        if(platform == "XBox") {
                xButtonImage = xBoxButton_x;
                yButtonImage = xBoxButton_y;
                aButtonImage = xBoxButton_a;
                bButtonImage = xBoxButton_b;
                lBumperImage = xBoxButton_lBumper;
                rBumperImage = xBoxButton_rBumper;
        } else if (platform == "PS4") {
                xButtonImage = playstationButton_square;
                yButtonImage = playstationButton_triangle;
                aButtonImage = playstationButton_x;
                bButtonImage = playstationButton_o;
                lBumperImage = playstationButton_lBumper;
                rBumperImage = playstationButton_rBumper;
        } else if (platform == "Switch") {
                // On "Switch" each role takes the texture of the opposite letter: the x role uses
                // _y, the y role uses _x, the a role uses _b and the b role uses _a. This matches
                // the button numbers bound for that platform.
                xButtonImage = wiiuButton_y;
                yButtonImage = wiiuButton_x;
                aButtonImage = wiiuButton_b;
                bButtonImage = wiiuButton_a;
                lBumperImage = wiiuButton_lBumper;
                rBumperImage = wiiuButton_rBumper;
        } else {
        // The keyboard roles match the keys in Update: "a" for x, "w" for y, "s" for a, "d" for b
        // and "q" for lBumper. rBumperImage is not changed here, and OnGUI does not draw it for
        // "Keys".
        xButtonImage = aKey;
        yButtonImage = wKey;
        aButtonImage = sKey;
        bButtonImage = dKey;
        lBumperImage = qKey;
        }
                setupControllerImages();
}

	/// <summary>
	/// Order matters: the language and the "settingsOK" check run before the stored values are
	/// read, the audio sources exist before any clickNow call, and detection runs before the icons
	/// are chosen from platform.
	/// </summary>
	void Start () {
        // A missing pref reads as 0, so a first launch gets full volume. A volume deliberately set
        // to 0 is also raised to 1 here.
        if(PlayerPrefs.GetFloat("volume") == 0) {
        PlayerPrefs.SetFloat("volume", 1f);
        }
		Cursor.visible = false;
		Screen.lockCursor = true;
        // The intro video starts only when a language was already chosen. On first run it starts
        // when the language is confirmed in Update.
        if (PlayerPrefs.GetInt("localization") >= 1)
         {
             startVideo();
         }
         string lastLevelCheck = PlayerPrefs.GetString("lastLevel");
         // A saved level whose name contains "demo" is cleared and the game is reset. startOver
         // then reloads this scene, and the next Start finds "lastLevel" empty.
         if(lastLevelCheck.Contains("demo"))  {
          PlayerPrefs.SetString("lastLevel", string.Empty);
          startOver();
         }

         // Records whether the screen is 16:10 or narrower. For example, 1920x1200 gives 1.6,
         // which stores 1, while 1920x1080 gives about 1.78, which stores 0.
         if ((float)Screen.width / Screen.height <= 1.6f) {
             PlayerPrefs.SetInt("16x10", 1);
         } else {
             PlayerPrefs.SetInt("16x10", 0);
         }


        // Loads the strings before the first OnGUI call, which indexes mainMenuLocalizations.
        getLocalization();
        Time.timeScale = 1f;
        setLevelSlate();
        if(PlayerPrefs.GetInt("settingsOK") < 1 ) {
            resetPlayer();
        }
            volume = PlayerPrefs.GetFloat("volume");
            AudioListener.volume = volume;
            invertType = PlayerPrefs.GetInt("invert");
            alternativeControls = PlayerPrefs.GetInt("alternativeControls") > 0;
            // Creates the menu music and the click and baby sounds from the inspector prefabs,
            // using clips loaded from Resources.
            AudioSource mainMenuLoop = Instantiate(audioLoop, new Vector3(0, 0, 0), Quaternion.identity);
            mainMenuLoop.clip = Resources.Load("audio/music/misc/mainMenuMusic_8-1") as AudioClip;
            mainMenuLoop.Play();
            clickSound = Instantiate(audioClip, new Vector3(0, 0, 0), Quaternion.identity);
            clickSound.clip = Resources.Load("audio/sfx/guiClick") as AudioClip;
            babySound = Instantiate(audioClip, new Vector3(0, 0, 0), Quaternion.identity);
            babySound.clip = Resources.Load("audio/sfx/guiBaby") as AudioClip;
        
        // Uses the slate that setLevelSlate chose a few lines earlier.
        loadingImage = Resources.Load("GUI/loadingScreens/" + PlayerPrefs.GetString("slate")) as Texture2D;
        menuBoxImage = Resources.Load("GUI/mainMenu/menuBox") as Texture2D;
        PlayerPrefs.SetInt("loggedIn", 1);
        PlayerPrefs.SetString("version", myVersion);
        loadingNow = false;
        if(PlayerPrefs.GetString("lastLevel") != string.Empty) {
        continuer = true;
        }
        // This first saves the inspector platform, which may be empty. setControllerBind then
        // overwrites it when it detects a controller.
        PlayerPrefs.SetString("platform", platform);
        setControllerBind();
        setupControllerUI();
	}

/// <summary>
/// Marks the settings as accepted so the next Start does not reset progress, then loads firstScene.
/// </summary>
void startNew() {
        clickNow();
		PlayerPrefs.SetInt("settingsOK", 1);
        SceneManager.LoadScene(firstScene);
}

/// <summary>
/// Keeps only the volume through DeleteAll. The stored language, platform and progress are all
/// cleared, so the reloaded scene shows the language picker again. "settingsOK" is cleared too, so
/// resetPlayer also runs in the next Start.
/// </summary>
void startOver() {
float saveVolume = PlayerPrefs.GetFloat("volume");
          PlayerPrefs.DeleteAll();
          PlayerPrefs.SetFloat("volume", saveVolume);
          resetPlayer();
          int currentLevel = SceneManager.GetActiveScene().buildIndex;
          // SceneManager.LoadScene finishes on the next frame, so the demo times below are still
          // written before the reload.
          SceneManager.LoadScene(currentLevel);
          // When demoLogo is set, ten level time prefs are seeded with 3000.
          if(demoLogo != null) { 
            PlayerPrefs.SetFloat("Forest1Time", 3000f);
            PlayerPrefs.SetFloat("Forest2Time", 3000f);
            PlayerPrefs.SetFloat("Forest3Time", 3000f);
            PlayerPrefs.SetFloat("Forest4Time", 3000f);
            PlayerPrefs.SetFloat("Forest5Time", 3000f);
            PlayerPrefs.SetFloat("Forest6Time", 3000f);
            PlayerPrefs.SetFloat("Clouds1Time", 3000f);
            PlayerPrefs.SetFloat("Clouds2Time", 3000f);
            PlayerPrefs.SetFloat("Islands1Time", 3000f);
            PlayerPrefs.SetFloat("Islands2Time", 3000f);
          }
}

	/// <summary>
	/// Creates the menu video object from the Resources prefab "video/mainMenuVideo". Nothing else
	/// in this class keeps a reference to it.
	/// </summary>
	void startVideo () { 
        GameObject nowVideo;
				nowVideo = Instantiate(Resources.Load("video/mainMenuVideo"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
	}

    /// <summary>
    /// Flips the flag and stores it as 1 or 0 in "alternativeControls", where Start reads it back.
    /// </summary>
    void toggleAlternativeControls() {
            clickNow();
            alternativeControls = !alternativeControls;
            if(alternativeControls) {
            PlayerPrefs.SetInt("alternativeControls", 1);
            } else {
            PlayerPrefs.SetInt("alternativeControls", 0);
            }
            setupControllerImages();
    }

	/// <summary>
	/// Handles global keys first, then the same screen order as OnGUI: language picker, options,
	/// reset panel, main menu. Pad buttons are read through the bound names, and "Keys" uses the
	/// letters w, a, s, d, q and r.
	/// </summary>
	void Update () {
    // Escape quits from every screen except options. From options, the b button or "d" key goes
    // back instead.
    if(Input.GetKeyDown("escape") && options == false) {
            Application.Quit();
    }

			// The "x", "p", "n" and "k" keys force the platform at any time, then rebind the
			// inputs and reload the icons for it.
			if(Input.GetKeyDown("x")) { 
                    clickNow();
				platform = "XBox";
                PlayerPrefs.SetString("platform", platform);
                setControllerBind();
                setupControllerUI();
			}

			if(Input.GetKeyDown("p")) {
                    clickNow();
				platform = "PS4";
                PlayerPrefs.SetString("platform", platform);
                setControllerBind();
                setupControllerUI();
			}
            if(Input.GetKeyDown("n")) {
                    clickNow();
                    platform = "Switch";
                    PlayerPrefs.SetString("platform", platform);
                    setControllerBind();
                    setupControllerUI();
            }
			if(Input.GetKeyDown("k")) {
                    clickNow();
				platform = "Keys";
                PlayerPrefs.SetString("platform", platform);
                setControllerBind();
                setupControllerUI();
			}
            
            // First-run picker, in two steps. While tempLocale is 0, each input picks a language
            // and previews it at once. After that, a/"s" confirms by saving the pref, and b/"d"
            // goes back to picking.
            if(PlayerPrefs.GetInt("localization") < 1) {
                    if(tempLocale < 1) {
                            if(platform != "Keys") {
                                    // The a button picks 3 and the b button or rBumper picks 2.
                                    // Whichever input fires last in this frame wins.
                                    if (Input.GetButtonDown(aButton)) { 
                                            clickNow();
                                            tempLocale = 3;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                    }  
                                    if (Input.GetButtonDown(bButton) || Input.GetButtonDown(rBumper)) {
                                            clickNow();
                                            tempLocale = 2;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                                
                                    } 
                                    if (Input.GetButtonDown(xButton)) { 
                                            clickNow();
                                            tempLocale = 7;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                    }  
                                    if (Input.GetButtonDown(yButton)) {
                                            clickNow();
                                            tempLocale = 1;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                                
                                    } 
                                    // Axis values are read every frame, not only on press. A held
                                    // D-pad still selects only once, because tempLocale becomes
                                    // non-zero and the next frame goes to the confirm branch.
                                    if (Input.GetAxis(dPad_horz) < -0.5) { 
                                            clickNow();
                                            tempLocale = 4;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                    } 
                                    if (Input.GetAxis(dPad_vert) > 0.5) { 
                                            clickNow();
                                            tempLocale = 5;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                    } 
                                    
                                    
                                    if (Input.GetAxis(dPad_vert) < -0.5) {
                                            clickNow();
                                         tempLocale = 6;
                                            currentLocalization = tempLocale;
                                            setLocalizationString();
                                                
                                    }
                            } else {
                                if(Input.GetKeyDown("w")) { 
                                    tempLocale = 3;
                                    clickNow();
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 }
                                 if(Input.GetKeyDown("e")) { 
                                    tempLocale = 2;
                                    clickNow();
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 }
                                 if(Input.GetKeyDown("s")) {
                                    clickNow();
                                    tempLocale = 4;
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 }
                                 if(Input.GetKeyDown("a")) {
                                    clickNow();
                                    tempLocale = 5;
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 }
                                 if(Input.GetKeyDown("d")) {
                                    clickNow();
                                    tempLocale = 6;
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 }
                                 if(Input.GetKeyDown("q")) { 
                                    tempLocale = 1;
                                    clickNow();
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 } 
                                  if(Input.GetKeyDown("r")) { 
                                    tempLocale = 7;
                                    clickNow();
                                    currentLocalization = tempLocale;
                                    setLocalizationString();
                                 } 
                            }
                    } else {
                             // Holding rBumper on a pad switches this step to the keyboard branch,
                             // so only "s" and "d" act while it is held.
                             if(platform != "Keys" && !Input.GetButton(rBumper)) {
                                    if (Input.GetButtonDown(aButton)) { 
                                            clickNow();
                                            startVideo();
                                            // Saving the pref ends the picker. On the next frame,
                                            // both OnGUI and Update go to the main menu.
                                            PlayerPrefs.SetInt("localization", tempLocale);
                                    }  
                                    if (Input.GetButtonDown(bButton)) {
                                            clickNow();
                                            // Only tempLocale is cleared. The previewed language
                                            // stays in currentLocalization until another one is
                                            // picked.
                                            tempLocale = 0;
                                                
                                    } 
                             } else {
                                    if(Input.GetKeyDown("s")) { 
                                     clickNow();
                                            startVideo();
                                            PlayerPrefs.SetInt("localization", tempLocale);
                                     }  
                                    if (Input.GetKeyDown("d")) {
                                            clickNow();
                                            tempLocale = 0;
                                                
                                    } 
                             }
                    }
            } else {
                        // The options inputs match the rows OnGUI draws, and b or "d" closes the
                        // panel and sets "settingsOK" so later launches skip resetPlayer. On the
                        // keyboard there is no key for the controls toggle; it can only be
                        // clicked.
                        if (options == true) {
                                        if(platform != "Keys") {
                                            if (Input.GetButtonDown(aButton)) {
                                                changeVolume();
                                            }
                                            if (Input.GetButtonDown(bButton)) { 
                                                clickNow();
                                                PlayerPrefs.SetInt("settingsOK", 1);
                                                options = !options;
                                            }
                                            if (Input.GetButtonDown(xButton)) {  
                                                changeInvert();
                                            }
                                            if (Input.GetButtonDown(yButton)) {  
                                                changeSensitivity();
                                            }
                                            if (Input.GetButtonDown(lBumper)) {  
                                                changeLocalization();
                                            }
                                             if (Input.GetButtonDown(rBumper)) {  
                                                    toggleAlternativeControls();
                                            }
                                        } else {
                                            if (Input.GetKeyDown("s")) {  
                                                    changeVolume();
                                                
                                            }
                                            if (Input.GetKeyDown("d")) {
                                                    clickNow();
                                                PlayerPrefs.SetInt("settingsOK", 1);
                                                    options = !options;
                                                
                                            } 
                                            if (Input.GetKeyDown("a")) {  
                                                    changeInvert();
                                                
                                            }
                                            if (Input.GetKeyDown("w")) {  
                                                     changeSensitivity();
                                                
                                            }
                                            if (Input.GetKeyDown("q")) {
                                                    changeLocalization();
                                                
                                            }
                                    }
                        } else if (confirmRestart) {
                             // The same rBumper rule as on the picker applies here. Yes on a or
                             // "s" erases progress through startOver, and No on b or "d" returns
                             // to the menu.
                             if(platform != "Keys" && !Input.GetButton(rBumper)) {
                                if (Input.GetButtonDown(aButton)) {
                                    clickNow();
                                 startOver();
                                }
                                if (Input.GetButtonDown(bButton)) {
                                    clickNow();
                                        confirmRestart = false;
                                }
                            } else {
                                    if (Input.GetKeyDown("s")) {
                                    clickNow();
                                 startOver();
                                }
                                if (Input.GetKeyDown("d")) {
                                        clickNow();
                                    confirmRestart = false;
                                }
                            }

                        } else if(platform != "Keys") {
                            // Acts as Continue when a save exists and as Play otherwise. On Play,
                            // startNew plays its own click as well, so two clicks sound.
                            if (Input.GetButtonDown(aButton)) {
                                clickNow();
                                if(continuer == true) {
                                    continueNow();
                                } else {
                                    startNew();
                                }
                            }
                             if (Input.GetButtonDown(bButton)) {
                                clickNow();
                               options = !options;
                            }
                            // The x button or "a" key opens the reset panel even when no save
                            // exists and the menu shows no New Game row.
                            if (Input.GetButtonDown(xButton)) {
                                clickNow();
                                confirmRestart = true;
                            }
                        } else {
                            if (Input.GetKeyDown("s"))  {
                                clickNow();
                                if(continuer == true) {
                                    continueNow();
                                } else {
                                    startNew();
                                }
                            } 
                             if (Input.GetKeyDown("d")) {  
                                 clickNow();
                                options = !options;
                            }
                            if (Input.GetKeyDown("a")) {
                                 clickNow();
                                confirmRestart = true;
                            }
                        }
                    }
		}


}
