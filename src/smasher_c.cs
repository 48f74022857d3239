using UnityEngine;

public class smasher_c : MonoBehaviour 
{




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider collider)
	{
		// Only fires for the Player tag on layer 10; addSmasher and removeSmasher are sent as a
		// pair on enter and exit.
		if (collider.tag == "Player" && collider.gameObject.layer == 10) {
			collider.gameObject.SendMessage ("addSmasher");
		}
	}

	void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "Player" && collider.gameObject.layer == 10) {
			collider.gameObject.SendMessage ("removeSmasher");
		}
	}
}
