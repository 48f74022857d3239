/*
 * Bobs the object up and down by up to 0.25 units around its starting height, and rocks its x
 * rotation by up to one degree around its starting angle, each on a sine wave with its own random
 * speed.
 */
using UnityEngine;

public class cloud_c : MonoBehaviour {

	float startXRot;
	float startYPos;
	
	float xSpeed;
	float ySpeed;
	
	float xAngle;
	float yAngle;
	
	// Use this for initialization
	void Start () {
		
		xSpeed = Random.Range ( 1f, 2f );
		ySpeed = Random.Range ( 0.5f, 0.75f );
		
		// A stored adjustDeltaTime above zero makes both waves 3.8 times faster.
		if (PlayerPrefs.GetInt("adjustDeltaTime") > 0)
		{
			xSpeed *= 3.8f;
			ySpeed *= 3.8f;
		}
		
		startYPos = transform.position.y;
		startXRot = transform.localEulerAngles.x;
	}
	
	// Update is called once per frame
	void Update () {
	
		yAngle += ySpeed * Time.deltaTime;
		transform.position = new Vector3 ( transform.position.x, startYPos + Mathf.Sin(yAngle) * 0.25f, transform.position.z ); 
		
		xAngle += xSpeed * Time.deltaTime;
		transform.localEulerAngles = new Vector3 ( startXRot + Mathf.Sin(xAngle), transform.localEulerAngles.y, transform.localEulerAngles.z );
	}
}
