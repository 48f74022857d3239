/*
 * Spins this object about local Z or Y at spinSpeed degrees per second. When bobber is set, it
 * also moves the object one unit above and below its starting height along a sine wave. Start adds
 * a random bonus of up to spinSpeedVariance, multiplies the speed by 3.8 when adjustDeltaTime is
 * set, and picks a random bob phase.
 */
using UnityEngine;

public class spinner_c : MonoBehaviour 
{
	public float spinSpeed;
	public float spinSpeedVariance;
	public bool zAxis;

	public float bobSpeed;
	private float bobAngle;
	public bool bobber;
	private float startY;

	// Use this for initialization
	void Start () {

		if (spinSpeedVariance > 0) {
			spinSpeed += Random.Range (0f, spinSpeedVariance);
		}

		if (PlayerPrefs.GetInt ("adjustDeltaTime") > 0) {
			spinSpeed *= 3.8f;
		}

		if (bobber) {
			bobAngle = Random.Range (0f, 6.29f);
			startY = transform.position.y;
		}
	
	}

	// Update is called once per frame
	void Update () 
	{

		if (zAxis) {
			transform.Rotate (0, 0, spinSpeed*Time.deltaTime);
		} else {
			transform.Rotate (0, spinSpeed*Time.deltaTime, 0);
		}

		if (bobber) {
			bobAngle += bobSpeed * Time.deltaTime;
			transform.position = new Vector3 (transform.position.x, startY + Mathf.Sin (bobAngle), transform.position.z);
		}
		

	
	}
}
