using UnityEngine;

public class cloudGroup_c : MonoBehaviour {

	public float turnSpeed;

	// Use this for initialization
	void Start () {
	
		if ( PlayerPrefs.GetInt("adjustDeltaTime") > 0 )
		{
			// With adjustDeltaTime set, the turn is cut to 30%.
			turnSpeed *= 0.3f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Uses fixedDeltaTime inside Update, so the turn rate depends on frame rate.
		transform.localEulerAngles = new Vector3 ( transform.localEulerAngles.x, transform.localEulerAngles.y + ( turnSpeed * Time.fixedDeltaTime ), transform.localEulerAngles.z  );
	}
}
