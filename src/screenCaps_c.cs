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
	    // The counter is kept in PlayerPrefs, so a new session goes on from the last number and
	    // keeps earlier files.
	    capNum = PlayerPrefs.GetInt("capNum") + 1;
	    PlayerPrefs.SetInt("capNum", capNum);
		// E.g. capName shot gives shot_1.png, then shot_2.png.
		string cap = capName + "_" + capNum + ".png";
	    ScreenCapture.CaptureScreenshot(cap); 
	}//capNow

}//class
