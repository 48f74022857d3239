/*
 * Every method here has an empty body, so the component has no effect.
 */
using UnityEngine;
using UnityEngine.UI;


public class mapProgress : MonoBehaviour
{
	
	void Start(){
	}

	void Update(){
	}

	void addValue(int value){
	}

	void makeProgress(int progress){
	}

}
