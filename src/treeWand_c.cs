/*
 * On freeze, sends wakeUpNow to the parent and destroys itself; a wand with no parent ignores
 * freeze.
 */
using UnityEngine;

public class treeWand_c : MonoBehaviour 
{
	void changeLayer()
	{
		gameObject.layer = 10;
	}

	void freeze()
	{
		if (transform.parent != null) {
			transform.parent.SendMessage ("wakeUpNow");
			Destroy (gameObject);
		}
	}
}
