using UnityEngine;

public class drone_c : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void progressBeMadeYo ( float progress )
	{
		// Volume falls linearly from 0.075 at progress 0 to 0 at 1; progress 0.4 gives 0.045.
		float newVolume = 0.075f - ( progress * 0.075f );
		GetComponent<AudioSource>().volume = newVolume;
	}
}
