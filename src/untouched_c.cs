/*
 * Debug check: pressing U logs each object that carries touchObject_c but does not report itself
 * awake.
 */
using UnityEngine;

public class untouched_c : MonoBehaviour {

	private bool activated = false;

	// Use this for initialization
	void Start () {
		
	}
	
	void setIsAwake(bool awakeCheck){
		activated = awakeCheck;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("u")){
			findUntouched();
		}
	}
	
	void findUntouched() {
    	GameObject[] objects = (GameObject[]) FindObjectsOfType (typeof(GameObject));

		Debug.Log(" ----==== CHECKING FOR SLEEPING OBJECTS ====----");
    	foreach (GameObject obj in objects) {
    		
    		// activated is reset for each object. It turns true only if that object's isAwake
    		// handler calls setIsAwake(true) during the synchronous SendMessage; otherwise the
    		// object is logged.
    		activated = false;
    		
    		      if(obj.GetComponent<touchObject_c>() != null){
    		      	
    		      	obj.SendMessage("isAwake");
    		      	if(!activated){
				        	Debug.Log(obj);
				    }
    		      }
    	}
    	
    	Debug.Log(" ----==== SLEEPING OBJECTS CHECK DONE ====----");
	}    

}
