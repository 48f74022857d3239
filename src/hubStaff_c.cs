using UnityEngine;

public class hubStaff_c : MonoBehaviour {
	
	public bool realmCheckDisabled = false;
	public string myRealm = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		// When set, the logic flips: the object shows only while the realm's Wand flag is not
		// above 0.
		if (realmCheckDisabled)
		{
			if ( PlayerPrefs.GetInt(myRealm + "Wand") > 0 )
			Destroy( gameObject );	
		}
		else
		{
			if ( PlayerPrefs.GetInt(myRealm + "Wand") <= 0 )
			Destroy( gameObject );	
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
