/*
 * Decides once at start whether this hub object stays, and destroys it when the progress saved in
 * PlayerPrefs does not meet the condition picked by myLevel. Most conditions read stored level
 * times, where a time at or below a threshold means the level is not yet done. Some special names
 * check several levels, all parrot flags or the elder flags instead.
 */
using UnityEngine;

public class hubBridge_c : MonoBehaviour {
	
	/// <summary>
	/// Either a level name, whose time is read from the key name + "Time", or one of the special
	/// names handled in Start.
	/// </summary>
	public string myLevel = string.Empty;
		
	// Use this for initialization
	void Start () 
	{
		// In a demo build only the combined CloudsIslands check and the plain per-level check
		// apply; the other special names fall to the plain check.
		if ( PlayerPrefs.GetInt("demoBuild") > 0 )
		{
			if ( myLevel == "CloudsIslands" )
			{
				float thisTime = PlayerPrefs.GetFloat( "Clouds1Time" );
				float thisOtherTime = PlayerPrefs.GetFloat( "Islands4Time" );
				
				// Both Clouds1 and Islands4 need a stored time of at least 1, and a missing key
				// reads as 0, which removes the object.
				if ( thisTime < 1 || thisOtherTime < 1 )		
				Destroy ( gameObject );
			}
			else
			{	
				string levelTime = myLevel + "Time";
				float thisTime = PlayerPrefs.GetFloat( levelTime ) ;	
				checkMeOut ( thisTime );
			}	
		}
		else if ( myLevel == "allParrots" )
		{
			// All 24 parrot flags, six in each of the four realms, must be at least 1 for the
			// object to stay.
			if ( PlayerPrefs.GetInt("Forest1Parrot") < 1 || PlayerPrefs.GetInt("Forest2Parrot") < 1 || PlayerPrefs.GetInt("Forest3Parrot") < 1 || PlayerPrefs.GetInt("Forest4Parrot") < 1 || PlayerPrefs.GetInt("Forest5Parrot") < 1 || PlayerPrefs.GetInt("Forest6Parrot") < 1
				|| PlayerPrefs.GetInt("Clouds1Parrot") < 1 || PlayerPrefs.GetInt("Clouds2Parrot") < 1 || PlayerPrefs.GetInt("Clouds3Parrot") < 1 || PlayerPrefs.GetInt("Clouds4Parrot") < 1 || PlayerPrefs.GetInt("Clouds5Parrot") < 1 || PlayerPrefs.GetInt("Clouds6Parrot") < 1
				|| PlayerPrefs.GetInt("Islands1Parrot") < 1 || PlayerPrefs.GetInt("Islands2Parrot") < 1 || PlayerPrefs.GetInt("Islands3Parrot") < 1 || PlayerPrefs.GetInt("Islands4Parrot") < 1 || PlayerPrefs.GetInt("Islands5Parrot") < 1 || PlayerPrefs.GetInt("Islands6Parrot") < 1
				|| PlayerPrefs.GetInt("Glacier1Parrot") < 1 || PlayerPrefs.GetInt("Glacier2Parrot") < 1 || PlayerPrefs.GetInt("Glacier3Parrot") < 1 || PlayerPrefs.GetInt("Glacier4Parrot") < 1 || PlayerPrefs.GetInt("Glacier5Parrot") < 1 || PlayerPrefs.GetInt("Glacier6Parrot") < 1
				)
			{
				Destroy ( gameObject );
			}
			else
			{
				// When every parrot flag is set, the object is kept and the stored allParrots
				// value is set to 0.
				PlayerPrefs.SetInt("allParrots", 0 );
			}			
		}
		else if ( myLevel == "Clouds6" )
		{
			float clouds4Time = PlayerPrefs.GetFloat("Clouds4Time");
			float clouds5Time = PlayerPrefs.GetFloat("Clouds5Time");
			float clouds6Time = PlayerPrefs.GetFloat("Clouds6Time");
			
			// The thresholds differ between branches: this check needs at least 0.1, Glacier5
			// needs at least 1, and checkMeOut needs anything above 0.
			if ( clouds4Time < 0.1f || clouds5Time < 0.1f || clouds6Time < 0.1 )
			{
				Destroy ( gameObject );
			}
		}
		else if ( myLevel == "Forest6" )
		{
			float forest5Time = PlayerPrefs.GetFloat("Forest5Time");
			float forest6Time = PlayerPrefs.GetFloat("Forest6Time");
			
			if ( forest5Time < 0.1f || forest6Time < 0.1f )
			{
				Destroy ( gameObject );
			}
		}
		else if ( myLevel == "Glacier0" )
		{
			// Needs both the Clouds and the Islands elder flags.
			if ( PlayerPrefs.GetInt("CloudsElder") < 1 || PlayerPrefs.GetInt("IslandsElder") < 1 )
			{
				Destroy ( gameObject );
			}
		}
		else if ( myLevel == "Glacier5" )
		{
			float Glacier4Time = PlayerPrefs.GetFloat("Glacier4Time");
			float Glacier5Time = PlayerPrefs.GetFloat("Glacier5Time");
			
			if ( Glacier4Time < 1 || Glacier5Time < 1 )
			{
				Destroy ( gameObject );
			}
		}
		else if ( myLevel == "Glacier6" )
		{
			float Glacier4Time = PlayerPrefs.GetFloat("Glacier4Time");
			float Glacier5Time = PlayerPrefs.GetFloat("Glacier5Time");
			float Glacier6Time = PlayerPrefs.GetFloat("Glacier6Time");
			
			if ( Glacier4Time < 0.1f || Glacier5Time < 0.1f || Glacier6Time < 0.1f )
			{
				Destroy ( gameObject );
			}
		}
		else if ( myLevel == "Islands6" )
		{
			float island4Time = PlayerPrefs.GetFloat("Islands4Time");
			float island5Time = PlayerPrefs.GetFloat("Islands5Time");
			float island6Time = PlayerPrefs.GetFloat("Islands6Time");
			
			if ( island4Time < 0.1f || island5Time < 0.1f || island6Time < 0.1f )
			{
				Destroy ( gameObject );
			}
		}
		else
		{
			// Any other name, such as Forest3, reads Forest3Time and keeps the object only if that
			// time is above 0.
			string levelTime = myLevel + "Time";
			float thisTime = PlayerPrefs.GetFloat( levelTime ) ;	
		
			checkMeOut ( thisTime );
		}
	}
	
	/// <summary>
	/// Removes the object when the given time is zero or negative, which is also what an unsaved
	/// level reads as.
	/// </summary>
	void checkMeOut ( float levelCheckTime )
	{
		if ( levelCheckTime <= 0 )
		{
			Destroy ( gameObject );
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
