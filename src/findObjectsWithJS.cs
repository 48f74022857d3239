using UnityEngine;

public class findObjectsWithJS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		findObjects();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Prints every active object in the scene that has at least one script on it; this is a debug
	/// listing.
	/// </summary>
	void findObjects(){
		
	    GameObject[] objects = (GameObject[])FindObjectsOfType(typeof(GameObject));
	    foreach (GameObject obj in objects) {
	        Component[] components = obj.GetComponents(typeof(MonoBehaviour));
	        if (components.Length > 0)
	            print(obj);
	    }
	}
}
