using UnityEngine;

public class respawnFx : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The spawned effect object removes itself 2 seconds after it starts.
		Invoke("killMe", 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void killMe(){
		Destroy(gameObject);
	}
}
