/*
 * Spins its object about local Y at 25 degrees per second. When a Player-tagged collider enters
 * its trigger, it sends enableSkyJump to the main camera and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class skyJumpPickup_c : MonoBehaviour
{	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			Camera.main.SendMessage("enableSkyJump");
			Destroy(gameObject);
		}
	}//OTE

	void Start(){

	}//Start

	void Update(){
		float newY = transform.localEulerAngles.y + 25f * Time.deltaTime;
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, newY, transform.localEulerAngles.z);
	}//update
}//class
