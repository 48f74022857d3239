using UnityEngine;
using UnityEngine.UI;

public class screenCaps_c : MonoBehaviour
{
	private int capNum;
	public string capName;
	
	void Start(){

	}//Start

	void Update(){
		if(Input.GetKeyDown("f")){
			capNow();
		}
	}//update
	
	private void capNow(){
	    // The counter only lives in memory, so a new session starts again at 1 and rewrites
	    // earlier file names.
	    capNum = capNum + 1;
		// E.g. capName shot gives shot_1.png, then shot_2.png.
		string cap = capName + "_" + capNum + ".png";
	    ScreenCapture.CaptureScreenshot(cap); 
	}//capNow

}//class
