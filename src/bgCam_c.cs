using UnityEngine;

public class bgCam_c : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies only rotation, so the background camera turns with the main camera without
		// moving.
		transform.rotation = Camera.main.transform.rotation;
	}
}
