/*
 * Camera rig that follows the player object: Update places the rig 0.7 above the player, turns it
 * by yaw and tilt, and eases the child camHolder toward an offset set by camHeight and zoom. A
 * wall tagged cameraWall on layer 8 shortens that offset. Screen shake adds a decaying velocity to
 * the holder, and the rig looks at the player or at a blend toward a focus object. FixedUpdate
 * runs the zoom, the map-mode spin and the shake timer that Update reads. Other scripts drive it
 * through the public setters.
 */
using UnityEngine;

public class camRig_c : MonoBehaviour 
{
	RaycastHit hit;
	/// <summary>
	/// Only layer 8 is tested by the obstruction linecast.
	/// </summary>
	int layerMask = 1 << 8;
	
	public float zoomLevel = 2.5f;
	/// <summary>
	/// Working zoom distance, placed as -Z in the holder offset and kept at or below 10.
	/// </summary>
	float nextZoomLevel;
	float zoomSpeed = 9f;
	
	bool invertCam;
		
	float moveCamSpeed;
	
	public float cameraAngle;
	float cameraTilt;
	
	Vector3 camDir;
	Vector3 camAngle;
	public float velocityResetAmt = 0.999f;
	
	public Transform playerObject;
	public Transform camHolder;
	Transform cam;

	public float camHeight = 3.5f;
	public GameObject focusObject;
	float focusObjectBehindness;
	public float screenShake;
	
	public bool mapMode;
	float mapModeOffset = 260f;
	public float mapModeSpinSpeed = 20f;
	public float camYPos = 4.5f;
	
	/// <summary>
	/// Compared as "Swivel" or "Up" in FixedUpdate; any other value leaves the position to Update.
	/// </summary>
	public string airMode = "swivel"; // Swivel ... Up
	
	public Vector3 velocity;	
	float camDistValue;
	
	
	public void setMapMode(bool yesOrNo){
		mapMode = yesOrNo;
	}
	
	public void setCamHeight(float yOffset){
		camHeight = yOffset;
	}
	
	public void setLastLookAt(){
		cameraAngle = transform.localEulerAngles.y;
	}
	
	public void setInvert(bool flipCam){
		invertCam = flipCam;
	}
	
	/// <summary>
	/// Keeps a 1.5 margin on top of the given distance; for example 3 gives a zoomLevel of 4.5, and
	/// any input above 8.5 is later capped to 10.
	/// </summary>
	public void setZoom(float zoombie){
		zoomLevel = zoombie + 1.5f;
		camDistValue = zoombie;
	}
	
	/// <summary>
	/// Makes the yaw that Update builds from cameraAngle match the player's own yaw.
	/// </summary>
	public void forceFaceForward(){
		cameraAngle = playerObject.transform.localEulerAngles.y;
	}
	
	public void setIceWorld(bool iceOn){
		// The rig's own Rigidbody falls under gravity only when ice is off.
		GetComponent<Rigidbody>().useGravity = !iceOn;
	}
	
	public void setFocusBehindness(float behindNess){
		focusObjectBehindness = behindNess;
	}
	
	public void setFocusObject(GameObject focusObj){
		focusObject = focusObj;
	}
	
	public void FixedUpdate () 
   	{
   		
   		// Blends 5 * fixedDeltaTime of the way toward the player's rotation each physics step.
   		transform.rotation = Quaternion.Lerp(transform.rotation,playerObject.rotation,5f * Time.fixedDeltaTime);
   		if(airMode == "Swivel"){
   			transform.position = playerObject.position;
   		}
   		else if(airMode == "Up"){
   			transform.position = playerObject.transform.position + new Vector3(0,camHeight/3,0);
   		}

   		// screenShake counts down at 5 per second; when it reaches 0 the shake velocity is cleared
   		// so the holder stops drifting.
   		if(screenShake >0){
   			screenShake-=5f * Time.fixedDeltaTime;
   			if(screenShake <=0){
   				screenShake = 0;
   				velocity = new Vector3(0,0,0);
   				transform.position = playerObject.transform.position;
   			}
   		}
   		
   		if(mapMode){
   			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the spin rate is
   			// mapModeSpinSpeed degrees per second.
   			cameraAngle += mapModeSpinSpeed * Time.deltaTime;
   		}
   		
   		if(nextZoomLevel < zoomLevel){
   			// Mathf.Lerp clamps t to 1, so with zoomSpeed at 9 nextZoomLevel lands on zoomLevel in
   			// one step.
   			nextZoomLevel = Mathf.Lerp(nextZoomLevel,zoomLevel,zoomSpeed);
   		}
   		else if(nextZoomLevel > zoomLevel){
   			nextZoomLevel = Mathf.Lerp(nextZoomLevel,zoomLevel,zoomSpeed);
   		}
   		
   		if(nextZoomLevel > 10){
   			nextZoomLevel = 10;
   		}

   	}
   	
   	
   	
	void Update () {

		// Read here, as a press can fall on a frame with no physics step; with no focus object
		// there is none to reset.
		if(Input.GetKeyDown("space") && focusObject != null){
			focusObject.SendMessage("resetDisruption");
		}

		// PLACE BETWEEN PLAYER AND CAMERA SO IT PLAYS BACK HIGHER ON PLAYER
   		transform.position = new Vector3 (playerObject.transform.position.x,playerObject.transform.position.y +0.7f, playerObject.transform.position.z);
   		
   		// MOVE CAMERA AROUND
   		camAngle = new Vector3(cameraTilt,
   			(cameraAngle +=moveCamSpeed*Time.deltaTime),0);
   		transform.rotation = Quaternion.Euler(camAngle);
   		
   		// PLACE CAM ACCORDINGLY
   		camDir = new Vector3(0,camHeight,-nextZoomLevel);
   		
   		// Check for obstruction
   		if(Physics.Linecast(playerObject.transform.position, camHolder.position, out hit, layerMask)){
       		if (hit.transform.gameObject.tag == "cameraWall"){
       			// Keeps the offset's direction but sets its length to the hit distance; for an
       			// offset (0, 3.5, -4), about 5.3 long, a hit at 2 gives a 2-unit offset.
       			camDir = camDir.normalized * hit.distance;
	       	}
       	}
		
		
		// MOVE TO DESIRED POSITION	
		camHolder.transform.localPosition = Vector3.Lerp(camHolder.transform.localPosition,camDir,0.05f);
		
		

		// SHAKIN
   		if(screenShake>0){
   			// The shake moves the placed holder, which eases back toward camDir next frame.
   			camHolder.transform.localPosition += velocity;
   			// Each frame keeps 90% of the shake velocity, so the nudges shrink geometrically.
   			velocity *= 0.9f;
   		}
		else if(focusObject == null){  // if no focus obj, look at player
   			// The point 0.7 below the rig is the player's position, since the rig was raised by
   			// 0.7.
   			transform.LookAt(transform.position + Vector3.down*0.7f);
   		}
   		else{    // else LOOK AT FOCUS OBJ
	        // focusObjectBehindness blends the target from the player at 0 to the focus object at
	        // 1.
	        transform.LookAt(Vector3.Lerp(transform.position + Vector3.down*0.7f,focusObject.transform.position,focusObjectBehindness));
   		}
   		

        
        // Clears any roll so the view stays level after LookAt.
        Vector3 temp=transform.eulerAngles;
        temp.z=0;
        transform.eulerAngles=temp;
        
        
		

	}
	
	
}
