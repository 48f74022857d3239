/*
 * Trigger volume that pushes a Player-tagged Rigidbody along this volume's forward axis by
 * slideForce times deltaTime while it stays inside. It tells the main camera to disable jumping on
 * entry and to re-enable it on exit.
 */
using UnityEngine;

public class slideVolume_c : MonoBehaviour 
{
	public float slideForce;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "Player") {


			Camera.main.SendMessage ("disableJump", true);

		}

	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {

			Camera.main.SendMessage ("disableJump", false);

		}


	}

	void OnTriggerStay(Collider other)
	{

		if (other.tag == "Player") {

			other.gameObject.GetComponent<Rigidbody> ().AddForce (slideForce * transform.forward * Time.deltaTime);

		}

	}
}
