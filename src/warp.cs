/*
 * Warps to a level from a typed code. While space is held, face buttons append realm letters, and
 * releasing space loads the matching scene. Start reads the button names from the same PlayerPrefs
 * keys that playerCam_c uses. The right stick instead writes one fixed time into all 24 level time
 * records.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class warp : MonoBehaviour {

string cheatCode = string.Empty;

	string aButton = string.Empty;		
	string bButton = string.Empty;		
	string xButton = string.Empty;		
	string yButton = string.Empty;	
	
	string rStick = string.Empty;	
	string lStick = string.Empty;

	/// <summary>
	/// The letter picks the realm and the count picks the level, so fff loads Forest3. Codes longer
	/// than six letters, mixed letters or an empty code load nothing. Each realm has its own if
	/// chain, and p is tested only when no glacier code matched.
	/// </summary>
	void activateCheat(){


		if(cheatCode == "f"){
			SceneManager.LoadScene("Forest1");
		}
		
		 else if(cheatCode == "ff"){
			SceneManager.LoadScene("Forest2");
		}
		
		else if(cheatCode == "fff"){
			SceneManager.LoadScene("Forest3");
		}
		
		else if(cheatCode == "ffff"){
			SceneManager.LoadScene("Forest4");
		}
		
		else if(cheatCode == "fffff"){
			SceneManager.LoadScene("Forest5");
		}
		
		else if(cheatCode == "ffffff"){
			SceneManager.LoadScene("Forest6");
		}		


		if(cheatCode == "c"){
			SceneManager.LoadScene("Clouds1");
		}
		
		else if(cheatCode == "cc"){
			SceneManager.LoadScene("Clouds2");
		}
		
		else if(cheatCode == "ccc"){
			SceneManager.LoadScene("Clouds3");
		}
		
		else if(cheatCode == "cccc"){
			SceneManager.LoadScene("Clouds4");
		}
		
		else if(cheatCode == "ccccc"){
			SceneManager.LoadScene("Clouds5");
		}
		
		else if(cheatCode == "cccccc"){
			SceneManager.LoadScene("Clouds6");
		}
		
		
		if(cheatCode == "i"){
			SceneManager.LoadScene("Islands1");
		}
		
		else if(cheatCode == "ii"){
			SceneManager.LoadScene("Islands2");
		}
		
		else if(cheatCode == "iii"){
			SceneManager.LoadScene("Islands3");
		}
		
		else if(cheatCode == "iiii"){
			SceneManager.LoadScene("Islands4");
		}
		
		else if(cheatCode == "iiiii"){
			SceneManager.LoadScene("Islands5");
		}
		
		else if(cheatCode == "iiiiii"){
			SceneManager.LoadScene("Islands6");
		}
		
		if(cheatCode == "g"){
			SceneManager.LoadScene("Glacier1");
		}
		
		else if(cheatCode == "gg"){
			SceneManager.LoadScene("Glacier2");
		}
		
		else if(cheatCode == "ggg"){
			SceneManager.LoadScene("Glacier3");
		}
		
		else if(cheatCode == "gggg"){
			SceneManager.LoadScene("Glacier4");
		}
		
		else if(cheatCode == "ggggg"){
			SceneManager.LoadScene("Glacier5");
		}
		
		else if(cheatCode == "gggggg"){
			SceneManager.LoadScene("Glacier6");
		}
		
				else if(cheatCode == "p"){
			SceneManager.LoadScene("Parrot1");
		}
	}
	
	void Start () {
		aButton = PlayerPrefs.GetString("aButton");		
		bButton = PlayerPrefs.GetString("bButton");		
		xButton = PlayerPrefs.GetString("xButton");		
		yButton = PlayerPrefs.GetString("yButton");	
		
		rStick = PlayerPrefs.GetString("rStick");	
		lStick = PlayerPrefs.GetString("lStick");		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Pressing space clears the code, and releasing it runs activateCheat and then clears
		// again. Button presses made without space held still append letters, but the next space
		// press discards them.
		if(Input.GetKeyDown("space")){
			cheatCode = string.Empty;
		}
		
		if(Input.GetKeyUp("space")){
						
				activateCheat();
			cheatCode = string.Empty;
		}
		
		// These checks run after the space checks. A button pressed in the same frame as the space
		// release is therefore added to the freshly cleared code.
		if(Input.GetButtonDown(aButton)){
			
			cheatCode = cheatCode + "f";
			
		}
		
		if(Input.GetButtonDown(bButton)){
			
			cheatCode = cheatCode + "c";
			
		}
		
		if(Input.GetButtonDown(xButton)){
			
			cheatCode = cheatCode + "i";
			
		}
		
		if(Input.GetButtonDown(yButton)){
			
			cheatCode = cheatCode + "g";
			
		}
		
		// The left stick replaces the whole code with p, dropping any letters, so releasing space
		// then loads Parrot1.
		if(Input.GetButtonDown(lStick)){
			
			cheatCode = "p";
			
		}
		
		// Writes the same value to each Time key for levels 1 to 6 of the four realms. This uses
		// the realm, level number and Time key format that playerCam_c reads.
		if(Input.GetButtonDown(rStick)){
			
			//end all realms
			PlayerPrefs.SetFloat("Forest1Time", 3.14159f);
			PlayerPrefs.SetFloat("Forest2Time", 3.14159f);
			PlayerPrefs.SetFloat("Forest3Time", 3.14159f);
			PlayerPrefs.SetFloat("Forest4Time", 3.14159f);
			PlayerPrefs.SetFloat("Forest5Time", 3.14159f);
			PlayerPrefs.SetFloat("Forest6Time", 3.14159f);
			
			PlayerPrefs.SetFloat("Clouds1Time", 3.14159f);
			PlayerPrefs.SetFloat("Clouds2Time", 3.14159f);
			PlayerPrefs.SetFloat("Clouds3Time", 3.14159f);
			PlayerPrefs.SetFloat("Clouds4Time", 3.14159f);
			PlayerPrefs.SetFloat("Clouds5Time", 3.14159f);
			PlayerPrefs.SetFloat("Clouds6Time", 3.14159f);
			
			PlayerPrefs.SetFloat("Islands1Time", 3.14159f);
			PlayerPrefs.SetFloat("Islands2Time", 3.14159f);
			PlayerPrefs.SetFloat("Islands3Time", 3.14159f);
			PlayerPrefs.SetFloat("Islands4Time", 3.14159f);
			PlayerPrefs.SetFloat("Islands5Time", 3.14159f);
			PlayerPrefs.SetFloat("Islands6Time", 3.14159f);
			
			PlayerPrefs.SetFloat("Glacier1Time", 3.14159f);
			PlayerPrefs.SetFloat("Glacier2Time", 3.14159f);
			PlayerPrefs.SetFloat("Glacier3Time", 3.14159f);
			PlayerPrefs.SetFloat("Glacier4Time", 3.14159f);
			PlayerPrefs.SetFloat("Glacier5Time", 3.14159f);
			PlayerPrefs.SetFloat("Glacier6Time", 3.14159f);
			
		}
		
	}
}
