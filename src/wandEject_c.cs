using UnityEngine;

public class wandEject_c : MonoBehaviour 
{
	public Transform ejectTF;

	/// <summary>
	/// Hands ejectTF to the caller's object via setWandEject.
	/// </summary>
	void getEject (GameObject bSphere)
	{
		bSphere.SendMessage ("setWandEject", ejectTF);
	}
	// Use this for initialization
	void Start ()
	{
		// Snaps to and parents under the object named wandHost, so it follows the wand; Start
		// fails if none exists.
		Transform wand = GameObject.Find ("wandHost").transform;
		transform.position = wand.position;
		transform.rotation = wand.rotation;
		transform.parent = wand;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
