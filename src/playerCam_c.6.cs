/*
 * Draws the class's immediate-mode GUI from one OnGUI call: stacked world-achievement banners,
 * then one screen chosen from the flags showSlate, mapMode, showExit, showBadges, showControls,
 * levelEnd, levelEnding and levelStart and from achievementsToShow. The screens are the map's
 * badge browser, the map and in-level pause and controls menus, the end-of-level achievement
 * reveal and results menu, and the in-level HUD. Most button presses are passed on as constants to
 * activateButton. The exceptions are the results screen, which sets levelStart and levelEnd and
 * calls loadThisLevel or loadNextLevel, and the map's controls back button, which clears
 * showControls itself. Earned badges are read from PlayerPrefs keys built from a realm name, a
 * level number and an achievement suffix, and are drawn as textures loaded from Resources. Layout
 * is expressed in fractions of Screen.width and Screen.height, so positions scale with resolution.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class playerCam_c : MonoBehaviour {

    // variables for a better menu section
    void OnGUI()
    {
        // pixel_x is a 32nd of the screen width and pixel_y about an 18th of the height, and most
        // menu rectangles are multiples of them. At 1920x1080 pixel_x is 60 and pixel_y about
        // 59.99, so on 16:9 they are nearly equal. At 1024x768 they are 32 and about 42.7, so
        // rectangles sized only in pixel_y shift relative to width-based positions.
        float pixel_x = Screen.width * .03125f;
        float pixel_y = Screen.height * .055555f;

        // GUI.skin is reassigned on every call, so the alignment, font size and colour changes
        // below are written into the styles of GUI_Skin itself. They carry over from one call to
        // the next until something overwrites them.
        GUI.skin = GUI_Skin;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;

        // A label font size of 1000 marks an unset size, and only then is it replaced by 2.4% of
        // the width: 1920 * 48 * 0.0005 = 46.08, rounded to 46. Once replaced, the value no longer
        // equals 1000, so this runs again only if something writes 1000 back into the style.
        if (GUI.skin.label.fontSize == 1000)
        {
            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * 48 * .0005f);
        }

        // While showSlate is set nothing is drawn, and control goes straight to the alignment
        // reset at the end of the method.
        if (showSlate)
        {
            // do nothing if we are
        }
        else
        {
            // camImage is a square whose side is 20% of the screen width, centred horizontally on
            // the top edge: at 1920 wide it is 384 pixels square starting at x 768.
            if (showCamInfo)
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, 0, Screen.width * 0.2f, Screen.width * 0.2f), camImage);

            GUI.skin.box.alignment = TextAnchor.MiddleCenter;
            // Box text is 1.6% of the width (1920 * 0.5 * 0.032 = 30.72, rounded to 31). The tint
            // boxes and the achievement caption use this size, except where the map pause menu
            // sets its own.
            GUI.skin.box.fontSize = Mathf.RoundToInt(Screen.width * .5f * .032f);

            // The banners are drawn before any screen-specific branch, and IMGUI paints in call
            // order, so anything those branches draw lands on top of them. worldAchievements is
            // the banner count, and worldAchievementNames is indexed by the loop counter, so it
            // must hold at least that many entries.
            if (worldAchievements > 0)
            {
                // These strings live outside the loop and change only on a name match. A banner
                // whose name matches nothing in badgeLiteralNames therefore shows the previous
                // banner's text, or empty text if it is the first.
                string _levelTitleLoc = string.Empty;
                string _levelNameLoc = string.Empty;
                string _achievementName = string.Empty;

                // Vertical slot of the current banner, measured in banner heights. It starts at
                // 0.2 and grows by 1.05 per banner, which leaves a gap of 5% of a banner height
                // between neighbours.
                float _achievementSpotTop = .2f;

                for (int i = 0; i < worldAchievements; i++)
                {
                    // Each banner texture is loaded from Resources as achievements/world_ plus the
                    // achievement name. The as-cast yields null when the asset is missing or is
                    // not a texture.
                    Texture2D worldBadge = Resources.Load("achievements/world_" + worldAchievementNames[i]) as Texture2D;

                    // worldAchievementTop is a class member, not a local, so after the loop it
                    // still holds the top of the last banner. Example at 1920x1080 with
                    // worldAchievementWidth 0.4: a banner is 768 wide and 192 high. The first top
                    // is 54 + 0.2 * 192 = 92.4 and the second is 54 + 1.25 * 192 = 294.
                    worldAchievementTop = (Screen.height * 0.05f) + (_achievementSpotTop * Screen.width * worldAchievementWidth / 4);

                    // The banner is centred by subtracting half its width from the screen centre.
                    // Screen.width / 2 is integer division, so on an odd width the centre falls
                    // half a pixel to the left. With the numbers above, the banner spans x 576 to
                    // 1344.
                    GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * worldAchievementWidth / 2, worldAchievementTop,
                        Screen.width * worldAchievementWidth, Screen.width * worldAchievementWidth / 4), worldBadge);
                    // Banner text is 1.1% of the width, which is 21 at 1920. The lower-left
                    // alignment set here stays on the shared label style until a later branch sets
                    // its own.
                    GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .022f);
                    GUI.skin.label.alignment = TextAnchor.LowerLeft;


                    // badgeLiteralNames, badgesLocalizations and badgesNames are parallel lists:
                    // the index of the matching literal name picks both the description and the
                    // title. The scan does not stop at a match, so with duplicate names the last
                    // one wins. The two text lists need at least as many entries as
                    // badgeLiteralNames.
                    for (int j = 0; j < badgeLiteralNames.Count; j++)
                    {
                        if (worldAchievementNames[i] == badgeLiteralNames[j])
                        {
                            _levelNameLoc = badgesLocalizations[j];
                            _levelTitleLoc = badgesNames[j];
                        }
                    }

                    GUI.skin.label.normal.textColor = Color.white;
                    // The title sits inside the banner, 35% of its width from the left edge and
                    // 10% of its height from the top. It fills a box 60% of the banner wide and
                    // 35% high and is drawn in white.
                    GUI.Label(new Rect((Screen.width / 2f) - (Screen.width * worldAchievementWidth / 2) + Screen.width * worldAchievementWidth * 0.35f, worldAchievementTop + Screen.width * worldAchievementWidth / 4 * 0.1f, Screen.width * worldAchievementWidth * .6f, Screen.width * worldAchievementWidth / 4 * .35f), _levelTitleLoc);

                    GUI.skin.label.normal.textColor = Color.black;
                    // The description uses the same column and box size but starts 51.5% of the
                    // way down the banner. It is drawn in black so it stands apart from the white
                    // title.
                    GUI.Label(new Rect((Screen.width / 2f) - (Screen.width * worldAchievementWidth / 2) + Screen.width * worldAchievementWidth * 0.35f, worldAchievementTop + Screen.width * worldAchievementWidth / 4 * 0.515f, Screen.width * worldAchievementWidth * .6f, Screen.width * worldAchievementWidth / 4 * .35f), _levelNameLoc);
                    // Colour goes back to white so that later labels which set no colour of their
                    // own are not left black.
                    GUI.skin.label.normal.textColor = Color.white;

                    _achievementSpotTop += 1.05f;
                }
            }

            // Map screens: with showExit set, a menu is open over the map, either the badge
            // browser or the pause and controls menus. Without showExit nothing further is drawn
            // for the map.
            if (mapMode)
            {
                if (showExit)
                {
                    // The badge browser covers the whole screen. It draws its own tint, a back
                    // control and realm paging, then either the World badge board or the level
                    // grid for one realm.
                    if (showBadges)
                    {
                        // badgeFrame is laid over every cell and summary tile of a realm page. The
                        // World board draws its banner textures without it.
                        Texture2D badgeFrame = Resources.Load("achievements/frame") as Texture2D;
                        // On the World board, titles are white and descriptions black; text colour
                        // goes back to white once the board is finished.
                        Color badgeTitleColor = Color.white;
                        Color badgeTextColor = Color.black;

                        string realmName = string.Empty;
                        string currentRealm = string.Empty;
                        string labelText = string.Empty;
                        string labelBadge = string.Empty;

                        // currentShowBadges picks the page: 0 World, 1 Forest, 2 Clouds, 3
                        // Islands. Any other value, including negatives and 4 and above, falls
                        // through to Glacier. realmName serves as display text and as the prefix
                        // of PlayerPrefs keys and texture paths on realm pages, so these spellings
                        // must match the saved keys and the asset names.
                        if (currentShowBadges == 0)
                        {
                            realmName = "World";
                        }
                        else if (currentShowBadges == 1)
                        {
                            realmName = "Forest";
                        }
                        else if (currentShowBadges == 2)
                        {
                            realmName = "Clouds";
                        }
                        else if (currentShowBadges == 3)
                        {
                            realmName = "Islands";
                        }
                        else
                        {
                            realmName = "Glacier";
                        }

                        // tint screen - begin achievements section
                        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);

                        // The default label size in the browser is 1.2% of the width, 23 at 1920.
                        // The realm title and the World board set their own sizes later.
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);

                        // Either the B icon or the text button sends BADGES to activateButton.
                        // Because || short-circuits, the text button is not processed in an event
                        // where the icon reports a click. At 1080 high, pixel_y is about 60, so
                        // the icon is a 60 pixel square at (30, 30) and the text button is 120
                        // wide from x 96.
                        if (GUI.Button(new Rect(pixel_y / 2, pixel_y / 2, pixel_y, pixel_y), bButtonImage) ||
                            GUI.Button(new Rect(1.6f * pixel_y, pixel_y / 2, pixel_y * 2, pixel_y), mainMenuLocalizations[20].ToString()))
                        {
                            activateButton(BADGES);
                        }

                        // Only keyboard play gets clickable arrows and the left/right keys for
                        // paging realms. Other platforms just show the bumper images as hints.
                        // OnGUI runs more than once a frame, so a key pages only in the repaint.
                        if (platform == "Keys")
                        {
                            // These assignments overwrite the lBumperImage and rBumperImage fields
                            // on each call, not local copies, so the arrow textures stay in those
                            // fields afterwards.
                            lBumperImage = Resources.Load("GUI/hub/leftArrow") as Texture2D;
                            rBumperImage = Resources.Load("GUI/hub/rightArrow") as Texture2D;

                            // The left arrow sits 1.8 pixel_y from the left and 1.5 pixel_y down,
                            // (108, 90) at 1080 high. A click, or a left key press in the repaint
                            // event, sends PREVIOUSBADGES.
                            if (GUI.Button(new Rect(1.8f * pixel_y, pixel_y * 1.5f, pixel_y, pixel_y), lBumperImage) ||
                                (Input.GetKeyDown("left") && Event.current.type == EventType.Repaint))
                            {
                                activateButton(PREVIOUSBADGES);
                            }

                            // The right arrow sits 3.8 pixel_y further right, at x 336 on a 1080
                            // high screen. It sends NEXTBADGES.
                            if (GUI.Button(new Rect(5.6f * pixel_y, pixel_y * 1.5f, pixel_y, pixel_y), rBumperImage) ||
                                (Input.GetKeyDown("right") && Event.current.type == EventType.Repaint))
                            {
                                activateButton(NEXTBADGES);
                            }
                        }
                        else
                        {
                            // On other platforms the same two spots show the bumper images as
                            // plain textures, and they are not clickable here.
                            GUI.DrawTexture(new Rect(1.8f * pixel_y, pixel_y * 1.5f, pixel_y, pixel_y), lBumperImage);
                            GUI.DrawTexture(new Rect(5.6f * pixel_y, pixel_y * 1.5f, pixel_y, pixel_y), rBumperImage);
                        }

                        // Realm pages (currentShowBadges 1 and above) get a large realm emblem
                        // with a title; the World page shows its header image instead.
                        if (currentShowBadges > 0)
                        {
                            // achievements per realm
                            currentRealm = realmName + "AllLevels";
                            // The emblem path is achievements/ plus the realm plus AllLevels, e.g.
                            // achievements/CloudsAllLevels for page 2. currentRealm is reused in
                            // the realm grid below, where each cell overwrites it.
                            Texture2D realmBadge = Resources.Load("achievements/" + currentRealm) as Texture2D;

                            // realmImageLeft and realmImageTop place the emblem as fractions of
                            // width and height, and realmImageScale sizes it as a square fraction
                            // of the width. For example, scale 0.1 gives a 192 pixel square at
                            // 1920 wide.
                            GUI.DrawTexture(new Rect(Screen.width * realmImageLeft, Screen.height * realmImageTop, Screen.width
                                * realmImageScale, Screen.width * realmImageScale), realmBadge);
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .048f);
                            // The title starts half a pixel_y above the emblem and is 1.5 pixel_y
                            // tall, at 2.4% of the width (46 at 1920). Its text is the realm name
                            // followed by mainMenuLocalizations[15].
                            GUI.Label(new Rect(Screen.width * realmImageLeft, Screen.height * realmImageTop - (pixel_y * 0.5f), Screen.width
                                * realmImageScale, pixel_y * 1.5f), realmName + " " + mainMenuLocalizations[15].ToString());

                            // The size drops back to 1.1% of the width, so the grid headers and
                            // summary captions below are drawn small.
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .022f);
                        }

                        // achievements data and display
                        if (realmName == "World")
                        {
                            // The World page is a board of 25 banners in five columns of five,
                            // filled column by column with indices 0 to 24 of badgesLocalizations
                            // and badgesNames, so both lists need at least 25 entries. The header
                            // above it is sized from the height: at 1920x1080 it is 1026 by 270 at
                            // (420, 108).
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - Screen.height * 0.5f, Screen.height * 0.1f, Screen.height * 0.95f,
                                Screen.height * 0.25f), header);

                            // Layout in whole pixels: a banner is a sixth of the width and a
                            // quarter as tall, the first column starts a third of a banner width
                            // in, and rows start 40% down. At 1920x1080 that gives 320 by 80
                            // banners at x 106, y 432. The integer divisions drop fractions, e.g.
                            // 320 / 3 = 106.
                            int widthBadge = Screen.width / 6;
                            int heightBadge = widthBadge / 4;
                            int x = widthBadge / 3;
                            int y = Mathf.RoundToInt(Screen.height * 0.4f);
                            Texture2D whichBadge;
                            // A single locked texture stands in for every badge not yet earned,
                            // and a locked slot shows no text.
                            Texture2D worldBadgeLocked = Resources.Load("achievements/world_locked") as Texture2D;

                            GUI.skin.label.alignment = TextAnchor.LowerLeft;

                            // The first badge is earned when the firstParrot key is above zero; a
                            // key that was never set reads as 0, so the badge stays locked. The
                            // locked branch leaves labelBadge as declared, which is still empty
                            // here.
                            if (PlayerPrefs.GetInt("firstParrot") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_firstParrot") as Texture2D;
                                labelText = badgesLocalizations[0];
                                labelBadge = badgesNames[0];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                            }

                            // Text placement as fractions of a banner: text starts 33% from the
                            // left, and each line is 65% of the width and 35% of the height. At
                            // 320 by 80 that is an offset of 105.6 and lines of 208 by 28.
                            float textAlign = 0.33f;
                            float textWidth = 0.65f;
                            float badgeNameWidth = 0.35f;

                            // Title and description sizes are 0.9% and 0.85% of the width, 17 and
                            // 16 at 1920.
                            int fontSizeBadge = Mathf.RoundToInt(Screen.width * .5f * .018f);
                            int fontSizeTag = Mathf.RoundToInt(Screen.width * .5f * .017f);

                            // Each slot draws the banner, then the title in white 10% down, then
                            // the description in black 51.5% down. Size and colour are set before
                            // each label because the two labels differ. The first slot covers x
                            // 106 to 426 and y 432 to 512 at 1920x1080.
                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // Rows step by 1.15 banner heights, rounded: 92 pixels at 1920 wide,
                            // leaving a 12 pixel gap. The five rows therefore start at y 432, 524,
                            // 616, 708 and 800.
                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // The second badge (index 1) needs all four realm-wide parrot keys.
                            // Each of those keys also unlocks the parrot badge in its own realm
                            // column.
                            if (PlayerPrefs.GetInt("allForestParrots") > 0 && PlayerPrefs.GetInt("allCloudsParrots") > 0 &&
                                PlayerPrefs.GetInt("allIslandsParrots") > 0 && PlayerPrefs.GetInt("allGlacierParrots") > 0)
                            {

                                // When all four keys are set, the combined allParrots key is
                                // written to PlayerPrefs as a side effect of drawing. The write
                                // repeats on every GUI event while the page is shown with those
                                // keys set.
                                PlayerPrefs.SetInt("allParrots", 1);

                                whichBadge = Resources.Load("achievements/world_allParrots") as Texture2D;
                                labelText = badgesLocalizations[1];
                                labelBadge = badgesNames[1];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // The third badge (index 2) uses the firstOutfit key and sits at y 616
                            // at 1920x1080.
                            if (PlayerPrefs.GetInt("firstOutfit") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_firstOutfit") as Texture2D;
                                labelText = badgesLocalizations[2];
                                labelBadge = badgesNames[2];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // The fourth badge (index 3) needs all four per-realm outfit keys.
                            // Those same keys unlock the outfit badges at indices 8, 13, 18 and 23
                            // in the realm columns. Unlike the parrot combination, no combined key
                            // is written here.
                            if (PlayerPrefs.GetInt("ForestAllOutfits") > 0 && PlayerPrefs.GetInt("CloudsAllOutfits") > 0 &&
                                PlayerPrefs.GetInt("IslandsAllOutfits") > 0 && PlayerPrefs.GetInt("GlacierAllOutfits") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allOutfits") as Texture2D;
                                labelText = badgesLocalizations[3];
                                labelBadge = badgesNames[3];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // The fifth badge (index 4) uses the allElders key and is the bottom
                            // of column one, at y 800.
                            if (PlayerPrefs.GetInt("allElders") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allElders") as Texture2D;
                                labelText = badgesLocalizations[4];
                                labelBadge = badgesNames[4];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // second column of badges
                            y = Mathf.RoundToInt(Screen.height * 0.4f);
                            // Columns step by 1.1 banner widths, rounded: 352 pixels at 1920 wide.
                            // Columns therefore start at x 106, 458, 810, 1162 and 1514, and the
                            // last one ends at 1834, inside the screen.
                            x += Mathf.RoundToInt(widthBadge * 1.1f);

                            // Column two covers Forest with indices 5 to 9: ForestAwake,
                            // allForestParrots, ForestWand, ForestAllOutfits and riteOfPassage,
                            // top to bottom. Texture names do not follow the key names exactly;
                            // for example, ForestAwake shows world_forestRealm.
                            if (PlayerPrefs.GetInt("ForestAwake") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_forestRealm") as Texture2D;
                                labelText = badgesLocalizations[5];
                                labelBadge = badgesNames[5];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // allForestParrots (index 6) is the same key that counts toward the
                            // combined parrot badge in column one.
                            if (PlayerPrefs.GetInt("allForestParrots") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allForestParrots") as Texture2D;
                                labelText = badgesLocalizations[6];
                                labelBadge = badgesNames[6];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // ForestWand (index 7) sits in the third row, y 616 at 1920x1080.
                            if (PlayerPrefs.GetInt("ForestWand") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_forestWand") as Texture2D;
                                labelText = badgesLocalizations[7];
                                labelBadge = badgesNames[7];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // ForestAllOutfits (index 8) shares its key with the combined outfit
                            // check in column one.
                            if (PlayerPrefs.GetInt("ForestAllOutfits") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_ForestAllOutfits") as Texture2D;
                                labelText = badgesLocalizations[8];
                                labelBadge = badgesNames[8];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // riteOfPassage (index 9) is the bottom of the Forest column and the
                            // only key in that column without Forest in its name.
                            if (PlayerPrefs.GetInt("riteOfPassage") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_riteOfPassage") as Texture2D;
                                labelText = badgesLocalizations[9];
                                labelBadge = badgesNames[9];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // third column of badges
                            y = Mathf.RoundToInt(Screen.height * 0.4f);
                            // Column three, at x 810 on a 1920 wide screen, covers Clouds with
                            // indices 10 to 14: CloudsAwake, allCloudsParrots, CloudsWand,
                            // CloudsAllOutfits and CloudsElder.
                            x += Mathf.RoundToInt(widthBadge * 1.1f);

                            if (PlayerPrefs.GetInt("CloudsAwake") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_cloudsRealm") as Texture2D;
                                labelText = badgesLocalizations[10];
                                labelBadge = badgesNames[10];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // allCloudsParrots (index 11) also counts toward the combined parrot
                            // badge.
                            if (PlayerPrefs.GetInt("allCloudsParrots") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allCloudsParrots") as Texture2D;
                                labelText = badgesLocalizations[11];
                                labelBadge = badgesNames[11];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // CloudsWand (index 12) sits in the third row; its texture name starts
                            // with a lower-case c.
                            if (PlayerPrefs.GetInt("CloudsWand") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_cloudsWand") as Texture2D;
                                labelText = badgesLocalizations[12];
                                labelBadge = badgesNames[12];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // CloudsAllOutfits (index 13) also counts toward the combined outfit
                            // badge.
                            if (PlayerPrefs.GetInt("CloudsAllOutfits") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_CloudsAllOutfits") as Texture2D;
                                labelText = badgesLocalizations[13];
                                labelBadge = badgesNames[13];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // CloudsElder (index 14) is the bottom of the column, at y 800.
                            if (PlayerPrefs.GetInt("CloudsElder") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_cloudsElder") as Texture2D;
                                labelText = badgesLocalizations[14];
                                labelBadge = badgesNames[14];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // fourth column of badges
                            y = Mathf.RoundToInt(Screen.height * 0.4f);
                            // Column four, at x 1162 on a 1920 wide screen, covers Islands with
                            // indices 15 to 19, in the same row order as Clouds.
                            x += Mathf.RoundToInt(widthBadge * 1.1f);

                            if (PlayerPrefs.GetInt("IslandsAwake") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_islandsRealm") as Texture2D;
                                labelText = badgesLocalizations[15];
                                labelBadge = badgesNames[15];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // allIslandsParrots (index 16) also counts toward the combined parrot
                            // badge.
                            if (PlayerPrefs.GetInt("allIslandsParrots") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allIslandsParrots") as Texture2D;
                                labelText = badgesLocalizations[16];
                                labelBadge = badgesNames[16];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            if (PlayerPrefs.GetInt("IslandsWand") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_islandsWand") as Texture2D;
                                labelText = badgesLocalizations[17];
                                labelBadge = badgesNames[17];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // IslandsAllOutfits (index 18) also counts toward the combined outfit
                            // badge.
                            if (PlayerPrefs.GetInt("IslandsAllOutfits") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_IslandsAllOutfits") as Texture2D;
                                labelText = badgesLocalizations[18];
                                labelBadge = badgesNames[18];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // IslandsElder (index 19) is the bottom of the column.
                            if (PlayerPrefs.GetInt("IslandsElder") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_islandsElder") as Texture2D;
                                labelText = badgesLocalizations[19];
                                labelBadge = badgesNames[19];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // fifth column of badges
                            y = Mathf.RoundToInt(Screen.height * 0.4f);
                            // Column five, at x 1514 on a 1920 wide screen, covers Glacier with
                            // indices 20 to 24. It is the last column, and its right edge reaches
                            // 1834.
                            x += Mathf.RoundToInt(widthBadge * 1.1f);

                            if (PlayerPrefs.GetInt("GlacierAwake") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_glacierRealm") as Texture2D;
                                labelText = badgesLocalizations[20];
                                labelBadge = badgesNames[20];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // allGlacierParrots (index 21) also counts toward the combined parrot
                            // badge.
                            if (PlayerPrefs.GetInt("allGlacierParrots") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_allGlacierParrots") as Texture2D;
                                labelText = badgesLocalizations[21];
                                labelBadge = badgesNames[21];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            if (PlayerPrefs.GetInt("GlacierWand") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_glacierWand") as Texture2D;
                                labelText = badgesLocalizations[22];
                                labelBadge = badgesNames[22];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // GlacierAllOutfits (index 23) also counts toward the combined outfit
                            // badge.
                            if (PlayerPrefs.GetInt("GlacierAllOutfits") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_GlacierAllOutfits") as Texture2D;
                                labelText = badgesLocalizations[23];
                                labelBadge = badgesNames[23];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            y += Mathf.RoundToInt(heightBadge * 1.15f);

                            // GlacierElder (index 24) is the last slot, so badgesLocalizations and
                            // badgesNames must reach index 24.
                            if (PlayerPrefs.GetInt("GlacierElder") > 0)
                            {
                                whichBadge = Resources.Load("achievements/world_glacierElder") as Texture2D;
                                labelText = badgesLocalizations[24];
                                labelBadge = badgesNames[24];
                            }
                            else
                            {
                                whichBadge = worldBadgeLocked;
                                labelText = string.Empty;
                                labelBadge = string.Empty;
                            }

                            GUI.DrawTexture(new Rect(x, y, widthBadge, heightBadge), whichBadge);
                            GUI.skin.label.fontSize = fontSizeBadge;
                            GUI.skin.label.normal.textColor = badgeTitleColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.1f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelBadge);
                            GUI.skin.label.fontSize = fontSizeTag;
                            GUI.skin.label.normal.textColor = badgeTextColor;
                            GUI.Label(new Rect(x + (widthBadge * textAlign), y + (heightBadge * 0.515f), widthBadge * textWidth, heightBadge * badgeNameWidth), labelText);

                            // Only the colour is restored here. Label size and lower-left
                            // alignment stay as the board left them until the reset at the end of
                            // the method.
                            GUI.skin.label.normal.textColor = Color.white;

                        }
                        else // world specific achievements!
                        {
                            // get data from player prefs and place the respective badges on each grid
                            int count100 = 0;
                            // A realm page is a grid with one row per level (1 to 6) and one
                            // column per achievement, plus a row of realm-wide tiles. These
                            // counters tally earned cells per column; a count of 6 means that
                            // achievement is earned on every level of the realm.
                            int countAllNotes = 0;
                            int countNoFalls = 0;
                            int countParrots = 0;
                            int countPerfectRuns = 0;
                            string badgeName = string.Empty;

                            Rect badgeSpace;
                            Texture2D whichRealm;
                            // badge is reloaded as frame_locked for every cell below, so at the
                            // summary row it still holds the locked frame, which is what unearned
                            // tiles show.
                            Texture2D badge = Resources.Load("achievements/frame_locked") as Texture2D;

                            // i walks the column positions 6.5, 7.5 and so on up to 11.5, six
                            // columns in all, and also serves as the x position in grid units.
                            // Halves and whole steps are exact in binary floating point, so the ==
                            // tests against values such as 7.5 match reliably.
                            for (float i = 6.5f; i < 12; i++) // x axis, columns
                            {
                                for (int j = 0; j < 7; j++) // y axis, rows
                                {
                                    // The grid unit is a 13.9th of the width and a cell is a 14th,
                                    // which leaves a hairline gap between cells. Rows also step by
                                    // the width-based unit, so cells stay square. At 1920x1080 the
                                    // unit is about 138.1: the first column starts at x 897.8, the
                                    // last ends near 1725.6, and row 6 starts at y 27 + 828.8 =
                                    // 855.8.
                                    badgeSpace = new Rect(i * Screen.width / 13.9f, Screen.height * 0.025f + (j * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                                    // Row 0 holds the column titles. Its first cell (i 6.5)
                                    // matches no title, and because it is the first cell the loops
                                    // visit, badgeName is still empty there.
                                    if (j == 0) // headers of columns
                                    {
                                        // Columns map to achievements as follows: 7.5 is 100%, 8.5
                                        // is mainMenuLocalizations[10] (all notes), 9.5 is [8] (no
                                        // falls), 10.5 is [9] (parrots) and 11.5 is [11] (perfect
                                        // run). Indices 8 to 11 match the ones the end-of-level
                                        // caption uses for the same achievements.
                                        if (i == 7.5f)
                                        {
                                            badgeName = "100%";
                                        }
                                        else if (i == 8.5f)
                                        {
                                            badgeName = mainMenuLocalizations[10];
                                        }
                                        else if (i == 9.5f)
                                        {
                                            badgeName = mainMenuLocalizations[8];
                                        }
                                        else if (i == 10.5f)
                                        {
                                            badgeName = mainMenuLocalizations[9];
                                        }
                                        else if (i == 11.5f)
                                        {
                                            badgeName  = mainMenuLocalizations[11];
                                        }

                                        if (i > 0)
                                        {
                                            GUI.Label(badgeSpace, badgeName);
                                        }
                                    }
                                    else if (i == 6.5f) // headers of rows
                                    {
                                        // Column 6.5 below row 0 holds the row titles. realmName +
                                        // ' ' + j joins the realm, a space character and the level
                                        // number, giving for example Forest 3 in row 3.
                                        if (j > 0 && j < 7)
                                        {
                                            badgeName = realmName + ' ' + j;
                                        }
                                        else if (j == 0)
                                        {
                                            badgeName = realmName + "\n" + mainMenuLocalizations[15];
                                        }
                                        else
                                        {
                                            badgeName = string.Empty; 
                                        }

                                        GUI.Label(badgeSpace, badgeName);
                                    }
                                    else // regular sections / achievements display
                                    {
                                        if (j == 0)
                                        {
                                            if (i > 0 && i <= 7)
                                            {
                                                int levelNumber = Mathf.RoundToInt(i - 1);
                                                badgeName = realmName + ' ' + levelNumber;
                                            }
                                            else if (i == 8)
                                            {
                                                badgeName = realmName + "\n" + mainMenuLocalizations[15];
                                            }
                                            else
                                            {
                                                badgeName = string.Empty;
                                            }

                                            GUI.Label(badgeSpace, badgeName);
                                        }
                                        else
                                        {
                                            // Cells in columns 7.5 to 11.5 and rows 1 to 6 each
                                            // show one achievement for one level. The PlayerPrefs
                                            // key is realm, level number and suffix, e.g.
                                            // Islands4NoFalls for row 4 of the no-falls column.
                                            badge = Resources.Load("achievements/frame_locked") as Texture2D;
                                            string badgeAchievement = string.Empty;

                                            // currentRealm holds the suffix. It is used again
                                            // below to build the texture path and to choose which
                                            // counter to increment.
                                            if (i == 7.5f)
                                            {
                                                currentRealm = "100";
                                                badgeAchievement = realmName + j + currentRealm;
                                            }
                                            else if (i == 8.5f)
                                            {
                                                currentRealm = "AllNotes";
                                                badgeAchievement = realmName + j + currentRealm;
                                            }
                                            else if (i == 9.5f)
                                            {
                                                currentRealm = "NoFalls";
                                                badgeAchievement = realmName + j + currentRealm;
                                            }
                                            else if (i == 10.5f)
                                            {
                                                // The parrot key uses the singular Parrot, e.g.
                                                // Forest2Parrot, but currentRealm is then switched
                                                // to Parrots. That gives the texture path
                                                // achievements/ForestParrots and matches the Parrots
                                                // test in the tally. Changing either spelling alone
                                                // would break the key lookup or the count.
                                                currentRealm = "Parrot";
                                                badgeAchievement = realmName + j + currentRealm;

                                                currentRealm = "Parrots";
                                            }
                                            else if (i == 11.5f)
                                            {
                                                currentRealm = "PerfectRun";
                                                badgeAchievement = realmName + j + currentRealm;
                                            }

                                            // PlayerPrefs.GetInt returns 0 for a key that was
                                            // never set, so a level not yet played shows the
                                            // locked frame.
                                            int pointer = PlayerPrefs.GetInt(badgeAchievement);

                                            if (pointer > 0)
                                            {
                                                // An earned cell shows the realm's texture for that
                                                // achievement, e.g. achievements/CloudsNoFalls, so
                                                // every earned cell in a column shows the same
                                                // image.
                                                whichRealm = Resources.Load("achievements/" + realmName + currentRealm) as Texture2D;
                                                GUI.DrawTexture(badgeSpace, whichRealm);

                                                // Only earned cells are counted, so each counter
                                                // ends between 0 and 6.
                                                if (currentRealm == "100")
                                                {
                                                    count100++;
                                                }
                                                else if (currentRealm == "AllNotes")
                                                {
                                                    countAllNotes++;
                                                }
                                                else if (currentRealm == "NoFalls")
                                                {
                                                    countNoFalls++;
                                                }
                                                else if (currentRealm == "Parrots")
                                                {
                                                    countParrots++;
                                                }
                                                else if (currentRealm == "PerfectRun")
                                                {
                                                    countPerfectRuns++;
                                                }
                                            }
                                            else
                                            {
                                                GUI.DrawTexture(badgeSpace, badge);
                                            }

                                            // The frame is drawn after the badge or locked frame
                                            // so it lies on top; IMGUI layers in call order.
                                            GUI.DrawTexture(badgeSpace, badgeFrame);
                                        }
                                    }
                                }
                            }

                            // All achievements for a realm
                            float modX = 0.725f;
                            // The summary row sits 0.725 grid units from the left and 4.6 units
                            // plus 16.5% of the height from the top, to the left of the grid. At
                            // 1920x1080 the first tile is at (100.1, 813.6) and the fifth ends
                            // near x 790, short of the grid at 897.8.
                            float modY = 4.6f;
                            badgeSpace = new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                            // A realm-wide tile shows its badge only when every one of the six
                            // levels counted an earned cell in that column; otherwise it shows the
                            // locked frame.
                            if (count100 >= 6)
                            {
                                whichRealm = Resources.Load("achievements/" + realmName + "All100") as Texture2D;
                                GUI.DrawTexture(badgeSpace, whichRealm);
                            }
                            else
                            {
                                GUI.DrawTexture(badgeSpace, badge);
                            }
                            GUI.DrawTexture(badgeSpace, badgeFrame);
                            // Captions sit 0.775 grid units above each tile, about 107 pixels at
                            // 1920 wide, in a box the size of the tile. The first four captions
                            // are fixed text; the fifth is built from localizations.
                            GUI.Label(new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY - 0.775f) * Screen.width / 13.9f, Screen.width / 14f, Screen.width / 14f), "All\n100%");

                            // modX advances one grid unit per tile, the same spacing as the grid
                            // cells.
                            modX++;
                            badgeSpace = new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                            if (countAllNotes >= 6)
                            {
                                // Realm-wide texture names follow no single pattern (All100,
                                // AllNotesAllLevels, NoFallsAllLevels, Parrots_AllLevels,
                                // PerfectRunAllLevels), so each path is written out; for Forest
                                // this one is achievements/ForestAllNotesAllLevels.
                                whichRealm = Resources.Load("achievements/" + realmName + "AllNotesAllLevels") as Texture2D;
                                GUI.DrawTexture(badgeSpace, whichRealm);
                            }
                            else
                            {
                                GUI.DrawTexture(badgeSpace, badge);
                            }
                            GUI.DrawTexture(badgeSpace, badgeFrame);
                            GUI.Label(new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY - 0.775f) * Screen.width / 13.9f, Screen.width / 14f, Screen.width / 14f), "All\nNotes");

                            modX++;
                            badgeSpace = new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                            if (countNoFalls >= 6)
                            {
                                whichRealm = Resources.Load("achievements/" + realmName + "NoFallsAllLevels") as Texture2D;
                                GUI.DrawTexture(badgeSpace, whichRealm);
                            }
                            else
                            {
                                GUI.DrawTexture(badgeSpace, badge);
                            }
                            GUI.DrawTexture(badgeSpace, badgeFrame);
                            GUI.Label(new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY - 0.775f) * Screen.width / 13.9f, Screen.width / 14f, Screen.width / 14f), "All\nNo Falls");

                            modX++;
                            badgeSpace = new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                            if (countParrots >= 6)
                            {
                                // countParrots only grows through the Parrots spelling set in the
                                // grid loop, so this tile depends on that switch.
                                whichRealm = Resources.Load("achievements/" + realmName + "Parrots_AllLevels") as Texture2D;
                                GUI.DrawTexture(badgeSpace, whichRealm);
                            }
                            else
                            {
                                GUI.DrawTexture(badgeSpace, badge);
                            }
                            GUI.DrawTexture(badgeSpace, badgeFrame);
                            GUI.Label(new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY - 0.775f) * Screen.width / 13.9f, Screen.width / 14f, Screen.width / 14f), "All\nParrots"); 
                            
                            modX++;
                            badgeSpace = new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY * Screen.width / 13.9f), Screen.width / 14f, Screen.width / 14f);

                            if (countPerfectRuns >= 6)
                            {
                                whichRealm = Resources.Load("achievements/" + realmName + "PerfectRunAllLevels") as Texture2D;
                                GUI.DrawTexture(badgeSpace, whichRealm);
                            }
                            else
                            {
                                GUI.DrawTexture(badgeSpace, badge);
                            }
                            GUI.DrawTexture(badgeSpace, badgeFrame);
                            // The caption joins mainMenuLocalizations[26] and [11] on two lines;
                            // [11] is also the title of the perfect run column in the grid.
                            GUI.Label(new Rect(modX * Screen.width / 13.9f, Screen.height * 0.165f + (modY - 0.775f) * Screen.width / 13.9f, Screen.width / 14f, Screen.width / 14f), mainMenuLocalizations[26] + "\n" + mainMenuLocalizations[11]);
                        }
                    }
                    else // pause controls display
                    {
                        Texture2D lightBox = Resources.Load("achievements/frame") as Texture2D;

                        // Map pause and controls menus. Box text is set to 1.1% of the width, and
                        // labels default to left alignment at 1.2% of the width (23 at 1920) until
                        // a title changes them.
                        GUI.skin.box.fontSize = Mathf.RoundToInt(Screen.width * .5f * .022f);
                        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);

                        // showControls swaps the four-button pause list for the controls page.
                        // Both pages use the button rows at 4.75, 6.25, 7.75 and 9.25 pixel_y,
                        // whose backings and icons are drawn after this if/else.
                        if (showControls)
                        {
                            // The controls modal is 16 pixel_y tall, against 11 for the pause
                            // modal, and the controller diagram drawn below falls inside it. At
                            // 1920x1080 it is 840 by 960 from (540, 30).
                            GUI.DrawTexture(new Rect(pixel_x * 9, pixel_y * .5f, pixel_x * 14, pixel_y * 16), controlsModal);

                            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .032f);
                            // The page title uses mainMenuLocalizations[14], the same entry as the
                            // pause list's first button, centred at 1.6% of the width (31 at
                            // 1920).
                            GUI.Label(new Rect(pixel_x * 10, pixel_y * 2, pixel_x * 12, pixel_y * 1.5f), mainMenuLocalizations[14].ToString());

                            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);
                            // Button text is set to the label size, 23 at 1920, so button captions
                            // match the labels.
                            GUI.skin.button.fontSize = GUI.skin.label.fontSize;

                            // On Keys the strafing text keeps only its prefix and is never drawn,
                            // because the strafing button exists only on other platforms.
                            string _strafing = "Strafing: ";
                            string _fps = "Control Mode: ";
                            // The control mode caption ends in B when alternativeControls is set
                            // and in A otherwise. Pressing the button sends ALTERNATIVECONTROLS.
                            if (platform != "Keys")
                            {
                                // could change input going into alternative controls
                                if (alternativeControls)
                                {
                                    _fps += "B";
                                }
                                else
                                {
                                    _fps += "A";
                                }

                                if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 3.25f, pixel_y * 4, pixel_y), _fps))
                                {
                                    activateButton(ALTERNATIVECONTROLS);
                                }

                                // fpsControls selects mainMenuLocalizations[1] when set and [0]
                                // when not; the invert caption below uses the same pair in the
                                // same order.
                                if (fpsControls)
                                {
                                    _strafing += mainMenuLocalizations[1].ToString();
                                }
                                else
                                {
                                    _strafing += mainMenuLocalizations[0].ToString();
                                }
                            }

                            string _sense = string.Empty;
                            // Sensitivity has captions only for the three exact speeds 7.5, 12.5
                            // and 20, which use mainMenuLocalizations[21], [22] and [23]. These
                            // values are exact in float, so == matches them, but any other
                            // lookUpDownSpeed leaves the button caption empty.
                            if (lookUpDownSpeed == 7.5f)
                            {
                                _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[21];
                            }
                            else if (lookUpDownSpeed == 12.5f)
                            {
                                _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[22];
                            }
                            else if (lookUpDownSpeed == 20f)
                            {
                                _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[23];
                            }

                            string _invert = string.Empty;
                            // The invert caption is mainMenuLocalizations[18] followed by [1] when
                            // invertCam is set and [0] otherwise.
                            if (invertCam)
                            {
                                _invert = mainMenuLocalizations[18] + ": " + mainMenuLocalizations[1];
                            }
                            else
                            {
                                _invert = mainMenuLocalizations[18] + ": " + mainMenuLocalizations[0];
                            }

                            // strafing in FPS as a Config option is turned off for keyboard/mouse

                            if (platform != "Keys")
                            {
                                // The strafing button takes the 4.75 pixel_y row, which holds
                                // mainMenuLocalizations[14] on the pause list. On Keys this row
                                // stays empty on the controls page.
                                if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 4.75f, pixel_y * 4, pixel_y), _strafing))
                                {
                                    activateButton(FPSCONTROLS);
                                }

                                _fps = "Control Mode: ";

                                // could change input going into alternative controls
                                if (alternativeControls)
                                {
                                    _fps += "B";
                                }
                                else
                                {
                                    _fps += "A";
                                }

                                if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 3.25f, pixel_y * 4, pixel_y), _fps))
                                {
                                    activateButton(ALTERNATIVECONTROLS);
                                }

                                // The control mode row at 3.25 pixel_y gets a wide backing with
                                // rBumperImage at its left end, in the same place the other rows
                                // carry their icons.
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 3.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 3.25f, pixel_y, pixel_y), rBumperImage);

                                Texture2D buttons;
                                Texture2D modeA;
                                Texture2D modeB;

                                // The active mode shows the plain ModeA or ModeB texture and the
                                // other mode its _off variant. Mode A sits higher and further left
                                // (5.5 against 4.95 pixel_y left of centre, 10.75 against 11.25
                                // down). The active one is drawn second so it overlaps the
                                // inactive one.
                                if (!alternativeControls)
                                {
                                    modeA = Resources.Load("GUI/controllers/ModeA") as Texture2D;
                                    modeB = Resources.Load("GUI/controllers/ModeB_off") as Texture2D;
                                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 4.95f, pixel_y * 11.25f, pixel_y * 2.35f, pixel_y * 1.2f), modeB);
                                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 5.5f, pixel_y * 10.75f, pixel_y * 2.35f, pixel_y * 1.2f), modeA);

                                    // PS4 and Switch get their own controller diagrams; every
                                    // other platform reaching this branch gets the Xbox one. The
                                    // _B set is used when alternativeControls is on.
                                    if (platform == "PS4")
                                    {
                                        buttons = Resources.Load("GUI/controllers/PS4") as Texture2D;
                                    }
                                    else if (platform == "Switch")
                                    {
                                        buttons = Resources.Load("GUI/controllers/Switch") as Texture2D;
                                    }
                                    else
                                    {
                                        buttons = Resources.Load("GUI/controllers/Xbox") as Texture2D;
                                    }
                                }
                                else
                                {
                                    modeA = Resources.Load("GUI/controllers/ModeA_off") as Texture2D;
                                    modeB = Resources.Load("GUI/controllers/ModeB") as Texture2D;
                                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 5.5f, pixel_y * 10.75f, pixel_y * 2.1f, pixel_y * 1.2f), modeA);
                                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 4.95f, pixel_y * 11.25f, pixel_y * 2.1f, pixel_y * 1.2f), modeB);

                                    if (platform == "PS4")
                                    {
                                        buttons = Resources.Load("GUI/controllers/PS4_B") as Texture2D;
                                    }
                                    else if (platform == "Switch")
                                    {
                                        buttons = Resources.Load("GUI/controllers/Switch_B") as Texture2D;
                                    }
                                    else
                                    {
                                        buttons = Resources.Load("GUI/controllers/Xbox_B") as Texture2D;
                                    }
                                }
                                // The diagram sits below the button rows. At 1080 high it starts
                                // at y 609, is 510 by 345, and its left edge is 165 pixels left of
                                // the screen centre.
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.75f, pixel_y * 10.15f, pixel_y * 8.5f, pixel_y * 5.75f), buttons);
                            }

                            // Invert and sensitivity use the rows at 6.25 and 7.75 pixel_y and
                            // send INVERTLOOK and SENSITIVITY. Their captions come from the
                            // current settings built above.
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 6.25f, pixel_y * 4, pixel_y), _invert))
                            {
                                activateButton(INVERTLOOK);
                            }

                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 7.75f, pixel_y * 4, pixel_y), _sense))
                            {
                                activateButton(SENSITIVITY);
                            }
                            // Back closes the controls page by clearing showControls and playing
                            // clickSound itself, without going through activateButton, so the next
                            // call draws the pause list.
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 9.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[20].ToString()))
                            {
                                showControls = false;
                                clickSound.Play();
                            }
                        }
                        else
                        {
                            // On the map pause list the modal is 11 pixel_y tall (660 at 1080
                            // high) and titled with mainMenuLocalizations[17].
                            GUI.DrawTexture(new Rect(pixel_x * 9, pixel_y * .5f, pixel_x * 14, pixel_y * 11), modal);

                            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .032f);
                            GUI.Label(new Rect(pixel_x * 10, pixel_y * 2, pixel_x * 12, pixel_y * 1.5f), mainMenuLocalizations[17].ToString());

                            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                            GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);
                            GUI.skin.button.fontSize = GUI.skin.label.fontSize;

                            // Rows from the top send CONTROLS, MAINMENU, BADGES and PAUSEMENU,
                            // with captions [14], [2], [15] and [16]. On the in-level pause list
                            // the [16] row sends WORLDMENU instead.
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 4.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[14].ToString()))
                            {
                                activateButton(CONTROLS);
                            }
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 6.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[2].ToString()))
                            {
                                activateButton(MAINMENU);
                            }
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 7.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[15].ToString()))
                            {
                                activateButton(BADGES);
                            }
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 9.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[16].ToString()))
                            {
                                activateButton(PAUSEMENU);
                            }
                        }

                        // button backings
                        if (platform != "Keys")
                        {
                            // Backings are drawn for all four rows, except the 4.75 row on Keys
                            // while the controls page is open, where that row has no button. Each
                            // backing starts 1.3 pixel_y left of its button so the icon sits at
                            // its left end. At 1080 high the backing spans x 810 to 1140 and the
                            // button 888 to 1128.
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                        }
                        else if (!showControls)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                        }
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 6.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 7.75f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 9.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);

                        // button symbols
                        if (platform != "Keys")
                        {
                            // The Y, X, A and B icons mark the rows from top to bottom at the
                            // backings' left ends, with the same Keys exception for the top row.
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y, pixel_y), yButtonImage);
                        }
                        else if (!showControls)
                        {
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y, pixel_y), yButtonImage);
                        }
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 6.25f, pixel_y, pixel_y), xButtonImage);
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 7.75f, pixel_y, pixel_y), aButtonImage);
                        GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 9.25f, pixel_y, pixel_y), bButtonImage);
                    }
                }
                else if (levelStart)
                {
                    // do nothing if starting a level
                }
            }
            else if (levelEnd)
            {
                // end of level to console menu
                if (levelEnding)
                {
                    // do nothing
                }
                else if (achievementsToShow > 0)
                {

                    // nextAchievement is called once the time since level load passes
                    // achievementsTime. The count is tested again below after this call, and
                    // indexing achievements[achievementsToShow - 1] needs it to be at least 1.
                    if (Time.timeSinceLevelLoad > achievementsTime)
                    {
                        nextAchievement();
                    }

                    if (debugMode)
                    {
                        Debug.Log("ACHIEVEMENTS: " + achievements);
                    }

                    // tint screen
                    GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);

                    // The texture path and caption come from the entry at index achievementsToShow
                    // - 1. For example, realm Forest with entry parrot gives
                    // achievements/ForestParrots and a caption of mainMenuLocalizations[12], a
                    // colon, a line break, the level name and [9].
                    string realmLocalization = "achievements/" + realm;
                    string levelAchievement = mainMenuLocalizations[12].ToString() + ":\n" + levelName + " ";

                    if (achievementsToShow > 0)
                    {
                        // Entries are compared exactly and case-sensitively against 100, noFalls,
                        // parrot, allNotes and perfectRun. Any other entry adds nothing, so the
                        // path stays achievements/ plus the realm and the caption ends after the
                        // level name.
                        if (achievements[achievementsToShow - 1] == "100")
                        {
                            levelAchievement += mainMenuLocalizations[7];
                            realmLocalization += "100";
                        }
                        else if (achievements[achievementsToShow - 1] == "noFalls")
                        {
                            levelAchievement += mainMenuLocalizations[8];
                            realmLocalization += "NoFalls";
                        }
                        else if (achievements[achievementsToShow - 1] == "parrot")
                        {
                            levelAchievement += mainMenuLocalizations[9];
                            realmLocalization += "Parrots";
                        }
                        else if (achievements[achievementsToShow - 1] == "allNotes")
                        {
                            levelAchievement += mainMenuLocalizations[10];
                            realmLocalization += "AllNotes";
                        }
                        else if (achievements[achievementsToShow - 1] == "perfectRun")
                        {
                            levelAchievement += mainMenuLocalizations[11];
                            realmLocalization += "PerfectRun";
                        }

                        Texture2D achievementBadge = Resources.Load(realmLocalization) as Texture2D;

                        // Badge and frame share one square, 20% of the width, centred horizontally
                        // with its bottom a hundredth of the width above mid-height. At 1920x1080
                        // it is 384 square at (768, 136.8), and the frame drawn second lies over
                        // the badge.
                        GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.5f - (Screen.width * 0.21f), Screen.width * 0.2f,
                            Screen.width * 0.2f), achievementBadge);

                        Texture2D badgeFrame = Resources.Load("achievements/frame") as Texture2D;

                        GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.5f - (Screen.width * 0.21f), Screen.width * 0.2f,
                            Screen.width * 0.2f), badgeFrame);
                        // The caption box spans the full width from 60% to 80% of the height, in
                        // the box font set near the top of the method.
                        GUI.Box(new Rect(0, Screen.height * 0.6f, Screen.width, Screen.height * 0.2f), levelAchievement);
                    }
                }
                else
                {
                    // no new achievements earned
                    // tint screen
                    GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);

                    // Results screen once no achievements remain to show: level name, completion
                    // percentage, time, three buttons, and this level's five badges.
                    GUI.DrawTexture(new Rect(pixel_x * 9, pixel_y * .1f, pixel_x * 14, pixel_y * 10.5f), modal);

                    GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                    // The level name is 2.1% of the width (40 at 1920); the stats and button
                    // captions below use 1.35% (26).
                    GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .042f);
                    GUI.Label(new Rect(Screen.width * 0.3f, pixel_y, Screen.width * 0.4f, Screen.height * 0.1f), levelName);

                    GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .027f);
                    GUI.skin.button.fontSize = GUI.skin.label.fontSize;

                    // report back time and percentage
                    string percentReport = percentage.ToString() + "%";
                    // Time is shown as minutes, a colon, then seconds with two decimals, padded to
                    // two digits. For example, levelTime 125.456 gives totalMins 2 and whichTime
                    // 5.456, padded to 05.46, so the label reads 2:05.46; 42.5 reads 0:42.50.
                    float whichTime = levelTime;
                    int totalMins = 0;
                    string seconds = string.Empty;

                    if (levelTime >= 60)
                    {
                        totalMins = Mathf.FloorToInt(levelTime / 60);
                        whichTime = levelTime % 60;
                    }
                    else
                    {
                        totalMins = 0;
                    }

                    if (whichTime < 10)
                    {
                        seconds = "0" + whichTime.ToString("F2");
                    }
                    else
                    {
                        seconds = whichTime.ToString("F2");
                    }

                    string timeReport = totalMins + ":" + seconds;

                    // The percentage is followed by mainMenuLocalizations[5]; the time line is
                    // [28], a colon and the formatted time.
                    GUI.Label(new Rect(Screen.width * 0.3f, pixel_y * 2, Screen.width * 0.4f, Screen.height * 0.1f), percentReport + " " + mainMenuLocalizations[5].ToString());
                    GUI.Label(new Rect(Screen.width * 0.3f, pixel_y * 3, Screen.width * 0.4f, Screen.height * 0.1f), (mainMenuLocalizations[28].ToString() + ": " + timeReport));

                    GUI.skin.label.alignment = TextAnchor.MiddleLeft;

                    // Each row is two buttons, the wide backing image and the icon, and a click on
                    // either one triggers the row. With ||, the icon is not processed in an event
                    // where the backing reports a click. The caption is a separate label drawn
                    // after them, so it lies on top.
                    if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.35f, pixel_y * 4.725f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge) ||
                        GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y, pixel_y), yButtonImage))
                    {
                        activateButton(MAINMENU);
                    }
                    GUI.Label(new Rect(Screen.width * 0.5f - pixel_y * 1.3f, pixel_y * 4.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[2].ToString());


                    if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.35f, pixel_y * 6.225f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge) ||
                        GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 6.25f, pixel_y, pixel_y), xButtonImage))
                    {
                        // Both rows set levelStart and clear levelEnd before loading. Later calls
                        // therefore fall into the empty levelStart branch instead of redrawing
                        // this menu. The [3] row calls loadThisLevel and the [4] row calls
                        // loadNextLevel.
                        levelStart = true;
                        levelEnd = false;
                        loadThisLevel();
                    }
                    GUI.Label(new Rect(Screen.width * 0.5f - pixel_y * 1.3f, pixel_y * 6.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[3].ToString());

                    if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.35f, pixel_y * 7.725f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge) ||
                        GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 7.75f, pixel_y, pixel_y), aButtonImage))
                    {
                        levelStart = true;
                        levelEnd = false;
                        loadNextLevel();
                    }
                    GUI.Label(new Rect(Screen.width * 0.5f - pixel_y * 1.3f, pixel_y * 7.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[4].ToString());

                    Texture2D badgeFrame = Resources.Load("achievements/frame") as Texture2D;

                    // The level number comes from the currentLevelNum PlayerPrefs key, and the
                    // badge keys are built from it, e.g. Glacier5AllNotes.
                    int whichLevel = PlayerPrefs.GetInt("currentLevelNum");
                    string currentActivity = string.Empty;
                    string badgeSpot = string.Empty;
                    Texture2D _badge;

                    int pointer = 0;

                    // Five badges in the order 100%, no falls, parrot, all notes, perfect run,
                    // each showing the realm's texture or the locked frame. This order differs
                    // from the realm grid's columns, where all notes comes second.
                    for (int i = 0; i < 5; i++)
                    {
                        if (i == 0)
                        {
                            currentActivity = realm + whichLevel + "100";
                            if (PlayerPrefs.GetInt(currentActivity) > 0)
                            {
                                badgeSpot = "achievements/" + realm + "100";
                            }
                            else
                            {
                                badgeSpot = "achievements/frame_locked";
                            }
                        }
                        else if (i == 1)
                        {
                            currentActivity = realm + whichLevel + "NoFalls";
                            if (PlayerPrefs.GetInt(currentActivity) > 0)
                            {
                                badgeSpot = "achievements/" + realm + "NoFalls";
                            }
                            else
                            {
                                badgeSpot = "achievements/frame_locked";
                            }
                        }
                        else if (i == 2)
                        {
                            // As in the realm grid, the parrot key is singular, e.g.
                            // Forest3Parrot, while the texture is the realm plus Parrots.
                            currentActivity = realm + whichLevel + "Parrot";
                            pointer = PlayerPrefs.GetInt(currentActivity);
                            if (pointer > 0)
                            {
                                badgeSpot = "achievements/" + realm + "Parrots";
                            }
                            else
                            {
                                badgeSpot = "achievements/frame_locked";
                            }
                        }
                        else if (i == 3)
                        {
                            currentActivity = realm + whichLevel + "AllNotes";
                            if (PlayerPrefs.GetInt(currentActivity) > 0)
                            {
                                badgeSpot = "achievements/" + realm + "AllNotes";
                            }
                            else
                            {
                                badgeSpot = "achievements/frame_locked";
                            }
                        }
                        else if (i == 4)
                        {
                            currentActivity = realm + whichLevel + "PerfectRun";
                            pointer = PlayerPrefs.GetInt(currentActivity);
                            if (PlayerPrefs.GetInt(currentActivity) > 0)
                            {
                                badgeSpot = "achievements/" + realm + "PerfectRun";
                            }
                            else
                            {
                                badgeSpot = "achievements/frame_locked";
                            }
                        }

                        _badge = Resources.Load(badgeSpot) as Texture2D;

                        // Badges are squares a tenth of the width, side by side from 25% of the
                        // width. At 1920x1080 they sit at x 480, 672, 864, 1056 and 1248, y 648,
                        // each 192 square, so the row ends at 1440, 75% of the width.
                        Rect badgeSpace = new Rect(Screen.width * 0.25f + (i * Screen.width / 10f), Screen.height * 0.6f, Screen.width / 10f, Screen.width / 10f);
                        GUI.DrawTexture(badgeSpace, _badge);
                        GUI.DrawTexture(badgeSpace, badgeFrame);
                    }
                }
            }
            // menu outside of level / pause selection
            else
            {
                // While levelStart is set, nothing is drawn in a level.
                if (levelStart) { }
                else if (showExit) // pause menu
                {
                    // In-level pause menu. Its controls page differs from the map's in two ways:
                    // the back button sends PAUSEMENU through activateButton, and for mode A the
                    // diagrams load the _A images.
                    if (showControls)
                    {
                        GUI.DrawTexture(new Rect(pixel_x * 9, pixel_y * .5f, pixel_x * 14, pixel_y * 16), controlsModal);

                        // button backings
                        if (platform != "Keys")
                        {
                            // The gamepad-only parts (control mode backing and bumper icon, mode
                            // indicators, controller diagram) are drawn before the buttons here,
                            // so the buttons paint over them.
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 3.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 3.25f, pixel_y, pixel_y), rBumperImage);

                            Texture2D buttons;
                            Texture2D modeA;
                            Texture2D modeB;
                            if (!alternativeControls)
                            {
                                modeA = Resources.Load("GUI/controllers/ModeA") as Texture2D;
                                modeB = Resources.Load("GUI/controllers/ModeB_off") as Texture2D;
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 4.95f, pixel_y * 11.25f, pixel_y * 2.1f, pixel_y * 1.2f), modeB);
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 5.5f, pixel_y * 10.75f, pixel_y * 2.1f, pixel_y * 1.2f), modeA);

                                // Platform mapping as on the map: PS4 and Switch have their own
                                // images, and any other platform reaching here gets Xbox.
                                if (platform == "PS4")
                                {
                                    buttons = Resources.Load("GUI/controllers/PS4_A") as Texture2D;
                                }
                                else if (platform == "Switch")
                                {
                                    buttons = Resources.Load("GUI/controllers/Switch_A") as Texture2D;
                                }
                                else
                                {
                                    buttons = Resources.Load("GUI/controllers/Xbox_A") as Texture2D;
                                }
                            }
                            else
                            {
                                modeA = Resources.Load("GUI/controllers/ModeA_off") as Texture2D;
                                modeB = Resources.Load("GUI/controllers/ModeB") as Texture2D;
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 5.5f, pixel_y * 10.75f, pixel_y * 2.35f, pixel_y * 1.2f), modeA);
                                GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 4.95f, pixel_y * 11.25f, pixel_y * 2.35f, pixel_y * 1.2f), modeB);

                                if (platform == "PS4")
                                {
                                    buttons = Resources.Load("GUI/controllers/PS4_B") as Texture2D;
                                }
                                else if (platform == "Switch")
                                {
                                    buttons = Resources.Load("GUI/controllers/Switch_B") as Texture2D;
                                }
                                else
                                {
                                    buttons = Resources.Load("GUI/controllers/Xbox_B") as Texture2D;
                                }
                            }
                            GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.75f, pixel_y * 10.15f, pixel_y * 8.5f, pixel_y * 5.75f), buttons);
                        }

                        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                        // The title is mainMenuLocalizations[14], centred at 1.6% of the width (31
                        // at 1920); labels then return to left alignment at 1.2%.
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .032f);
                        GUI.Label(new Rect(pixel_x * 10, pixel_y * 2, pixel_x * 12, pixel_y * 1.5f), mainMenuLocalizations[14].ToString());

                        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);
                        GUI.skin.button.fontSize = GUI.skin.label.fontSize;

                        // On Keys _strafing stays as its bare prefix, because it is drawn only on
                        // other platforms.
                        string _strafing = "Strafing: ";

                        if (platform != "Keys")
                        {
                            // could change input going into alternative controls

                            string _fps = "Control Mode: ";

                            if (alternativeControls)
                            {
                                _fps += "B";
                            }
                            else
                            {
                                _fps += "A";
                            }

                            // The control mode button at 3.25 pixel_y shows A or B from
                            // alternativeControls and sends ALTERNATIVECONTROLS.
                            if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 3.25f, pixel_y * 4, pixel_y), _fps))
                            {
                                activateButton(ALTERNATIVECONTROLS);
                            }

                            if (fpsControls)
                            {
                                _strafing += mainMenuLocalizations[1].ToString();
                            }
                            else
                            {
                                _strafing += mainMenuLocalizations[0].ToString();
                            }
                        }


                        string _sense = string.Empty;
                        // The sensitivity captions match the map's: 7.5, 12.5 and 20 map to
                        // mainMenuLocalizations[21] to [23], and any other speed leaves the
                        // caption empty.
                        if (lookUpDownSpeed == 7.5f)
                        {
                            _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[21];
                        }
                        else if (lookUpDownSpeed == 12.5f)
                        {
                            _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[22];
                        }
                        else if (lookUpDownSpeed == 20f)
                        {
                            _sense = mainMenuLocalizations[19] + ": " + mainMenuLocalizations[23];
                        }

                        string _invert = string.Empty;
                        if (invertCam)
                        {
                            _invert = mainMenuLocalizations[18] + ": " + mainMenuLocalizations[1];
                        }
                        else
                        {
                            _invert = mainMenuLocalizations[18] + ": " + mainMenuLocalizations[0];
                        }

                        // As on the map, strafing is offered on gamepads only.
                        if (platform != "Keys" && GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 4.75f, pixel_y * 4, pixel_y), _strafing))
                        {
                            // && short-circuits, so on Keys GUI.Button is never called and the
                            // strafing button is not created at all.
                            activateButton(FPSCONTROLS);
                        }
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 6.25f, pixel_y * 4, pixel_y), _invert))
                        {
                            activateButton(INVERTLOOK);
                        }
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 7.75f, pixel_y * 4, pixel_y), _sense))
                        {
                            activateButton(SENSITIVITY);
                        }
                        // Back sends PAUSEMENU, the same constant as the pause list's bottom
                        // button.
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 9.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[20].ToString()))
                        {
                            activateButton(PAUSEMENU);
                        }
                    }
                    else
                    {
                        string whichAchievement = string.Empty;
                        string badgeSpace = string.Empty;
                        int pointer = 0;

                        // The in-level pause list is the modal, title [17], four buttons and a
                        // strip showing this level's five badges.
                        GUI.DrawTexture(new Rect(pixel_x * 9, pixel_y * .5f, pixel_x * 14, pixel_y * 11), modal);

                        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .032f);
                        GUI.Label(new Rect(pixel_x * 10, pixel_y * 2, pixel_x * 12, pixel_y * 1.5f), mainMenuLocalizations[17].ToString());

                        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                        GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .024f);
                        GUI.skin.button.fontSize = GUI.skin.label.fontSize;

                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 4.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[14].ToString()))
                        {
                            activateButton(CONTROLS);
                        }
                        // Rows send CONTROLS, WORLDMENU, RESTART and PAUSEMENU. The RESTART row is
                        // captioned with [3], the same text as the loadThisLevel row on the
                        // results screen.
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 6.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[16].ToString()))
                        {
                            activateButton(WORLDMENU);
                        }
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 7.75f, pixel_y * 4, pixel_y), mainMenuLocalizations[3].ToString()))
                        {
                            activateButton(RESTART);
                        }
                        if (GUI.Button(new Rect(Screen.width * 0.5f - pixel_y * 1.2f, pixel_y * 9.25f, pixel_y * 4, pixel_y), mainMenuLocalizations[20].ToString()))
                        {
                            activateButton(PAUSEMENU);
                        }

                        // achievement badge status
                        GUI.Box(new Rect(0, Screen.height * .67f, Screen.width, Screen.height * 0.22f), string.Empty);
                        // The strip box spans the full width from 67% to 89% of the height, and
                        // the badges sit 2% of the height below its top.
                        Texture2D badgeSpot;
                        int whichLevel = PlayerPrefs.GetInt("currentLevelNum");
                        Texture2D badgeFrame = Resources.Load("achievements/frame") as Texture2D;

                        // These are the same five badges, in the same order, as on the results
                        // screen, placed at 69% of the height instead of 60%. At 1920x1080 that is
                        // y 745.2, with x starting at 480 in 192 pixel steps.
                        for (int i = 0; i < 5; i++)
                        {
                            if (i == 0)
                            {
                                whichAchievement = realm + whichLevel + "100";
                                if (PlayerPrefs.GetInt(whichAchievement) > 0)
                                {
                                    badgeSpace = "achievements/" + realm + "100";
                                }
                                else
                                {
                                    badgeSpace = "achievements/frame_locked";
                                }
                            }
                            else if (i == 1)
                            {
                                whichAchievement = realm + whichLevel + "NoFalls";
                                if (PlayerPrefs.GetInt(whichAchievement) > 0)
                                {
                                    badgeSpace = "achievements/" + realm + "NoFalls";
                                }
                                else
                                {
                                    badgeSpace = "achievements/frame_locked";
                                }
                            }
                            else if (i == 2)
                            {
                                whichAchievement = realm + whichLevel + "Parrot";
                                pointer = PlayerPrefs.GetInt(whichAchievement);
                                if (pointer > 0)
                                {
                                    badgeSpace = "achievements/" + realm + "Parrots";
                                }
                                else
                                {
                                    badgeSpace = "achievements/frame_locked";
                                }
                            }
                            else if (i == 3)
                            {
                                whichAchievement = realm + whichLevel + "AllNotes";
                                if (PlayerPrefs.GetInt(whichAchievement) > 0)
                                {
                                    badgeSpace = "achievements/" + realm + "AllNotes";
                                }
                                else
                                {
                                    badgeSpace = "achievements/frame_locked";
                                }
                            }
                            else if (i == 4)
                            {
                                whichAchievement = realm + whichLevel + "PerfectRun";
                                pointer = PlayerPrefs.GetInt(whichAchievement);
                                if (PlayerPrefs.GetInt(whichAchievement) > 0)
                                {
                                    badgeSpace = "achievements/" + realm + "PerfectRun";
                                }
                                else
                                {
                                    badgeSpace = "achievements/frame_locked";
                                }
                            }
                            badgeSpot = Resources.Load(badgeSpace) as Texture2D;
                            Rect _badge = new Rect(Screen.width * 0.25f + (i * Screen.width / 10f), Screen.height * 0.69f, Screen.width / 10f, Screen.width / 10f);
                            GUI.DrawTexture(_badge, badgeSpot);
                            GUI.DrawTexture(_badge, badgeFrame);
                        }
                    }

                    // button backings
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.75f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                    // Backings and icons for the four rows are drawn whether the list or the
                    // controls page is open.
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 6.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 7.75f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 9.25f, pixel_y * 5.5f, pixel_y * 1.1f), buttonTailLarge);

                    // button symbols
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 4.95f, pixel_y, pixel_y), yButtonImage);
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 6.25f, pixel_y, pixel_y), xButtonImage);
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 7.75f, pixel_y, pixel_y), aButtonImage);
                    GUI.DrawTexture(new Rect(Screen.width * 0.5f - pixel_y * 2.5f, pixel_y * 9.25f, pixel_y, pixel_y), bButtonImage);
                }
                else
                {
                    // hub or first level showing level number and name
                    float newTime = 0;
                    // In-level HUD: a level intro for the first 3.3 seconds, then the progress
                    // face with the percentage and, when showTime is set, a running timer.
                    Texture2D _badge;
                    string _badgeActivity = string.Empty;

                    // The cursor is hidden and locked again on every GUI event while the HUD is
                    // drawn.
                    Cursor.visible = false;
                    Cursor.lockState = CursorLockMode.Locked;

                    // For the first 3.3 seconds after load, the level name fills a full-width band
                    // at 45% of the height. The best-time panel and badges join it only when a
                    // best time exists.
                    if (Time.timeSinceLevelLoad < 3.3f) 
                    {
                        GUI.Box(new Rect(0, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), levelName);

                        int whichLevel = PlayerPrefs.GetInt("currentLevelNum");

                        // each world maintains their own best time player prefs
                        float bestTime = PlayerPrefs.GetFloat(realm + whichLevel + "Time");
                        // The best time is a per-level float key made of realm, level number and
                        // Time, e.g. Clouds2Time. GetFloat returns 0 for a missing key, so a level
                        // never finished shows no panel, and a level named Parrot World never
                        // shows it.
                        if (levelName != "Parrot World" && bestTime > 0)
                        {
                            GUI.Box(new Rect(0, Screen.height * 0.58f, Screen.width, Screen.height * 0.22f), string.Empty);

                            float bestPlay = bestTime;
                            int mins = 0;
                            // Same minutes and seconds format as the results screen: 83.2 gives 1
                            // minute and 23.2 seconds, shown as 1:23.20, and 9.5 shows as 0:09.50.
                            if (bestTime >= 60)
                            {
                                mins = Mathf.FloorToInt(bestTime / 60);
                                bestPlay = bestTime % 60;
                            }
                            else
                            {
                                mins = 0;
                            }

                            string seconds = string.Empty;
                            if (bestPlay < 10)
                            {
                                seconds = "0" + bestPlay.ToString("F2");
                            }
                            else
                            {
                                seconds = bestPlay.ToString("F2");
                            }
                            string prior = mins + ":" + seconds;

                            // The Best time caption is fixed text, unlike most labels here, which
                            // come from mainMenuLocalizations.
                            GUI.Box(new Rect(0, Screen.height * 0.81f, Screen.width, Screen.height * 0.1f), "Best time: " + prior);

                            Texture2D badgeFrame = Resources.Load("achievements/frame") as Texture2D;
                            // The badge row matches the results screen in order and placement (60%
                            // of the height) and is drawn inside the panel box that spans 58% to
                            // 80% of the height.
                            for (int i = 0; i < 5; i++)
                            {
                                string _badgeLoc = string.Empty;

                                if (i == 0)
                                {
                                    _badgeActivity = realm + whichLevel + "100";
                                    if (PlayerPrefs.GetInt(_badgeActivity) > 0)
                                    {
                                        _badgeLoc = "achievements/" + realm + "100";
                                    }
                                    else
                                    {
                                        _badgeLoc = "achievements/frame_locked";
                                    }
                                }
                                else if (i == 1)
                                {
                                    _badgeActivity = realm + whichLevel + "NoFalls";
                                    if (PlayerPrefs.GetInt(_badgeActivity) > 0)
                                    {
                                        _badgeLoc = "achievements/" + realm + "NoFalls";
                                    }
                                    else
                                    {
                                        _badgeLoc = "achievements/frame_locked";
                                    }
                                }
                                else if (i == 2)
                                {
                                    _badgeActivity = realm + whichLevel + "Parrot";
                                    int badgePlayerPref = PlayerPrefs.GetInt(_badgeActivity);
                                    if (badgePlayerPref > 0)
                                    {
                                        _badgeLoc = "achievements/" + realm + "Parrots";
                                    }
                                    else
                                    {
                                        _badgeLoc = "achievements/frame_locked";
                                    }

                                    // With debugMode on, the parrot badge path is logged on every
                                    // GUI event during the intro.
                                    if (debugMode)
                                    {
                                        Debug.Log("loading " + _badgeLoc);
                                    }
                                }
                                else if (i == 3)
                                {
                                    _badgeActivity = realm + whichLevel + "AllNotes";
                                    if (PlayerPrefs.GetInt(_badgeActivity) > 0)
                                    {
                                        _badgeLoc = "achievements/" + realm + "AllNotes";
                                    }
                                    else
                                    {
                                        _badgeLoc = "achievements/frame_locked";
                                    }
                                }
                                else if (i == 4)
                                {
                                    _badgeActivity = realm + whichLevel + "PerfectRun";
                                    int badgePlayerPref = PlayerPrefs.GetInt(_badgeActivity);
                                    if (PlayerPrefs.GetInt(_badgeActivity) > 0)
                                    {
                                        _badgeLoc = "achievements/" + realm + "PerfectRun";
                                    }
                                    else
                                    {
                                        _badgeLoc = "achievements/frame_locked";
                                    }
                                }

                                _badge = Resources.Load(_badgeLoc) as Texture2D;

                                Rect badgeSpace = new Rect(Screen.width * 0.25f + (i * Screen.width / 10f), Screen.height * 0.6f, Screen.width / 10f, Screen.width / 10f);
                                GUI.DrawTexture(badgeSpace, _badge);
                                GUI.DrawTexture(badgeSpace, badgeFrame);
                            }
                        }
                    }

                    // waypoint percentage UI element
                    if (percentage < 5)
                    {
                        // The face is chosen in 5% bands, and each texture name gives the band's
                        // lower bound. For example, 47 selects face045, 95 selects face095, 100
                        // and above selects face100, and anything under 5, including negatives,
                        // selects face000.
                        progressFace = face000;
                    }
                    else if (percentage < 10)
                    {
                        progressFace = face005;
                    }
                    else if (percentage < 15)
                    {
                        progressFace = face010;
                    }
                    else if (percentage < 20)
                    {
                        progressFace = face015;
                    }
                    else if (percentage < 25)
                    {
                        progressFace = face020;
                    }
                    else if (percentage < 30)
                    {
                        progressFace = face025;
                    }
                    else if (percentage < 35)
                    {
                        progressFace = face030;
                    }
                    else if (percentage < 40)
                    {
                        progressFace = face035;
                    }
                    else if (percentage < 45)
                    {
                        progressFace = face040;
                    }
                    else if (percentage < 50)
                    {
                        progressFace = face045;
                    }
                    else if (percentage < 55)
                    {
                        progressFace = face050;
                    }
                    else if (percentage < 60)
                    {
                        progressFace = face055;
                    }
                    else if (percentage < 65)
                    {
                        progressFace = face060;
                    }
                    else if (percentage < 70)
                    {
                        progressFace = face065;
                    }
                    else if (percentage < 75)
                    {
                        progressFace = face070;
                    }
                    else if (percentage < 80)
                    {
                        progressFace = face075;
                    }
                    else if (percentage < 85)
                    {
                        progressFace = face080;
                    }
                    else if (percentage < 90)
                    {
                        progressFace = face085;
                    }
                    else if (percentage < 95)
                    {
                        progressFace = face090;
                    }
                    else if (percentage < 100)
                    {
                        progressFace = face095;
                    }
                    else
                    {
                        progressFace = face100;
                    }

                    // The face is a 4 pixel_y square at (2, 1) pixel_y, which is 240 pixels at
                    // (120, 60) on a 1080 high screen. The percentage is right-aligned in a box
                    // ending 15 pixels inside the face's right edge, at 2.4% of the width (46 at
                    // 1920).
                    GUI.DrawTexture(new Rect(pixel_y * 2, pixel_y, pixel_y * 4, pixel_y * 4), progressFace);
                    GUI.skin.label.alignment = TextAnchor.MiddleRight;
                    GUI.skin.label.fontSize = Mathf.RoundToInt(Screen.width * .5f * .048f);
                    GUI.Label(new Rect(pixel_y * 2.75f, pixel_y * 2, pixel_y * 3, pixel_y * 2), percentage + "%");

                    // Display time per level
                    if (showTime)
                    {
                        // The timer shows raw seconds since load with two decimals (75.5 shows as
                        // 75.50), not the minutes format used elsewhere. It sits in a box under
                        // the face at 5.1 pixel_y.
                        newTime = Time.timeSinceLevelLoad;

                        GUI.Box(new Rect(pixel_y, pixel_y * 5.1f, pixel_y * 4, pixel_y * 2), newTime.ToString("F2"));
                    }
                }
            }
        }
        // Label alignment is reset to centred at the end of every call, including when showSlate
        // skipped all drawing, so the shared skin style is not left with the last branch's
        // alignment.
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
    }
}
