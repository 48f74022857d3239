/*
 * Per-realm wand pickup that turns about Y at 81 degrees per second. On Player contact it removes
 * its effects, enables the wand on burstSphere, sends a respawn position and a wand check to the
 * main camera, and sets the realm's Wand pref to 1 before destroying itself. Start removes it at
 * once if that pref is already set.
 */
using UnityEngine;

public class wandPickup_c : MonoBehaviour
{
	public string realm;
	public GameObject fx0;
	public GameObject fx1;
	public GameObject fx2;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {

			if (fx0 != null) {
				Destroy (fx0);
			}
			if (fx1 != null) {
				Destroy (fx1);
			}
			if (fx2 != null) {
				Destroy (fx2);
			}

			GameObject.Find ("burstSphere").SendMessage ("enableWand");



			Camera.main.SendMessage ("setLastPlayerPosition", transform.position);
			Camera.main.SendMessage ("checkWand");

			string wandString = realm + "Wand";
			if (PlayerPrefs.GetInt (wandString) < 1) {
				PlayerPrefs.SetInt (wandString, 1);
			}



			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start ()
	{
		string wandString = realm + "Wand";
		if (PlayerPrefs.GetInt (wandString) > 0) {
			Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y + -81f * Time.deltaTime, transform.localEulerAngles.z);
	}
}
