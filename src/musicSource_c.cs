using UnityEngine;
using UnityEngine.UI;

public class musicSource_c : MonoBehaviour
{
	
	private float volMin;
	private float volMax;
	
	void progressBeMade(float progress){
		if(progress >= volMin){
			// With volMin and volMax never assigned both stay 0, so volume becomes progress capped
			// at 0.
			float volBuild = (progress - volMin)/1f - (volMin);
			if(volBuild > volMax){
				volBuild = volMax;
			}
			GetComponent<AudioSource>().volume = volBuild;
		}
	}
	
	void Start(){

	}//Start

	void Update(){
	}//update
	
}//class
