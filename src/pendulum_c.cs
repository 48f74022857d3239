/*
 * Swings this object between 0 and maxAngle degrees, about local Y when vertical and about world Z
 * otherwise. Each frame the target angle moves by speed per second, and returning flips at each
 * limit to reverse the swing. Start can place the object at maxAngle already heading back. It also
 * cuts speed to 30% when the adjustDeltaTime pref is positive.
 */
using UnityEngine;

public class pendulum_c : MonoBehaviour
{
	public float maxAngle;
	public bool vertical;
	public float speed;
	public bool startAtEnd;
	private bool returning;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("adjustDeltaTime") > 0) {
			speed *= .3f;
		}

		if (startAtEnd) {
			if (vertical) {
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, maxAngle, transform.localEulerAngles.z);
			} else {
				transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, maxAngle);

			}

			returning = true;
		}
	}
	
	void Update ()
	{
		float angle;
		if (vertical) {
			if (returning) {
				angle = transform.localEulerAngles.y - (speed * Time.deltaTime);

			} else {
				angle = transform.localEulerAngles.y + (speed * Time.deltaTime);

			}

			if (angle < 0) {
				angle = 0;
				returning = false;
			} else if (angle > maxAngle) {
				angle = maxAngle;
				returning = true;
			}

			// The clamped angle is approached by LerpAngle at rate 81 times deltaTime, which
			// smooths each step and takes the shortest way around 360 degrees.
			float angle2 = Mathf.LerpAngle (transform.localEulerAngles.y, angle, 81 * Time.deltaTime);
			transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, angle2, transform.localEulerAngles.z);
		} else {
			if (returning) {
				angle = transform.eulerAngles.z - (speed * Time.deltaTime);
			} else {
				angle = transform.eulerAngles.z + (speed * Time.deltaTime);
			}

			if (angle < 0) {
				angle = 0;
				returning = false;
			} else if (angle > maxAngle) {
				angle = maxAngle;
				returning = true;
			}
			
			float angle2 = Mathf.LerpAngle (transform.eulerAngles.z, angle, 81 * Time.deltaTime);
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, angle2);


		}
	}
}
