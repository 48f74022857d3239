/*
 * Keeps the grey indicator only while myLevel has no stored time above 0, and the other indicator
 * only once it has.
 */
using UnityEngine;

public class levelIndicator_c : MonoBehaviour {

	public string myLevel;
	public bool greyObject = false;
	
	void Start () 
	{
	
		string levelTime = myLevel + "Time";
		float levelStatus = PlayerPrefs.GetFloat(levelTime);
		
		if ( levelStatus > 0 && greyObject )
		{
			Destroy( gameObject );
		}
		else if ( levelStatus <= 0 && !greyObject )
		{
			Destroy( gameObject );
		}
		
	}
	
	void Update ()
	{
	
	}
}
