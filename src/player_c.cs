/*
 * Player body handling: it reports ground contact to the camera, rides on objects tagged mover by
 * parenting to them, spawns a realm-specific landing effect after a long enough fall, and asks the
 * camera to die when it drops below y -10 or is caught by two smashers at once. Respawning goes
 * either to a stored transform or to a stored position, whichever of setResetObject or
 * setResetPosition was called last.
 */
using UnityEngine;

public class player_c : MonoBehaviour {
	public GameObject cam;
	Vector3 startPos;
	Vector3 lastPlayerPosition;
	Transform lastPlayerPositionTransform;
	GameObject frozenObject;
	bool resetObject;
	Vector3 startScale;
	float poofThreshold = 1.5f;
	float groundThreashold = 0.15f;

	bool jumpCheck;
	float jumpTop;

	int smashers;
	string myRealm;

	// Use this for initialization
	void Start () {
		startPos = transform.position;
		startScale = transform.localScale;
		setResetPosition(startPos);
		cam = Camera.main.gameObject;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,1f,0f);
		GameObject newDustCloud = (GameObject)Instantiate(Resources.Load("fx/dust") as GameObject,transform.position,Quaternion.identity);
		newDustCloud.transform.parent = transform;
		
	}
	
	void clearParent(){
		if(transform.parent){
			transform.parent = null;
		}
	}
	
	void freezeObject(GameObject obj){
		if(frozenObject){
			frozenObject.SendMessage("unfreeze");
		}
		obj.SendMessage("freeze");
		frozenObject = obj;
	}
	void OnCollisionStay(Collision collision){
		// A contact counts as ground when its first contact point is within 0.15 units of the
		// player's height.
		if(Mathf.Abs(transform.position.y - collision.contacts[0].point.y) <= groundThreashold){
			cam.SendMessage("setJumpOK",true);
		}
	}
	
	void OnCollisionEnter(Collision collision){
		if(PlayerPrefs.GetInt("wakeDeactivated")!=0){
			if(collision.collider.gameObject.layer == 8){
				collision.collider.gameObject.SendMessage("playerCollision",transform);
			}
		}
		if(collision.collider.gameObject.tag == "mover"){
			// Parenting makes the player move with the mover; OnCollisionExit clears it only when
			// leaving that same parent.
			transform.parent = collision.collider.transform;
		}
		if(Mathf.Abs(transform.position.y - collision.contacts[0].point.y) <= groundThreashold){
			if(jumpCheck){
				jumpCheck = false;
				// Fall height is measured from the height stored by setJumpTop: leaving at y 5 and
				// landing at y 3 is a drop of 2, which meets the 1.5 threshold and plays the land
				// effect for the current realm.
				if(jumpTop-transform.position.y >= poofThreshold){
					Instantiate(Resources.Load("landFx/land"+myRealm) as GameObject,transform.position,Quaternion.identity);
					Camera.main.fieldOfView = 62.2f;
					
				}
			}
		}
	}
	
	void OnCollisionExit(Collision collision){
		if(collision.collider.transform==transform.parent){
			clearParent();
		}
	}
	
	void parentTo(Transform newParent){
		if(!transform.parent){
			transform.parent = newParent;
		}
	}
	void resetMe(){
		if(resetObject){
			transform.position = lastPlayerPositionTransform.position;
			transform.rotation = lastPlayerPositionTransform.rotation;
			GetComponent<Rigidbody>().velocity = new Vector3(0,1,0);
		}else{
			transform.position = lastPlayerPosition;
			GetComponent<Rigidbody>().velocity = new Vector3(0,1,0);
		}
		GameObject respawnThing = (GameObject)Instantiate(Resources.Load("fx/respawn") as GameObject, transform.position,Quaternion.identity);
		respawnThing.transform.localEulerAngles = new Vector3(respawnThing.transform.localEulerAngles.x-90,respawnThing.transform.localEulerAngles.y,respawnThing.transform.localEulerAngles.z);
	}
	
	void setJumpTop(){
		jumpTop = transform.position.y;
		jumpCheck = true;
	}
	void setRealm(string realmName){
		myRealm = realmName;
	}
	
	void setResetObject(Transform newLPPT){
		lastPlayerPositionTransform = newLPPT;
		resetObject = true;
	}
	
	void setResetPosition(Vector3 newLPP){
		lastPlayerPosition = newLPP;
		resetObject = false;
	}

	void savePlayerAttribute(string attributeName, int attributeValue){
		PlayerPrefs.SetInt(attributeName,attributeValue);
	}
	
	void Update () {
		if(transform.position.y < -10.0f){
			cam.SendMessage("die");
		}
	}
	
	void addSmasher(){
		smashers++;
		// Two overlapping smashers kill the player; the count then resets to zero so a fresh pair
		// is needed, and removeSmasher never lets it go below zero.
		if(smashers>=2){
			cam.SendMessage("die");
			smashers = 0;
		}	
	}
	
	void removeSmasher(){
		smashers--;
		if(smashers<0){
			smashers=0;
		}	
	}
}
