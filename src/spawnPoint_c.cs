/*
 * Checkpoint that turns about local Y at 27 degrees per second. When the Player touches it, it
 * sends its position to the main camera and destroys itself, so it fires only once.
 */
using UnityEngine;

public class spawnPoint_c : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 newRotation = new Vector3 (0, 27f * Time.deltaTime, 0);
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y + newRotation.y, transform.localEulerAngles.z);
	
	}


	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player") {

			Camera.main.SendMessage ("setLastPlayerPosition", transform.position);
			Destroy (gameObject);



		}

	}
}
