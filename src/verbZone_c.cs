using UnityEngine;
using UnityEngine.UI;

public class verbZone_c : MonoBehaviour
{
	private AudioReverbZone verbZone;
	
	void progressMade(float progress){
		// Null until Start runs, so messages that arrive before then are ignored.
		if(verbZone != null){
			if(progress < 0.75f){
				// Reverb falls from 75 at no progress toward -75 just under 0.75.
				verbZone.reverb = 75 - (int)(progress * 200);
				// Decay falls from 1.8 at no progress to 0.3 just under 0.75, matching the fixed
				// value used above it.
				verbZone.decayTime = 1.8f - progress * 2f;
			} else {
				verbZone.reverb = 25;
				verbZone.decayTime = .3f;
			}
		}
	}

	void Start(){
		verbZone = gameObject.GetComponent<AudioReverbZone>();
		// Equal min and max distance give the zone a full-strength area with no falloff band.
		verbZone.minDistance = 15f;
		verbZone.maxDistance = 15f;
	}//Start

	void Update(){

	}//update
}//class
