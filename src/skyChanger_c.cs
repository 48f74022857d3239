/*
 * Switches the visible sky when the player enters this trigger. Start finds the four sky cylinders
 * by name and sorts them into the one for myRealm and three others. setSky then tells its own
 * cylinder to fade in and the others to fade out, and passes myRealm to the main camera's
 * setRealm.
 */
using UnityEngine;

public class skyChanger_c : MonoBehaviour {

	public string myRealm;
	GameObject mine;
	GameObject other0;
	GameObject other1;
	GameObject other2;
	
	// Use this for initialization
	void Start () {
		
		if ( myRealm == "clouds" )
		{
			mine = GameObject.Find ("sky_cylinder_clouds");
			other0 = GameObject.Find ("sky_cylinder_glacier");
			other1 = GameObject.Find ("sky_cylinder_islands");
			other2 = GameObject.Find ("sky_cylinder_forest");
		}
		else if ( myRealm == "glacier" )
		{
			other0 = GameObject.Find ("sky_cylinder_clouds");
			mine = GameObject.Find ("sky_cylinder_glacier");
			other1 = GameObject.Find ("sky_cylinder_islands");
			other2 = GameObject.Find ("sky_cylinder_forest");
		}
		else if ( myRealm == "islands" )
		{
			other1 = GameObject.Find ("sky_cylinder_clouds");
			other0 = GameObject.Find ("sky_cylinder_glacier");
			mine = GameObject.Find ("sky_cylinder_islands");
			other2 = GameObject.Find ("sky_cylinder_forest");
		}
		else
		{
			// Any realm name other than clouds, glacier or islands falls through to the forest
			// sky.
			other2 = GameObject.Find ("sky_cylinder_clouds");
			other0 = GameObject.Find ("sky_cylinder_glacier");
			other1 = GameObject.Find ("sky_cylinder_islands");
			mine = GameObject.Find ("sky_cylinder_forest");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter( Collider other )
	{
		if ( other.tag == "Player" )
		{
			setSky ();
		}
	}
	
	void setSky ()
	{
		// Start must have run first, because the four fields are only assigned there.
		mine.SendMessage("itIsMyTime");
		other0.SendMessage("myTimeisOver");
		other1.SendMessage("myTimeisOver");
		other2.SendMessage("myTimeisOver");
		
		Camera.main.SendMessage("setRealm", myRealm );
	}
}
