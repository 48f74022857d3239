/*
 * Runs once per frame after physics and animation to drive the third-person camera and read all
 * player input for the level. Three modes are checked in order and only one runs each frame. When
 * the level has ended, presses first page through pending achievements and then pick main menu,
 * retry or next level. When mapLevel is set, the player model shrinks and a delayed map load is
 * scheduled. Otherwise the pause and badge menus are handled, or, if no menu is open, the camera
 * orbit, zoom, movement, floating, bursting and wing effects. The platform string chooses keyboard
 * and mouse ("Keys") or named gamepad buttons throughout, and the camera aims at the player at the
 * end of every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class playerCam_c : MonoBehaviour {

    // Update is called once per frame
    void LateUpdate() {
        // GetKeyDown is true only on the frame the key goes down, so holding t flips showTime once
        // rather than every frame.
        if (Input.GetKeyDown("t")) {
            showTime = !showTime;
        }

        if (Input.GetKeyDown("q")) {
        }

        //stretch cam
        if (Camera.main.farClipPlane < 250f) {
            // Widens the far clip plane at 69 units per second while it is under 250. The last
            // step can pass 250: at 249 with a 0.02 s frame it ends at 250.38 and then stops
            // growing.
            Camera.main.farClipPlane += 69 * Time.deltaTime;
        }

        //reset fov
        if (Camera.main.fieldOfView > 60) {
            // Eases the field of view back down at 81 degrees per second while it is above 60. It
            // can finish slightly below 60: at 61 with a 0.02 s frame it lands at 59.38 and stays
            // there, because nothing here raises it again.
            Camera.main.fieldOfView -= 81 * Time.deltaTime;
        }

        // The end-of-level screen takes priority over map loading and gameplay, so no movement,
        // camera orbit or zoom input is read while levelEnd is set.
        if (levelEnd) {
            //achievements
            if (achievementsToShow > 1) {
                // Any platform other than "Keys" reads the gamepad through the button-name fields,
                // so those names must already be set up for the current controller.
                if (platform != "Keys") {
                    if (Input.GetButtonDown(yButton) || Input.GetButtonDown(xButton) || Input.GetButtonDown(aButton) || Input.GetButtonDown(bButton) || Input.GetButtonDown(lBumper) || Input.GetButtonDown(rBumper)) {
                        // With two or more achievements pending, a press on any face button or
                        // bumper (or either mouse button on the keyboard) is handed to
                        // nextAchievement.
                        nextAchievement();
                    }
                } else {
                    if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
                        nextAchievement();
                    }
                }
            } else if (achievementsToShow > 0) {
                if (platform != "Keys") {
                    if (Input.GetButtonDown(yButton) || Input.GetButtonDown(xButton) || Input.GetButtonDown(aButton) || Input.GetButtonDown(bButton) || Input.GetButtonDown(lBumper) || Input.GetButtonDown(rBumper)) {
                        // The last achievement is dismissed here by counting down to zero. Because
                        // this is an else-if, the same press cannot also reach the menu choice
                        // below; that choice is read only from the next frame on.
                        achievementsToShow -= 1;
                        clickSound.Play();
                    }
                } else {
                    if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
                        achievementsToShow -= 1;
                        clickSound.Play();
                    }
                }
            } else {
                if (platform != "Keys") {
                    // After the achievements, y goes to the main menu, x reloads this level and a
                    // loads the next one. Each path stops the music and sets levelStart and clears
                    // levelEnd before it calls its loader.
                    if (Input.GetButtonDown(yButton)) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadMainMenu();
                    }
                    if (Input.GetButtonDown(xButton)) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadThisLevel();
                    }
                    if (Input.GetButtonDown(aButton)) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadNextLevel();
                    }
                } else {
                    // On the keyboard, w, a and s match the gamepad's y, x and a: main menu, retry
                    // and next level.
                    if (Input.GetKeyDown("w")) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadMainMenu();
                    }
                    if (Input.GetKeyDown("a")) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadThisLevel();
                    }
                    if (Input.GetKeyDown("s")) {
                        music.Stop();
                        levelStart = true;
                        levelEnd = false;
                        loadNextLevel();
                    }
                }
            }
        } else if (mapLevel != null) {
            //blink out player object then load map level
            if (playerObject.transform.localScale.x > 0.1f) {
                // Shrinks the player uniformly at 2.7 scale units per second until x reaches 0.1.
                // From a scale of 1 this takes about (1 − 0.1) / 2.7 ≈ 0.33 s.
                float temp = playerObject.transform.localScale.x - 2.7f * Time.deltaTime;
                playerObject.transform.localScale = new Vector3(temp, temp, temp);
            } else {
                // Once the model is small, this branch keeps running every frame. showSlate is set
                // again each time, but the loadingLevel latch lets the delayed load be scheduled
                // only once.
                showSlate = true;
                if (!loadingLevel) {
                    loadingLevel = true;
                    // Invoke finds the method by its name string, so renaming loadMapLevelNow
                    // would stop the map load without any compile error.
                    Invoke("loadMapLevelNow", 0.15f);
                }
            }
        } else {
            // Escape opens the pause menu on every platform, because it is checked before the
            // platform test.
            if (Input.GetKeyDown("escape")) {
                activateButton(PAUSEMENU);
            }

            if (platform != "Keys") {
                // setupController is called again on every frame that startButton is still null,
                // so the start button takes effect only after that call has assigned a name.
                if (startButton == null) {
                    setupController();
                } else if (Input.GetButtonDown(startButton)) {
                    activateButton(PAUSEMENU);
                }
            }

            // While showExit is set, a menu is on screen. Only menu buttons are read, and the
            // whole movement and camera block below is skipped.
            if (showExit) {
                if (platform != "Keys") {
                    // On the controls sub-screen, a, b, x, y and the right bumper select
                    // sensitivity, back (CONTROLS), invert look, FPS controls and alternative
                    // controls.
                    if (showControls) {
                        if (Input.GetButtonDown(aButton)) {
                            activateButton(SENSITIVITY);
                        }

                        if (Input.GetButtonDown(bButton)) {
                            activateButton(CONTROLS);
                        }

                        if (Input.GetButtonDown(xButton)) {
                            activateButton(INVERTLOOK);
                        }

                        if (Input.GetButtonDown(yButton)) {
                            activateButton(FPSCONTROLS);
                        }

                        if (Input.GetButtonDown(rBumper)) {
                            activateButton(ALTERNATIVECONTROLS);
                        }
                    } else {
                        // Restart is offered only outside map mode. In map mode the a button opens
                        // badges instead, so a single a press never fires both.
                        if (Input.GetButtonDown(aButton) && !mapMode) {
                            activateButton(RESTART);
                        }

                        // As d on the keyboard, b is held back from the pause toggle while badges
                        // show, so in that state it only toggles badges.
                        if (Input.GetButtonDown(bButton) && !showBadges) {
                            activateButton(PAUSEMENU);
                        }

                        // In map mode with badges open, b closes them and the bumpers page
                        // backward and forward. With badges closed, x goes to the main menu and a
                        // opens badges.
                        if (mapMode) {
                            if (showBadges) {
                                if (Input.GetButtonDown(bButton)) {
                                    activateButton(BADGES);
                                }

                                if (Input.GetButtonDown(lBumper)) {
                                    activateButton(PREVIOUSBADGES);
                                }

                                if (Input.GetButtonDown(rBumper)) {
                                    activateButton(NEXTBADGES);
                                }
                            } else {
                                if (Input.GetButtonDown(xButton)) {
                                    activateButton(MAINMENU);
                                }

                                if (Input.GetButtonDown(aButton)) {
                                    activateButton(BADGES);
                                }
                            }
                        } else {
                            // Outside map mode, x leads to the world menu, whereas in map mode it
                            // leads to the main menu.
                            if (Input.GetButtonDown(xButton)) {
                                activateButton(WORLDMENU);
                            }
                        }

                        // y opens the controls screen from every menu screen except the controls
                        // screen itself, where y toggles FPS controls.
                        if (Input.GetButtonDown(yButton)) {
                            activateButton(CONTROLS);
                        }
                    }
                } else {
                    // The keyboard controls screen only has s, d and a, for sensitivity, back and
                    // invert look. FPS and alternative controls have no keyboard keys here.
                    if (showControls) {
                        if (Input.GetKeyDown("s")) {
                            activateButton(SENSITIVITY);
                        }

                        if (Input.GetKeyDown("d")) {
                            activateButton(CONTROLS);
                        }

                        if (Input.GetKeyDown("a")) {
                            activateButton(INVERTLOOK);
                        }
                    } else {
                        // The keyboard menu keys follow the gamepad layout: s is a, d is b, a is x
                        // and w is y.
                        if (Input.GetKeyDown("s") && !mapMode) {
                            activateButton(RESTART);
                        }

                        if (Input.GetKeyDown("d") && !showBadges) {
                            activateButton(PAUSEMENU);
                        }

                        // In map mode with badges open, d closes badges, a pages back and s pages
                        // forward. With badges closed, a is main menu and s opens badges.
                        if (mapMode) {
                            if (showBadges) {
                                if (Input.GetKeyDown("d")) {
                                    activateButton(BADGES);
                                }

                                if (Input.GetKeyDown("a")) {
                                    activateButton(PREVIOUSBADGES);
                                }

                                if (Input.GetKeyDown("s")) {
                                    activateButton(NEXTBADGES);
                                }
                            } else {
                                if (Input.GetKeyDown("a")) {
                                    activateButton(MAINMENU);
                                }

                                if (Input.GetKeyDown("s")) {
                                    activateButton(BADGES);
                                }
                            }
                        } else {
                            if (Input.GetKeyDown("a")) {
                                activateButton(WORLDMENU);
                            }
                        }

                        if (Input.GetKeyDown("w")) {
                            activateButton(CONTROLS);
                        }
                    }
                }
            } else {
                //player movement
                if (!spinCam) {
                    // Unless spinCam is set, the player's facing follows camSpinner's rotation
                    // each frame, so turning the camera also turns the player.
                    playerObject.rotation = camSpinner.rotation;
                }
                RaycastHit rch;
                // Casts from 1.5 units above the spinner to just below the desired camera point
                // host3P. If the line hits a collider whose tag is not camIgnore or transparent,
                // the camera moves toward the hit point so that it does not sit behind geometry.
                // Only the single hit that Linecast reports is examined.
                if (Physics.Linecast(new Vector3(camSpinner.transform.position.x, camSpinner.transform.position.y + 1.5f, camSpinner.transform.position.z), new Vector3(host3P.position.x, host3P.position.y - 0.25f, host3P.position.z), out rch)) {
                    if (rch.collider.gameObject.tag != "camIgnore" && rch.collider.gameObject.tag != "transparent") {
                        // The interpolation factor is 12 × deltaTime, for example about 0.19 per
                        // frame at 60 fps, so the camera eases in over several frames instead of
                        // jumping.
                        transform.position = Vector3.Slerp(transform.position, rch.point, 12f * Time.deltaTime);
                    } else {
                        // If nothing blocks the line, or the hit object is tagged to be ignored,
                        // the camera snaps straight back to host3P.
                        transform.position = host3P.position;
                    }
                } else {
                    transform.position = host3P.position;
                }

                //moveSound
                float velocityMag = 0f;
                // Only upward vertical speed adds to the movement sound, so falling stays quiet.
                // Horizontal speed is the length of the x and z parts.
                if (playerObject.GetComponent<Rigidbody>().velocity.y > 0f) {
                    velocityMag += playerObject.GetComponent<Rigidbody>().velocity.y;
                }
                velocityMag += new Vector3(playerObject.GetComponent<Rigidbody>().velocity.x, 0f, playerObject.GetComponent<Rigidbody>().velocity.z).magnitude;
                float magCutoff;
                // Normalises speed against maxMag and caps it at 1. For example, with maxMag 10,
                // an upward speed of 1 and a horizontal speed of 3, velocityMag is 4 and magCutoff
                // is 0.4.
                if (velocityMag >= maxMag) {
                    magCutoff = 1f;
                } else {
                    magCutoff = velocityMag / maxMag;
                }
                // Volume and pitch rise linearly from their minimums. The full value at top speed
                // is max plus min, not max, because max is scaled and then min is added.
                float moveVol = magCutoff * maxMoveVol + minMoveVol;
                float movePitch = magCutoff * maxMovePitch + minMovePitch;
                // moveSound is optional. When present, it is started if it has stopped and is then
                // re-tuned every frame, so it loops for as long as gameplay runs.
                if (moveSound != null) {
                    if (!moveSound.isPlaying) {
                        moveSound.Play();
                    }
                    moveSound.volume = moveVol;
                    moveSound.pitch = movePitch;
                }

                //vortex
                if (vortexAngle > 0f) {
                    // While vortexAngle is positive it shrinks at vortexAngleSpeed per second
                    // while the sine phase advances. The value sent is therefore an oscillation
                    // whose amplitude decays to zero.
                    vortexAngle -= vortexAngleSpeed * Time.deltaTime;
                    vortexSinAngle += vortexSinAngleSpeed * Time.deltaTime;
                    //rotate sprites in the vortex component (othereise vortexComponent projective texture 3D model would rotate with this script and stop working due to non-uniformed scaling)
                    vortexComponent.SendMessage("setAngle", Mathf.Sin(vortexSinAngle) * vortexAngle);
                } else if (vortexAngle < 0f) {
                    // The last step can push the angle below zero. The next frame clamps it to 0,
                    // which ends the effect until vortexAngle is set positive again.
                    vortexAngle = 0f;
                }

                //camera left/right + player rotation
                if (platform == "Keys") {
                    // With the mouse, horizontal movement adds yaw to camSpinner directly, scaled
                    // by playerTurnSpeed and the frame time.
                    camSpinner.transform.localEulerAngles = new Vector3(camSpinner.transform.localEulerAngles.x, camSpinner.transform.localEulerAngles.y + (Input.GetAxis("Mouse X") * playerTurnSpeed * Time.deltaTime), camSpinner.transform.localEulerAngles.z);
                } else {
                    // On a gamepad the right stick turns the spinner once per frame: with the FPS
                    // scaler on the ground in non-FPS mode, else with the non-FPS scaler.
                    if (!fpsControls && jumpOK) {
                        camSpinner.transform.localEulerAngles = new Vector3(camSpinner.transform.localEulerAngles.x, camSpinner.transform.localEulerAngles.y + (Input.GetAxis(rStick_horz) * playerTurnSpeed * fpsLateralTurnScaler * Time.deltaTime), camSpinner.transform.localEulerAngles.z);
                    } else {
                        camSpinner.transform.localEulerAngles = new Vector3(camSpinner.transform.localEulerAngles.x, camSpinner.transform.localEulerAngles.y + (Input.GetAxis(rStick_horz) * playerTurnSpeed * nonFpsLateralTurnScaler * Time.deltaTime), camSpinner.transform.localEulerAngles.z);
                    }
                }

                //camera up/down + camera zoom limit
                yMaxLimit = host3P.transform.localPosition.z / -1.5f;

                // Before this, yMaxLimit is recomputed from host3P's local z, the zoom distance,
                // so a farther camera may rise higher. For example, a local z of −6 gives a limit
                // of 4.
                if (platform == "Keys") {
                    if (invertCam) {
                        // With the mouse, the height change is negated unless invertCam is set, so
                        // by default moving the mouse up lowers host3P.
                        host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, host3P.transform.localPosition.y + (Input.GetAxis("Mouse Y") * lookUpDownSpeed * Time.deltaTime), host3P.transform.localPosition.z);
                    } else {
                        host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, host3P.transform.localPosition.y + (Input.GetAxis("Mouse Y") * -lookUpDownSpeed * Time.deltaTime), host3P.transform.localPosition.z);
                    }
                } else {
                    // The right stick is ignored inside stickThreshold. Outside it, invertCam
                    // flips the sign through lookUpDownScaler, which is the opposite way round
                    // from the mouse branch.
                    if (Mathf.Abs(Input.GetAxis(rStick_vert)) > stickThreshold) {
                        if (invertCam) {
                            host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, host3P.transform.localPosition.y + (Input.GetAxis(rStick_vert) * lookUpDownSpeed * -lookUpDownScaler * Time.deltaTime), host3P.transform.localPosition.z);
                        } else {
                            host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, host3P.transform.localPosition.y + (Input.GetAxis(rStick_vert) * lookUpDownSpeed * lookUpDownScaler * Time.deltaTime), host3P.transform.localPosition.z);
                        }
                    }
                }

                // Clamps the camera height between yMinLimit and the zoom-based yMaxLimit. With a
                // limit of 4, a height of 4.3 is pulled back to 4.
                if (host3P.transform.localPosition.y > yMaxLimit) {
                    host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, yMaxLimit, host3P.transform.localPosition.z);
                } else if (host3P.transform.localPosition.y < yMinLimit) {
                    host3P.transform.localPosition = new Vector3(host3P.transform.localPosition.x, yMinLimit, host3P.transform.localPosition.z);
                }

                //camera zoom
                float zoomRate = 0f;

                if (platform == "Keys") {
                    // The scroll axis is scaled by −27 per second, so scrolling forward gives a
                    // negative zoomRate.
                    zoomRate = Input.GetAxis("Mouse Zoom") * -27f * Time.deltaTime;
                } else if (triggerAxis) {
                    if (platform == "PS4") { //this Input trigger works best for axis
                        // Here each trigger axis rests at −1 and reads 1 when fully pressed.
                        // Adding 1 and halving maps each trigger to 0…1, giving (r − l) / 2. With
                        // only the right trigger fully pressed that is 1, so zoomRate is −0.9 ×
                        // deltaTime. Other trigger-axis platforms assume triggers that rest at 0
                        // and use r − l directly.
                        zoomRate = ((Input.GetAxis(lTrigger) + 1f) / -2f + (Input.GetAxis(rTrigger) + 1f) / 2f) * -0.9f * Time.deltaTime;
                    } else {
                        zoomRate = ((Input.GetAxis(lTrigger) * -1f) + Input.GetAxis(rTrigger)) * -0.9f * Time.deltaTime;
                    }
                } else {
                    // Digital triggers need both names set. The left trigger wins if both are
                    // held, and each changes the zoom at a fixed 0.85 per second.
                    if (lTriggerButton != null && rTriggerButton != null) {
                        if (Input.GetButton(lTriggerButton)) {
                            zoomRate += 0.85f * Time.deltaTime;
                        } else if (Input.GetButton(rTriggerButton)) {
                            zoomRate -= 0.85f * Time.deltaTime;
                        }
                    }
                }

                // setZoom is sent only on frames with zoom input. It is called by name through
                // SendMessage, so the method on camSpinner must keep that exact name.
                if (zoomRate != 0) {
                    camSpinner.SendMessage("setZoom", zoomRate);
                }

                //get movement input //
                if (platform == "Keys") {
                    // Holding the right mouse button walks instead of running, which lowers every
                    // movement force below.
                    if (Input.GetMouseButton(1)) {
                        run = false;
                    } else {
                        run = true;
                    }
                    // LR and FB use 1 for right or forward, 2 for left or back and 0 for none.
                    // When both keys of a pair are held, d/l and w/i win over a/j and s/k.
                    if (Input.GetKey("d") || Input.GetKey("l")) {
                        LR = 1;
                    } else if (Input.GetKey("a") || Input.GetKey("j")) {
                        LR = 2;
                    } else {
                        LR = 0;
                    }
                    if (Input.GetKey("w") || Input.GetKey("i")) {
                        FB = 1;
                    } else if (Input.GetKey("s") || Input.GetKey("k")) {
                        FB = 2;
                    } else {
                        FB = 0;
                    }
                    // When running, one direction alone gets the full playerMoveSpeed, and a
                    // diagonal splits it into half forward or back plus half sideways. With a
                    // speed of 600, forward-right applies 300 on each axis per second.
                    if (run) {
                        if (FB == 0) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * playerMoveSpeed * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * playerMoveSpeed * -1 * Time.deltaTime);
                            }
                        } else if (FB == 1) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * Time.deltaTime);
                            } else {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * playerMoveSpeed * Time.deltaTime);
                            }
                        } else if (FB == 2) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                            } else {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * playerMoveSpeed * -1 * Time.deltaTime);
                            }
                        }
                    } else {
                        // When walking, one direction gets half the speed and a diagonal gets a
                        // third on each axis. So walking diagonally pushes with 2/3 of a single
                        // walking direction's total.
                        if (FB == 0) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                            }
                        } else if (FB == 1) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 3) * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 3) * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 3) * -1 * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 3) * Time.deltaTime);
                            } else {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * Time.deltaTime);
                            }
                        } else if (FB == 2) {
                            if (LR == 1) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 3) * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 3) * -1 * Time.deltaTime);
                            } else if (LR == 2) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * (playerMoveSpeed / 3) * -1 * Time.deltaTime);
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 3) * -1 * Time.deltaTime);
                            } else {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * (playerMoveSpeed / 2) * -1 * Time.deltaTime);
                            }
                        }
                    }
                } else {
                    // Pressing or releasing the right stick button clears cheatText, so a code
                    // must be entered within a single hold.
                    if (Input.GetButtonDown(rStick)) {
                        verboseText += "enablingCheat input\n";
                        cheatText = "" ; //string.Empty is empty string ""
                    }
                    if (Input.GetButtonUp(rStick)) {
                        verboseText += "disablingCheat input\n";
                        cheatText = ""; //string.Empty is empty string ""
                    }
                    // While the right stick is held, each face-button press appends its letter and
                    // runs checkCheatText. The same presses still trigger the normal actions
                    // further below, such as help on y, outfit on x, jump on a and burst on b.
                    if (Input.GetButton(rStick)) {
                        if (Input.GetButtonDown(aButton)) {
                            cheatText += "a";
                            checkCheatText();
                        }
                        if (Input.GetButtonDown(bButton)) {
                            cheatText += "b";
                            checkCheatText();
                        }
                        if (Input.GetButtonDown(xButton)) {
                            cheatText += "x";
                            checkCheatText();
                        }
                        if (Input.GetButtonDown(yButton)) {
                            cheatText += "y";
                            checkCheatText();
                        }
                    }

                    //gm help
                    if (Input.GetButtonDown(yButton)) {
                        // canCallForHelp is cleared on the press and restored on any frame where y
                        // is not newly pressed, so one press calls die at most once.
                        if (canCallForHelp) {
                            canCallForHelp = false;
                            if (levelName == "Forest 1" || levelName == "Forest 1 Demo") {
                                if (deaths < 3) {
                                    // On the first Forest level and its demo, deaths is set to −1
                                    // before die when fewer than 3 deaths have been recorded.
                                    deaths = -1;
                                }
                            }
                            die();
                        }
                    } else {
                        canCallForHelp = true;
                    }

                    //gm apply wings
                    if (Input.GetButtonDown(xButton)) {
                        // x cycles the outfit, and while the right stick is held it also adds "x"
                        // to the cheat text.
                        nextOutfit();
                    }

                    float lStickHorz = Input.GetAxis(lStick_horz);
                    // The vertical stick value is negated so that a positive lStickVert drives
                    // forward force below.
                    float lStickVert = Input.GetAxis(lStick_vert) * -1f;

                    // Sideways force grows with stick deflection. On the ground in non-FPS mode
                    // the left stick also turns the spinner, using the non-FPS scalers. In FPS
                    // mode, or in the air, it only strafes with the FPS scaler.
                    if (Mathf.Abs(lStickHorz) > stickThreshold) {
                        if (jumpOK) {
                            if (fpsControls) {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * playerMoveSpeed * fpsLateralMoveScaler * lStickHorz * Time.deltaTime);
                            } else {
                                playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * playerMoveSpeed * nonFpsLateralMoveScaler * lStickHorz * Time.deltaTime);
                                camSpinner.transform.localEulerAngles = new Vector3(camSpinner.transform.localEulerAngles.x, camSpinner.transform.localEulerAngles.y + (Input.GetAxis(lStick_horz) * playerTurnSpeed * nonFpsLateralTurnScaler * Time.deltaTime), camSpinner.transform.localEulerAngles.z);
                            }
                        } else {
                            playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.right * playerMoveSpeed * fpsLateralMoveScaler * lStickHorz * Time.deltaTime);
                        }
                        // LR and FB are set with the same codes as on the keyboard, so
                        // checkAnimState can read both input paths the same way.
                        if (lStickHorz > 0) {
                            LR = 1;
                        } else {
                            LR = 2;
                        }
                    } else {
                        LR = 0;
                    }

                    // Forward and back force is proportional to lStickVert, whose sign already
                    // gives the direction. FB records the direction only outside the dead zone.
                    if (lStickVert > stickThreshold) {
                        playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * playerMoveSpeed * lStickVert * Time.deltaTime);
                        FB = 1;
                    } else if (lStickVert < -stickThreshold) {
                        playerObject.GetComponent<Rigidbody>().AddForce(playerObject.transform.forward * playerMoveSpeed * lStickVert * Time.deltaTime);
                        FB = 2;
                    } else {
                        FB = 0;
                    }
                }

                // checkAnimState runs only while checkAnim is set, and it may change animState
                // before the idle test below.
                if (checkAnim) {
                    checkAnimState();
                }

                // When idle, a short line from 0.05 above the feet to 0.1 below them checks for
                // ground. Only while that line hits are the ice and damping rules applied.
                if (animState == IDLE) {
                    if (Physics.Linecast(new Vector3(playerObject.transform.position.x, playerObject.transform.position.y + 0.05f, playerObject.transform.position.z), new Vector3(playerObject.transform.position.x, playerObject.transform.position.y - 0.1f, playerObject.transform.position.z))) {
                        if (onIce) {
                            // On ice the horizontal velocity is kept, so the player keeps sliding,
                            // and the vertical speed is lowered by playerMoveSpeed / 15 per
                            // second.
                            playerObject.GetComponent<Rigidbody>().velocity = new Vector3(playerObject.GetComponent<Rigidbody>().velocity.x, playerObject.GetComponent<Rigidbody>().velocity.y - (playerMoveSpeed / 15f) * Time.deltaTime, playerObject.GetComponent<Rigidbody>().velocity.z);
                        } else {
                            // Off ice, the whole velocity is multiplied by moveDamp × deltaTime
                            // each frame. For example, if that product is 0.8, each idle grounded
                            // frame keeps 80% of the speed.
                            playerObject.GetComponent<Rigidbody>().velocity = new Vector3(playerObject.GetComponent<Rigidbody>().velocity.x * moveDamp * Time.deltaTime, playerObject.GetComponent<Rigidbody>().velocity.y * moveDamp * Time.deltaTime, playerObject.GetComponent<Rigidbody>().velocity.z * moveDamp * Time.deltaTime);
                        }
                    }
                }

                //////////////////////////
                //get jump input
                /////////////////////////
                if (platform == "Keys") {
                    // Holding space floats only while canSkyJump is set and jumpDisabled is not.
                    // In every other case floating ends, both float particle systems stop emitting
                    // and the float sound fades toward silence.
                    if (Input.GetKey("space") && canSkyJump && !jumpDisabled) {
                        playerObject.GetComponent<Rigidbody>().AddForce(playerObject.up * playerFloatForce * Time.deltaTime);
                        floating = true;
                    } else {
                        if (floating) {
                            floating = false;
                        }
                        if (floatFx && floatOn) {
                            ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                            floatEmission.rateOverTime = 0f;
                            ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                            floatOnEmission.rateOverTime = 0f;
                        }
                        if (floatSound) {
                            floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 2.7f * Time.deltaTime);
                        }
                    }
                    // jumpNow runs while space is held and jumpOK is set, in the same frame as the
                    // float check, so one key press can both jump and float.
                    if (Input.GetKey("space") && jumpOK) {
                        jumpNow();
                    }
                    // A burst has three phases: the press resets the charge sound to silent,
                    // holding charges it, and releasing fires it. On the release frame
                    // GetMouseButton is already false, so the else-if reaches GetMouseButtonUp.
                    if (Input.GetMouseButtonDown(0)) {
                        if (canBurst) {
                            burstChargeSound.volume = 0f;
                        }
                    }
                    if (Input.GetMouseButton(0)) {
                        if (canBurst) {
                            burstCharge();
                        }
                    } else if (Input.GetMouseButtonUp(0)) {
                        if (canBurst) {
                            burstNow();
                        }
                    }
                    // q makes the player die on purpose. Only on "Forest 1", and only with no
                    // recorded deaths, deaths is set to −1 first.
                    if (Input.GetKeyDown("q")) {
                        if (levelName == "Forest 1") {
                            if (deaths < 1) {
                                deaths = -1;
                            }
                        }
                        die();
                    }
                    // e cycles outfits on the keyboard, like x on the gamepad.
                    if (Input.GetKeyDown("e")) {
                        nextOutfit();
                    }
                } else if (!alternativeControls) {
                    // On the default gamepad layout, a or the right bumper floats when canSkyJump
                    // allows it. Otherwise, or when neither button is held, the float effects and
                    // sound are wound down as on the keyboard.
                    if (Input.GetButton(aButton) || Input.GetButton(rBumper)) {
                        if (canSkyJump) {
                            playerObject.GetComponent<Rigidbody>().AddForce(playerObject.up * playerFloatForce * Time.deltaTime);
                            floating = true;
                        } else {
                            if (floating) {
                                floating = false;
                            }
                            if (floatFx && floatOn) {
                                ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                                ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                                floatEmission.rateOverTime = 0f;
                                ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                                ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                                floatOnEmission.rateOverTime = 0f;
                            }
                            if (floatSound) {
                                floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 2.7f * Time.deltaTime);
                            }
                        }
                    } else {
                        if (floating) {
                            floating = false;
                        }
                        if (floatFx && floatOn) {
                            ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                            floatEmission.rateOverTime = 0f;
                            ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                            floatOnEmission.rateOverTime = 0f;
                        }
                        if (floatSound) {
                            floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 2.7f * Time.deltaTime);
                        }
                    }

                    // jumpNow is called on every frame the button is held, whatever the value of
                    // jumpOK, and jumpOK is cleared straight after the call.
                    if (Input.GetButton(aButton) || Input.GetButton(rBumper)) {
                        jumpNow();
                        jumpOK = false;
                    }

                    // b or the left bumper runs the same press, hold and release burst sequence as
                    // the left mouse button. Here the release is a separate test instead of an
                    // else-if.
                    if (Input.GetButtonDown(bButton) || Input.GetButtonDown(lBumper)) {
                        if (canBurst) {
                            burstChargeSound.volume = 0f;
                        }
                    }
                    if (Input.GetButton(bButton) || Input.GetButton(lBumper)) {
                        if (canBurst) {
                            burstCharge();
                        }
                    }
                    if (Input.GetButtonUp(bButton) || Input.GetButtonUp(lBumper)) {
                        if (canBurst) {
                            burstNow();
                        }
                    }
                } else {
                    // The alternative controls branch performs the same steps with the same
                    // buttons as the default gamepad branch; only the order of the operands in
                    // each condition differs.
                    if (Input.GetButton(rBumper) || Input.GetButton(aButton)) {
                        if (canSkyJump) {
                            playerObject.GetComponent<Rigidbody>().AddForce(playerObject.up * playerFloatForce * Time.deltaTime);
                            floating = true;
                        } else {
                            if (floating) {
                                floating = false;
                            }
                            if (floatFx && floatOn) {
                                ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                                ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                                floatEmission.rateOverTime = 0f;
                                ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                                ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                                floatOnEmission.rateOverTime = 0f;
                            }
                            if (floatSound) {
                                floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 2.7f * Time.deltaTime);
                            }
                        }
                    } else {
                        if (floating) {
                            floating = false;
                        }
                        if (floatFx && floatOn) {
                            ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                            floatEmission.rateOverTime = 0f;
                            ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                            floatOnEmission.rateOverTime = 0f;
                        }
                        if (floatSound) {
                            floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 2.7f * Time.deltaTime);
                        }
                    }

                    if (Input.GetButton(rBumper) || Input.GetButton(aButton)) {
                        jumpNow();
                        jumpOK = false;
                    }

                    if (Input.GetButtonDown(bButton) || Input.GetButtonDown(lBumper)) {
                        if (canBurst) {
                            burstChargeSound.volume = 0f;
                        }
                    }
                    if (Input.GetButton(bButton) || Input.GetButton(lBumper)) {
                        if (canBurst) {
                            burstCharge();
                        }
                    }
                    if (Input.GetButtonUp(bButton) || Input.GetButtonUp(lBumper)) {
                        if (canBurst) {
                            burstNow();
                        }
                    }
                }

                //test wings //
                if (canSkyJump) {
                    // The wing phase always advances while sky jumping is possible. Left and right
                    // use sine and cosine of the same phase, so the two wings swing a quarter
                    // cycle apart.
                    wingAngle += wingAngleSpeed * Time.deltaTime;
                    float rotYL = 0f;
                    float rotYR = 0f;
                    if (floating) {
                        // While floating, the wings rest at 315 and 45 degrees and swing ±25
                        // degrees. When not floating, they rest at 330 and 30 degrees and swing
                        // ±10 degrees.
                        baseLWingYRot = 315f;
                        baseRWingYRot = 45f;
                        rotYL = baseLWingYRot + Mathf.Sin(wingAngle) * 25f;
                        rotYR = baseRWingYRot + Mathf.Cos(wingAngle) * 25f;
                        if (jumpOK) {
                            wingerL.transform.localScale = Vector3.Slerp(wingerL.transform.localScale, new Vector3(0.75f, 1.1f, 1f), 3.5f * Time.deltaTime);
                            // Floating while grounded (jumpOK) eases the wings to a compact size
                            // and turns the float effects off. The right wing's negative z scale
                            // mirrors the left one.
                            wingerR.transform.localScale = Vector3.Slerp(wingerR.transform.localScale, new Vector3(0.75f, 1.1f, -1f), 3.5f * Time.deltaTime);
                            ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                            floatEmission.rateOverTime = 0f;
                            ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                            floatOnEmission.rateOverTime = 0f;
                            if (floatSound) {
                                floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0f, 1.8f * Time.deltaTime);
                            }
                        } else {
                            // Floating in the air spreads the wings larger, emits 36 and 1.2
                            // particles per second from the two systems and raises the float sound
                            // toward 0.25.
                            wingerL.transform.localScale = Vector3.Slerp(wingerL.transform.localScale, new Vector3(1.8f, 2f, 2.25f), 1.5f * Time.deltaTime);
                            wingerR.transform.localScale = Vector3.Slerp(wingerR.transform.localScale, new Vector3(1.8f, 2f, -2.25f), 1.5f * Time.deltaTime);
                            ParticleSystem floatParticles = floatFx.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatEmission = floatParticles.emission;
                            floatEmission.rateOverTime = 36f;
                            ParticleSystem floatOnParticles = floatOn.GetComponent<ParticleSystem>();
                            ParticleSystem.EmissionModule floatOnEmission = floatOnParticles.emission;
                            floatOnEmission.rateOverTime = 1.2f;
                            if (floatSound) {
                                floatSound.GetComponent<AudioSource>().volume = Mathf.Lerp(floatSound.GetComponent<AudioSource>().volume, 0.25f, 1.2f * Time.deltaTime);
                            }
                        }
                    } else {
                        // When not floating, the wings ease back to their small resting size.
                        baseLWingYRot = 330f;
                        baseRWingYRot = 30f;
                        rotYL = baseLWingYRot + Mathf.Sin(wingAngle) * 10f;
                        rotYR = baseRWingYRot + Mathf.Cos(wingAngle) * 10f;
                        wingerL.transform.localScale = Vector3.Slerp(wingerL.transform.localScale, new Vector3(0.75f, 0.75f, 0.78f), 3.5f * Time.deltaTime);
                        wingerR.transform.localScale = Vector3.Slerp(wingerR.transform.localScale, new Vector3(0.75f, 0.78f, -0.75f), 3.5f * Time.deltaTime);
                    }
                }
            }
        }
        // Runs after every mode, including the level end and the map load, and after this frame's
        // camera move. The camera therefore always aims 1 unit above the player's pivot.
        transform.LookAt(playerObject.transform.position + new Vector3(0, 1f, 0));
    }
}
