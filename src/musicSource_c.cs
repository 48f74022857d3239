using UnityEngine;
using UnityEngine.UI;

public class musicSource_c : MonoBehaviour
{
	
	public float volMin;
	public float volMax;
	
	void progressBeMade(float progress){
		if(progress >= volMin){
			// volMin and volMax are set on the object; with volMin 0 the volume is the progress,
			// capped at volMax.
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
