/*
 * Expanding sphere trigger with two modes: a 0.1-second burst at scale 6.5 that sends freeze to
 * touching objects on layers 8, 9 or 15, and a lasting wand mode at scale 7.5 that sends touching
 * layer 8 or 9 objects changeLayer and spawns a zipper aimed at each. toggleTest switches wand
 * mode, which spawns a wand at the wandHost object; Update spawns a new one if it is destroyed
 * while the mode is on. disruptOn and disruptOff pause zipper spawning.
 */
using UnityEngine;

public class burstSphere_c : MonoBehaviour {
	
	private bool activated;
	private bool wandyTime;
	private bool inDisruptor;
	public GameObject zipperPrefab;
	public GameObject wandPrefab;
	Transform wandTransform;
	GameObject wandObject;
	Transform wandEject;
	// Use this for initialization
	void Start () {
		gameObject.tag = "burstSphere";
		deactivateMe();
	}
	
	// Update is called once per frame
	void Update () {
		if(wandyTime && wandObject == null){
			enableWand();
		}
	}
	
	void activateMe(float size){
		transform.localScale = new Vector3(6.5f,6.5f,6.5f);
		activated = true;
		// The burst lasts 0.1 seconds, and deactivateMe leaves the scale alone while wand mode is
		// on, so the larger wand sphere is not shrunk.
		Invoke("deactivateMe",0.1f);
	}
	
	void deactivateMe(){
		activated = false;
		if(!wandyTime){
			transform.localScale = new Vector3(0,0,0);	
		}
	}
	
	void disableWand(){
		wandyTime = false;
		if(wandTransform != null){
			Object.Destroy(wandTransform.gameObject);			
		}
		transform.localScale = new Vector3(0,0,0);
	}
	
	void enableWand(){
		wandyTime = true;
		Transform wandHost = GameObject.Find("wandHost").transform;
		wandObject = Object.Instantiate(wandPrefab,wandHost.position,wandHost.rotation);
		wandTransform = wandObject.transform;
		wandObject.SendMessage("getEject",gameObject);
		Camera.main.SendMessage("setWandOn");
		transform.localScale = new Vector3(7.5f,7.5f,7.5f);
	}
	
	void OnTriggerStay(Collider other){
		if(activated){
			if(other.gameObject.layer == 8 || other.gameObject.layer == 9 || other.gameObject.layer == 15){
				other.SendMessage("freeze");
			}
		}else if(wandyTime & !inDisruptor & Time.timeSinceLevelLoad >0.5f){
			if(other.gameObject.layer == 8 || other.gameObject.layer == 9){
				other.SendMessage("changeLayer");
				GameObject newZipper = (GameObject)Instantiate(zipperPrefab,wandEject.position,Quaternion.identity);
				newZipper.SendMessage("setTarget",other.gameObject);
				newZipper.SendMessage("setWand",wandEject);
			}
		}
	}
	
	void setWandEject(Transform newWandEject){
		wandEject = newWandEject;
	}
	
	void toggleTest(){
		if(wandyTime){
			disableWand();
		}else{
			enableWand();
		}
	}
	
	void disruptOff(){
		inDisruptor = false;
	}
	void disruptOn(){
		inDisruptor = true;
	}
}
