/*
 * Sets its object's scale to zero on start, so it shows at no visible size.
 */
using UnityEngine;
using UnityEngine.UI;

public class pathNode_c : MonoBehaviour
{
	
	void Start(){
		transform.localScale = new Vector3(0, 0, 0);
	}//Start

	void Update(){
	}//update
}//class
