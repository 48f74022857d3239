/*
 * Sends moverIce to the main camera with false when a Player-tagged collider starts touching this
 * object, and with true when it stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class moverIce_c : MonoBehaviour
{

	void Start(){
	
	}//Start

	void Update(){
	
	}

	void OnCollisionEnter(Collision other){
		if(other.collider.gameObject.tag == "Player"){
			Camera.main.SendMessage("moverIce", false);
		}
	}

	void OnCollisionExit(Collision other){
		if(other.collider.gameObject.tag == "Player"){
			Camera.main.SendMessage("moverIce", true);
		}
	}

}//class
