/*
 * Collider part of a tree. A freeze message, or a Player or burstSphere collision while
 * wakeDeactivated is nonzero, sends wakeUpNow to treeBase. changeLayer retags camIgnore colliders
 * as transparent and moves all others to layer 10.
 */
using UnityEngine;

public class treeCollider_c : MonoBehaviour 
{
	public GameObject treeBase;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision other)
	{
		if (PlayerPrefs.GetInt ("wakeDeactivated") != 0) {
			if (other.gameObject.tag == "Player" || other.gameObject.tag == "burstSphere") {
				
				treeBase.SendMessage ("wakeUpNow");
			}
		}
	}

	void changeLayer()
	{

		if (gameObject.tag == "camIgnore") {

			gameObject.tag = "transparent";

		} else 	{

			gameObject.layer = 10;
		}
	}

	void freeze()
	{
		treeBase.SendMessage ("wakeUpNow");
	}
}
