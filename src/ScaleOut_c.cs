/*
 * Scales this object from zero up to its authored scale as the player comes near, using squared
 * distance, and turns its collider on only while the player is in range. Start multiplies the
 * inspector thresholds by ten and passes them to enableScaleOut. That method caches the player,
 * the starting scale and the band width that Update reads each frame. Once the player gets inside
 * thresholdMin with stayScaled set, or disableScaleOut is called, updates stop for good.
 */
using UnityEngine;

public class ScaleOut_c : MonoBehaviour {

	GameObject player;
	public float thresholdMin;
	public float thresholdMax;
	float threshold;
	Vector3 startScale;

	public bool enableMe = true;
	public bool stayScaled = true;

	// Use this for initialization
	void Start () {
	
		if (enableMe) {
			enableScaleOut(thresholdMin * 10, thresholdMax * 10);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (enableMe) {
			Vector3 playerDisplacement = player.transform.position - transform.position;
			float playerDistanceSqr = playerDisplacement.sqrMagnitude;

			if (playerDistanceSqr < thresholdMax) {


				if (transform.GetComponent<Collider> ()) {
					transform.GetComponent<Collider> ().enabled = true;
				}

				if (playerDistanceSqr > thresholdMin) {
					
					float shrinkProgress = playerDistanceSqr - thresholdMin;
					// Example: with thresholds 10 and 50, a squared distance of 30 gives 1 - 20/40
					// = 0.5, so the object is at half scale and reaches full scale at 10.
					float progressPercent = 1f - (shrinkProgress / threshold);
					 
					transform.localScale = startScale * progressPercent;  

				} else {

					transform.localScale = startScale;

					if (stayScaled) {
						enableMe = false;

					}

				}

			} else {
				if (transform.GetComponent<Collider> ()) {
					transform.GetComponent<Collider> ().enabled = false;
				}
				transform.localScale = new Vector3 (0, 0, 0);
			}

		}
	}

	void disableScaleOut(){
		enableMe = false;
	}

	void enableScaleOut(float min, float max){
		enableMe = true;
		player = GameObject.Find ("player");
		startScale = transform.localScale;
		thresholdMin = min;
		thresholdMax = max;
		threshold = thresholdMax - thresholdMin;
	}
}
