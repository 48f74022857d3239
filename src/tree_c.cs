/*
 * Tree that wakes once: it pulses its scale, gives mySkin one of two textures at random,
 * cross-fades to the Take 001 animation and reports myValue as progress. Start sends myValue
 * through addValue unless preWake is set, and gives each animation a random speed. For trees
 * without uniformScaler it also randomizes scale on each axis and the Y rotation. Update eases the
 * pulse, or else keeps a parented tree scaled relative to its parent.
 */
using UnityEngine;

public class tree_c : MonoBehaviour
{
	public bool debugMode;
	public bool parented;
	public float customScaler;
	public bool uniformScaler;

	public int myValue;

	public Texture2D texture1;
	public Texture2D texture2;

	public GameObject mySkin;

	public bool preWake;

	public float pulseScale;
	bool pulsing;
	Vector3 targetScale;

	bool awake;

	public bool hubScaler;


	void changeLayer ()
	{
		gameObject.layer = 10;
	}

	void isAwake ()
	{
		Camera.main.SendMessage ("setIsAwake", awake);
	}

	// Use this for initialization
	void Start ()
	{
		if (myValue <= 0) {
			myValue = 1;
		}

		if (!preWake) {
			Camera.main.SendMessage ("addValue", myValue);
		}

		Animation anim = GetComponent<Animation> ();
		foreach (AnimationState state in anim) {
			state.speed = Random.Range (.5f, .65f);
		}


		if (!uniformScaler) {
			transform.localScale = new Vector3 (Random.Range (1f, 1.2f), Random.Range (1f, 1.2f), Random.Range (1f, 1.2f));
			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, Random.Range (0f, 360f), transform.localEulerAngles.z);
		}

		if (transform.parent) {
			parented = true;
		}

		if (preWake) {
			wakeUpNow ();
		}
	}

	// Update is called once per frame
	void Update ()
	{

		if (pulsing) {
			// pulsing is never cleared in this class, so after a wake Update keeps easing toward
			// targetScale and parent-relative scaling stops.
			Vector3 targetV = Vector3.Lerp (transform.localScale, targetScale, Time.deltaTime * 3.27f);
			transform.localScale = targetV;
		} else {
			if ((transform.parent)&&(!hubScaler)) {
				if (transform.parent.localScale.x < 1) {
					float newScale = transform.parent.localScale.x * .057143f;
					transform.localScale = new Vector3 (newScale, newScale, newScale);
				} else {
					transform.localScale = new Vector3 (.057143f, .057143f, .057143f);
				}
			}
		}


	}

	void wakeUpNow ()
	{
		if (!awake) {

			// hubScaler and uniformScaler trees skip the pulse and keep their current scale.
			if (!hubScaler && !uniformScaler)  {
				if (parented) {
					if (transform.parent.localScale.x < 1) {
						float newScale = transform.parent.localScale.x * .057143f;
						targetScale = new Vector3 (newScale, newScale, newScale);
					} else {
						targetScale = new Vector3 (.057143f, .057143f, .057143f);
					}
					// With pulseScale left at 0, the pulse starts from zero size and grows toward
					// targetScale.
					transform.localScale = targetScale * pulseScale;
				} else {
					targetScale = transform.localScale;
					transform.localScale = transform.localScale * pulseScale;
				}
				pulsing = true;
			}

			if (!preWake) {
				Camera.main.SendMessage ("makeProgress", myValue);
			}

			bool useSecondTexture = false;
			if (texture2) {
				// A roll above 50 on 0 to 100 picks texture2, which is about even odds; without
				// texture2, texture1 is always used.
				float randomVal = Random.Range (0f, 100f);

				if (randomVal > 50) {
					useSecondTexture = true;
				}
			}

			if (useSecondTexture) {
				mySkin.GetComponent<Renderer> ().material.mainTexture = texture2;
			} else {
				mySkin.GetComponent<Renderer> ().material.mainTexture = texture1;
			}
			GetComponent<Animation> ().CrossFade ("Take 001", 1);
			awake = true;

			if (debugMode) {
				Debug.Log("waking up: "+gameObject.name);
			}
		
		}
	}
		
}
