/*
 * On a Player-tagged trigger entry, sends enableBurst to playerCam, destroys this pickup and
 * spawns a pickup effect here.
 */
using UnityEngine;

public class burstPickup_c : MonoBehaviour 
{
	public GameObject playerCam;
	GameObject spawnFx;
	
	void OnTriggerEnter(Collider RealGum){
    	if (RealGum.gameObject.tag == "Player"){
    		playerCam.SendMessage("enableBurst");
    		Destroy(gameObject);
			spawnFx = Instantiate(Resources.Load("fx/pickupFX"),transform.position,transform.rotation) as GameObject;
    	}
	}
}
