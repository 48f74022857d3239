/*
 * Keeps this rig centred on the player each frame and scales it uniformly by the zoom factor.
 */
using UnityEngine;

public class camSpinner_c : MonoBehaviour {
	Transform playerTF;
	float scaleMin = 0.45f;
	float scaleMax = 1.2f;
	float scaler = 0.85f;
	
	void setZoom(float newScaler){

			
		
		// Zoom adds to the current x scale, then clamps to 0.45–1.2 (1.1 + 0.3 gives 1.2) and
		// stores the result as camDist.
		scaler = transform.localScale.x;
		scaler += newScaler;

		if(scaler < scaleMin){
			scaler = scaleMin;
		}else if(scaler > scaleMax){
			scaler = scaleMax;
		}
		
		PlayerPrefs.SetFloat("camDist", scaler);
	}
	
	// Use this for initialization
	void Start () {
		playerTF = GameObject.Find("player").transform;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.position = playerTF.position;
		transform.localScale = new Vector3(scaler,scaler,scaler);
	}
}
