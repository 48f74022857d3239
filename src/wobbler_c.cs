using UnityEngine;

/// <summary>
/// Bobs the object up and down on a sine wave around its starting height, with the swing set by the
/// player's squared distance. setAngle gives the starting phase and scales the inspector thresholds
/// by 7.5 before enabling the wobble.
/// </summary>
public class wobbler_c : MonoBehaviour {
	

	public bool enableMe;
	GameObject player;
	public float thresholdMin;
	public float thresholdMax;
	float threshold;
	float startY;
	float yAngle;
	float ySpeed;
	
	void enableWobble(float min, float max){
		enableMe = true;
		player = GameObject.Find("player");
		ySpeed = 5.0f;
		startY = transform.position.y;

		thresholdMin = min;
		thresholdMax =max; 
		
		threshold = thresholdMax-thresholdMin;
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void setAngle(float newAngle){
		yAngle = newAngle;
		enableMe = true;
		enableWobble(thresholdMin*7.5f,thresholdMax*7.5f);
	}

	
	// Update is called once per frame
	void Update () {
		if(enableMe){
			if(player){
				yAngle += ySpeed*Time.deltaTime;
				
				var distVE =player.transform.position-transform.position ;
				var distanceFromObject = distVE.sqrMagnitude;
				
				// Distances are squared, so the thresholds are too; beyond thresholdMax the swing
				// is 1.5, inside thresholdMin the object rests at startY, and between them the
				// swing grows with distance, e.g. min 10, max 50 and distance 30 give 20/40*1.25 =
				// 0.625.
				if(distanceFromObject < thresholdMax){
					if(distanceFromObject > thresholdMin){
						float thresholded = distanceFromObject-thresholdMin;
						
						var newThreshold = thresholded/threshold*1.25f;
						
						float newYPos = Mathf.Lerp(transform.position.y,startY + (Mathf.Sin(yAngle)*newThreshold),12.5f*Time.deltaTime);
						
						transform.position = new Vector3(transform.position.x,newYPos,transform.position.z);
					}else{
						transform.position = new Vector3(transform.position.x,startY,transform.position.z);
					}
				}else{
					float newYPos = Mathf.Lerp(transform.position.y,startY + (Mathf.Sin(yAngle)*1.5f),12.5f*Time.deltaTime);
					transform.position = new Vector3(transform.position.x,newYPos,transform.position.z);
				}
			}else{
				//search for player
				player = GameObject.Find("player");
			}
		}
	
	}
}
