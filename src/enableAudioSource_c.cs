using UnityEngine;

public class enableAudioSource_c : MonoBehaviour {

	/// <summary>
	/// Enabled in both Awake and Start, so it is on regardless of which runs first after
	/// activation.
	/// </summary>
	void Awake ()
	{
		gameObject.GetComponent<AudioSource>().enabled = true;
	}
	
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<AudioSource>().enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
