/*
 * Collectible object that wakes once. Waking pulses its scale, swaps its own or mySkin's texture
 * for an on-texture, can play its animation, sets its value to zero and moves it to layer 1. Start
 * sends addValue 1 to the main camera unless preWake is set, gives flower and bush variants a
 * random size and spin, and loads realm textures from Resources, again 0.2 s later. A Player
 * collision or trigger wakes it when wakeDeactivated is nonzero, and so does a freeze message.
 */
using UnityEngine;
using System.Collections;

public class touchObject_c : MonoBehaviour 
{
	public bool debugMode;
	public bool parented;
	public int myValue;
	public bool scaleBurst;
	public float scaleBurstDuration;
	public GameObject mySkin;
	public bool registerForTexture;

	public bool bigBox;
	public bool moverObject;

	public Texture2D onTexture;
	public Texture2D onTexture2;
	public Texture2D onTexture3;

	public bool animator;

	public bool flowerScale;
	public bool bushScale;
	public bool flowerScaleG;

	public GameObject wakeFX;

	Transform player;
	bool awake;

	Vector3 scaleBurstScale;

	public bool preWake;

	public bool hubObject;

	public float pulseScale;
	bool pulsing;
	Vector3 targetScale;

	public bool hubScaler;
	public bool parrotFlower;

	bool textureCheck;

	// Use this for initialization
	void Start () 
	{


		StartCoroutine ("secondRegister");

		// The authored scale is saved before any flower resizing; resetMyScale and the ScaleOut_c
		// branch of wakeUp restore it.
		scaleBurstScale = transform.localScale;

		if (transform.parent != null) {
			parented = true;
		} else {
			parented = false;
		}

		// A pulseScale below 1, including the default 0, becomes 1.05, so wakeUp overshoots by 5%
		// before easing back.
		if (pulseScale < 1) {
			pulseScale = 1.05f;
		}

		if (!hubObject) {
			player = GameObject.Find ("player").transform;
		}

		if (myValue <= 0 && !moverObject) {
			myValue = 1;
		}

		if (!preWake && !moverObject) {
			Camera.main.SendMessage ("addValue", 1f);
		}

		if (registerForTexture) {
			registeForTextureNow();
		}

		if (flowerScale) {

			gameObject.layer = 9;

			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, Random.Range (0f, 360f), transform.localEulerAngles.z);

			// The default size is 0.65 to 0.9. The G, bush and parrot variants override it in that
			// order of priority, and hubScaler then multiplies the result by 1.6 to 1.9.
			float scaleVar = Random.Range (.65f, .9f);

			if (flowerScaleG) {
				scaleVar = Random.Range (1.1f, 1.4f);
			} else if (bushScale) {
				scaleVar = Random.Range (1.1f, 1.25f);
			   } else if (parrotFlower) {
						scaleVar = Random.Range (.75f, 1.1f);

						}

			if (hubScaler) {
				scaleVar *= Random.Range (1.6f, 1.9f);
			}

			transform.localScale = new Vector3 (scaleVar, scaleVar, scaleVar);

			Animation anim = GetComponent<Animation> ();

			foreach (AnimationState state in anim) {
				state.speed = Random.Range (.35f, .5f);
			}
		}
		if (preWake) {

			wakeUp ();

		}

		
	}

	/// <summary>
	/// Runs registeForTextureNow again whether or not registerForTexture is set, so mover objects
	/// always get their texture and awake state.
	/// </summary>
	IEnumerator secondRegister(){

		yield return new WaitForSeconds (.2f);
		registeForTextureNow ();

	}

	// Update is called once per frame
	void Update () 
	{

		if (pulsing) {
			// Within 0.001 of targetScale the scale snaps to it and pulsing ends, and then
			// parent-relative scaling resumes.
			if (Vector3.Distance (transform.localScale, targetScale) < .001f) {
				transform.localScale = targetScale;
				pulsing = false;
			} else {
				transform.localScale = Vector3.Lerp (transform.localScale, targetScale, Time.deltaTime * 3.27f);
			}
		} else {


			if ((parented)&&(!hubScaler)) {
				// Example: a parent at x scale 0.5 gives 0.0285715 on every axis; at 1 or more the
				// scale stays at 0.057143.
				if (transform.parent.localScale.x < 1) {
					float newScale = transform.parent.localScale.x * .057143f;
					transform.localScale = new Vector3(newScale, newScale, newScale);
				} else {
					transform.localScale = new Vector3(.057143f, .057143f, .057143f);
				}
			}

		}
	}

	void setOnTexture(Texture2D newTexture){
		if (registerForTexture) {
			onTexture = newTexture;
		}
	}

	void changeLayer()
	{
		gameObject.layer = 1;
	}

	void freeze()
	{
		if (!awake) {
			wakeUp ();
		}
	}

	void isAwake()
	{
		Camera.main.SendMessage ("setIsAwake", awake);
	}

	void resetMyScale()
	{
		transform.localScale = scaleBurstScale;
	}

	void OnCollisionEnter(Collision other)
	{

		// awake blocks repeat wakes, so only the first qualifying touch counts.
		if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("wakeDeactivated") != 0 && awake == false) {
			wakeUp ();
		}

	}

	void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "Player" && PlayerPrefs.GetInt("wakeDeactivated") != 0 && awake == false) {
			wakeUp ();
		}

	}

	void registeForTextureNow(){

		// The path is worldTextures/, then the current realm, then box, mover or hexa, loaded with
		// Resources.Load; a missing asset gives null.
		string startLocation ="worldTextures/" + PlayerPrefs.GetString("currentRealm") + "/";
		string resourceString = startLocation;

		if (bigBox) {
			resourceString += "box";
		} else if (moverObject) {
			resourceString += "mover";

			// Movers are textured and marked awake right away with zero value, so touching or
			// freezing them never wakes them.
			GetComponent<Renderer>().material.mainTexture = Resources.Load(resourceString) as Texture2D;
			myValue = 0;
			awake = true;
			changeLayer();



		} else {
			resourceString += "hexa";
		}

		setOnTexture (Resources.Load (resourceString) as Texture2D);

	}

	void wakeUp(){

		if (wakeFX != null) {
			Instantiate (wakeFX, transform.position, transform.rotation);
		}

		if (!hubScaler) {
			// Flower and bush variants jump to pulseScale times their resting size, and Update
			// then lerps them down to targetScale.
			if ((flowerScale||flowerScaleG)||bushScale) {

				if (parented) {
					if (transform.parent.localScale.x < 1) {
						float newScale = transform.parent.localScale.x * .057143f;
						targetScale = new Vector3 (newScale, newScale, newScale);
					} else {
						targetScale = new Vector3 (.057143f, .057143f, .057143f);
					}
					transform.localScale = targetScale * pulseScale;
				} else {
					targetScale = transform.localScale;
					transform.localScale = transform.localScale * pulseScale;
				}
				pulsing = true;
			}
		}


		if (!preWake) {
			// preWake objects skipped addValue in Start, so they also skip makeProgress here.
			Camera.main.SendMessage ("makeProgress", 1f);
		}

		// Looked up by the class name ScaleOut_c; when present the object jumps to its authored
		// scale and scale-in is stopped.
		if (gameObject.GetComponent ("ScaleOut_c") != null) {
			transform.localScale = scaleBurstScale;
			gameObject.SendMessage ("disableScaleOut");
		}

		if ((onTexture2 != null)) {

			int randomVal = Random.Range (0, 100);

			// The integer roll is 0 to 99. With three textures, 0 to 33 picks onTexture3, 34 to 66
			// picks onTexture and 67 to 99 picks onTexture2; with two, 0 to 49 and 50 to 99 split
			// evenly.
			if (onTexture3) {

				if (randomVal <= 33) {
					if (mySkin) {
					
						mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture3;

					} else {
						GetComponent<Renderer> ().material.mainTexture = onTexture3;
					}
				} else if (randomVal > 33 && randomVal < 67) {
					if (mySkin) {

						mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture;

					} else {
						GetComponent<Renderer> ().material.mainTexture = onTexture;
					}
				} else {
					if (mySkin) {

						mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture2;

					} else {
						GetComponent<Renderer> ().material.mainTexture = onTexture2;
					}
				}


				} else {

					if (randomVal < 50) {
						if (mySkin) {

							mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture;

						} else {
							GetComponent<Renderer> ().material.mainTexture = onTexture;
						}
					} else {
						if (mySkin) {

							mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture2;

						} else {
							GetComponent<Renderer> ().material.mainTexture = onTexture2;
						}
					}

				}

		} else {
			

			if (mySkin) {

				mySkin.GetComponent<Renderer> ().material.mainTexture = onTexture;

			} else {
				GetComponent<Renderer> ().material.mainTexture = onTexture;
			}
		}



		if (animator) {

			GetComponent<Animation>().Play();

		}

		// These come last, so isAwake reports true only after the texture and scale changes are
		// done.
		myValue = 0;
		awake = true;
		changeLayer ();
	    
	}
}
