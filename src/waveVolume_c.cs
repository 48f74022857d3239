using UnityEngine;

public class waveVolume_c : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Each child gets a phase 0.25 larger than the previous one, so they wobble in a wave.
		if(transform.childCount>0){
			for(var i = 0;i<transform.childCount;i++){
				var thisChild = transform.GetChild(i);
				thisChild.gameObject.SendMessage("setAngle",(i*0.25f));
				}
		}
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
