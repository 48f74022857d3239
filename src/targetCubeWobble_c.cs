/*
 * Bobs this object up and down around its start position with a random speed and phase. The bob
 * damps as the player approaches, and the object holds still when the player is very close.
 * Distances are squared, so 27 and 327 mean about 5.2 and 18.1 units. The player is looked up by
 * name each frame until it is found.
 */
using UnityEngine;

public class targetCubeWobble_c : MonoBehaviour {

	GameObject player;
	float threshold;
	float startY;
	float yAngle;
	float ySpeed;
	Vector3 startPos;
	float thresholdMin = 27f;
	float thresholdMax = 327f;

	// Use this for initialization
	void Start () {
		yAngle = Random.Range (0f, 6.2831855f);
		ySpeed = Random.Range (4.5f, 7.5f);
		startPos = transform.position;
		player = GameObject.Find ("player");
		startY = transform.position.y;
		threshold = thresholdMax - thresholdMin;
	}
	
	// Update is called once per frame
	void Update () {

		if (player) {
			yAngle += ySpeed * Time.deltaTime;
			Vector3 playerDisplacement = player.transform.position - startPos;
			float playerDistanceSqr = playerDisplacement.sqrMagnitude;

			if (playerDistanceSqr < thresholdMax) {

				if (playerDistanceSqr > thresholdMin) {

					float shrinkProgress = playerDistanceSqr - thresholdMin;
					// Example: a squared distance of 177 gives (177 - 27) / 300 = 0.5, times 0.75
					// = 0.375 amplitude; beyond 327 the full 0.75 is used.
					float progressPercent = shrinkProgress / threshold;
					progressPercent *= .75f;
					float newY = Mathf.Lerp (transform.position.y, startY + (Mathf.Sin (yAngle) * progressPercent), ySpeed * Time.deltaTime);
					transform.position = new Vector3 (startPos.x, newY, startPos.z);

				} else {

					transform.position = startPos;

				}

			} else {
				float newY = Mathf.Lerp (transform.position.y, startY + (Mathf.Sin (yAngle) * .75f), ySpeed * Time.deltaTime);
				transform.position = new Vector3 (startPos.x, newY, startPos.z);

			}

		} else {
			player = GameObject.Find ("player");
		}

	}
}
