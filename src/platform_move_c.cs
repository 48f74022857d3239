/*
 * Shuttles this object between its start position and endPosition's position, both captured in
 * Start. Each frame it eases toward the current goal with Lerp and flips direction once within
 * 0.01 units. It is tagged mover.
 */
using UnityEngine;

public class platform_move_c : MonoBehaviour {

	public Transform endPosition;
	public float moveSpeed = 1.5f;
	private bool movingOut;
	private Vector3 startPos;
	private Vector3 endPos;

	void Start () {
		startPos = transform.position;
		endPos = endPosition.position;

		gameObject.tag = "mover";

		movingOut = true;
	}
	
	void Update ()
	{
		switch (movingOut) {
		case true:
			transform.position = Vector3.Lerp (transform.position, endPos, moveSpeed * Time.deltaTime);
			if (Vector3.Distance (transform.position, endPos) < .01f) {
				movingOut = !movingOut;

			}
			break;
		case false:
			transform.position = Vector3.Lerp (transform.position, startPos, moveSpeed * Time.deltaTime);
				if (Vector3.Distance (transform.position, startPos) < .01f) {
				movingOut = !movingOut;

				}
		break;
	}
	
	}
}
