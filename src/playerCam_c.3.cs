/*
 * Creates the player's sound sources and performs jumps. getSFX clones the audioClip and audioLoop
 * prefabs into separate sources at (0,-200,0) and loads each clip from Resources, so it must run
 * before jumpNow plays jumpSound. jumpNow acts only when a short downward linecast hits something
 * and jumpOK is set.
 */
using UnityEngine;

public partial class playerCam_c : MonoBehaviour {

	void getSFX(){
		burstSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		burstSound.clip = Resources.Load("audio/sfx/burstCrash") as AudioClip;
		burstSound.volume = 0.5f;
		
		burstChargeSound = Instantiate(audioLoop, new Vector3(0,-200,0), Quaternion.identity);
		// The path ends with the realm value, so each realm needs its own charge clip; this loop
		// starts silent at volume 0.
		string burstSFX = "audio/sfx/burst" + realm;
		burstChargeSound.clip = Resources.Load(burstSFX) as AudioClip;
		burstChargeSound.volume = 0.0f;

		moveSound = Instantiate(audioLoop, new Vector3(0,-200,0), Quaternion.identity);
		moveSound.clip = Resources.Load("audio/sfx/newt_move") as AudioClip;

		floatPickupSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		floatPickupSound.clip = Resources.Load("audio/sfx/newt_pickup2") as AudioClip;
		floatPickupSound.volume = 1.0f;

		burstPickupSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		burstPickupSound.clip = Resources.Load("audio/sfx/newt_pickup1") as AudioClip;
		burstPickupSound.volume = 1.0f;

		jumpSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		jumpSound.clip = Resources.Load("audio/sfx/newt_jump") as AudioClip;
		jumpSound.volume = 0.5f;

		coinSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		coinSound.clip = Resources.Load("audio/sfx/coinPickup") as AudioClip;
		coinSound.volume = 1.0f;

		spawnPointSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		spawnPointSound.clip = Resources.Load("audio/sfx/spawnPoint") as AudioClip;
		spawnPointSound.volume = 1.0f;

		newLifeSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		newLifeSound.clip = Resources.Load("audio/sfx/newLife") as AudioClip;
		newLifeSound.volume = 1.0f;

		deathSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		deathSound.clip = Resources.Load("audio/sfx/death") as AudioClip;
		deathSound.volume = 1.0f;

		parrotSound = Instantiate(audioClip, new Vector3(0,-200,0), Quaternion.identity);
		parrotSound.clip = Resources.Load("audio/sfx/parrotRescue") as AudioClip;
		parrotSound.volume = 1.0f;


	}

	void jumpNow() {

		RaycastHit hit;
		// The line runs from 0.1 above the player's position to 0.285 below it, so a hit means
		// something lies just underneath; with nothing hit, the call does nothing.
		Vector3 jumpLine = new Vector3(playerObject.position.x, playerObject.position.y+0.1f, playerObject.position.z);
		Vector3 hitLine;
		hitLine = new Vector3(playerObject.position.x, playerObject.position.y-0.285f, playerObject.position.z);

		if (Physics.Linecast(jumpLine, hitLine, out hit)) {
			if (jumpOK) {
				// Cleared before jumping so further calls are ignored until other code sets jumpOK
				// again.
				jumpOK = false;
				// A random pitch from 0.8 to 1.2 keeps repeated jumps from sounding identical.
				jumpSound.pitch = Random.Range(0.8f, 1.2f);
				jumpSound.Play();
				levelJumps++;
				animateMe(JUMP);
				playerObject.SendMessage("setJumpTop");
				// The effect prefab is also chosen per realm and is parented to the player so it
				// moves with it.
				GameObject jumpEffect = Instantiate(Resources.Load("jumpFx/jump" + realm), playerObject.transform.position, Quaternion.identity) as GameObject;
				jumpEffect.transform.parent = playerObject.transform;
				// Only the vertical velocity becomes playerJumpForce; x and z speed are kept.
				playerObject.GetComponent<Rigidbody>().velocity = new Vector3(playerObject.GetComponent<Rigidbody>().velocity.x, playerJumpForce, playerObject.GetComponent<Rigidbody>().velocity.z);
				Invoke("checkAnimState", 0.5f);
				disableAnimCheck(0.75f);

			}
		}
	}

	void hideLevelName() {
		levelStart = false;
	}
}
