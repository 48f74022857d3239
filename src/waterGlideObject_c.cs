/*
 * Surface tile that scrolls its texture and runs a freeze cycle driven by nextState: state 0 is
 * unfrozen, with the collider a trigger so things pass through, state 1 is frozen and solid, and
 * state 2 plays a crack sound before returning to 0. A normal tile starts unfrozen and freezes
 * only when sent freeze, then cracks after crackTime and thaws after thawTime; a pre-frozen tile
 * starts frozen, cracks when touched, and refreezes freezeTime after thawing. Tiles with a
 * positive bounceForce push the player upward, others report ice contact to the camera, and
 * fireball tiles launch one upward on a timer.
 */
using UnityEngine;

public class waterGlideObject_c : MonoBehaviour {
	private float yOffsetSpeed;
	public float crackTime = 0.6f;
	public float thawTime = 0.6f;
	public float freezeTime = 0.6f;
	public float bounceForce;
	public bool isLava;
	public bool hasFireBalls;
	public bool fireBallGroupB;
	public bool largeLava;
	public bool isPreFrozen;
	public GameObject bounceSound;
	
	private int state;
	Texture2D mainTexture;
	public Texture2D freezeTexture;
	public Texture2D crackTexture;
	GameObject fireBallPrefab;
	Transform playerTF;
	public float thresholdMax;
	float fireBallDelay = 1.25f;
	bool thawed = true;
	float fireBallTime;
	public ParticleSystem myJumpParticles;
	
	void fireBall(){
		// Fireballs only launch while the tile is unfrozen, but the timer is rescheduled either
		// way.
		if(state == 0){
			if(largeLava){
				GameObject newFireBall = (GameObject)Instantiate(fireBallPrefab,transform.position+new Vector3(0,3.0f,0),Quaternion.identity);
				newFireBall.transform.localScale = new Vector3(2,2,2);
				newFireBall.GetComponent<Rigidbody>().velocity = new Vector3(0,24,0);
			}else{
				GameObject newFireBall = (GameObject)Instantiate(fireBallPrefab,transform.position+new Vector3(0,0.5f,0),Quaternion.identity);
				newFireBall.GetComponent<Rigidbody>().velocity = new Vector3(0,18,0);
			}
		}
		// Starting from the delay set in Start, group A fires first and then waits twice the
		// delay, while group B keeps waiting its already doubled delay: with the base 1.25 both
		// fire every 2.5 seconds, with group A's first shot at 1.25 s and group B's at 2.5 s.
		if(fireBallGroupB){
			fireBallTime = Time.time + fireBallDelay;
		}else{
			fireBallTime = Time.time + (fireBallDelay*2);
		}
		
		
	}
	void freeze(){
		state = 0;
		nextState();	
	}
	
	void nextState (){
		// Cancelling pending invokes means a freeze sent mid-cycle restarts the timing from state
		// 1, instead of an earlier scheduled nextState also advancing it.
		CancelInvoke();
		state++;
		// States wrap from 2 back to 0, so Start's state -1 lands on 0 (unfrozen) and a state of 0
		// lands on 1 (frozen).
		if(state>2){
			state = 0;
		}
		if(state == 0){
			//unfrozen
			if(gameObject.GetComponent<AudioSource>()){
				gameObject.GetComponent<AudioSource>().Stop();
			}
			yOffsetSpeed = 0.2f * Random.Range(0.95f,1.05f);
			GetComponent<Renderer>().material.mainTexture = mainTexture;
			gameObject.GetComponent<Collider>().isTrigger = true;	
			if(isPreFrozen){
				Invoke("nextState",freezeTime);
			}
		}else if(state == 1){
			gameObject.GetComponent<Collider>().isTrigger = false;
			//frozen
			if(bounceForce > 0){
				yOffsetSpeed = -0.2f * Random.Range(0.95f,1.05f);
			}else{
				yOffsetSpeed = 0.0f;
			}
			
			GetComponent<Renderer>().material.mainTexture = freezeTexture;
			if(!isPreFrozen){
				Invoke("nextState",crackTime);
			}

		}else if(state == 2){
			//thawed
			if(bounceForce > 0){
				yOffsetSpeed = -0.05f * Random.Range(0.95f,1.05f);
			}else{
				yOffsetSpeed = 0.02f * Random.Range(0.95f,1.05f);
			}
			
			GetComponent<AudioSource>().pitch = Random.Range(0.9f,1.1f);
			GetComponent<AudioSource>().Play();
			GetComponent<Renderer>().material.mainTexture = crackTexture;
			
			Invoke("nextState",thawTime);
		}
	}
	
	void OnCollisionEnter(Collision other){
		if(bounceForce > 0){
			//bouncingBall
			if(other.gameObject.tag == "Player"){
				if(bounceSound){
					bounceSound.GetComponent<AudioSource>().pitch = Random.Range(0.9f,1.1f);
					bounceSound.GetComponent<AudioSource>().Play();
					Camera.main.SendMessage("setJumpOK",false);
				}
				other.rigidbody.AddForce(new Vector3(0,bounceForce,0));
				myJumpParticles.Play();
			}

			
			
		}else{
			//iceReflector
			if(other.gameObject.tag == "Player" && !isLava){
				Camera.main.SendMessage("setOnIce",true);
			}
			// A pre-frozen tile stays solid until it is touched while frozen; the touch starts the
			// crack and thaw sequence.
			if(isPreFrozen && state==1){
				nextState();
			}
		}
	}
	
	void OnCollisionExit(Collision other){
		if(bounceForce <= 0 && other.gameObject.tag == "Player"){
			//iceReflector
			Camera.main.SendMessage("setOnIce",false);		
		}

	}
	
	void setCrackSound(){
		if(gameObject.GetComponent<AudioSource>()){
			float randomIce = Random.Range(0,100.0f);
			// A random number from 0 to 100 picks the crack clip by range, once at start.
			if(randomIce < 10){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice00") as AudioClip;
			}else if(randomIce >= 10 && randomIce < 15){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice01") as AudioClip;
			}else if(randomIce >= 15 && randomIce < 20){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice02") as AudioClip;
			}else if(randomIce >= 20 && randomIce < 30){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice03") as AudioClip;
			}else if(randomIce >= 30 && randomIce < 40){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice04") as AudioClip;
			}else if(randomIce >= 40 && randomIce < 50){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice05") as AudioClip;
			}else if(randomIce >= 50 && randomIce < 60){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice06") as AudioClip;
			}else if(randomIce >= 60 && randomIce < 70){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice07") as AudioClip;
			}else if(randomIce >= 70 && randomIce < 80){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice08") as AudioClip;
			}else if(randomIce >= 80 && randomIce < 90){
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice09") as AudioClip;
			}else{
				gameObject.GetComponent<AudioSource>().clip = Resources.Load("audio/sfx/ice00") as AudioClip;
			}
		}
	}
	
	void Start () {
		playerTF = GameObject.Find("player").transform;
		yOffsetSpeed = Random.Range(10.2f,12.3f);
		mainTexture = GetComponent<Renderer>().material.mainTexture as Texture2D;
		if(hasFireBalls){
			if(largeLava){
				// Large tiles wait 1.5 times longer: 1.25 becomes 1.875, or 3.75 in group B.
				fireBallDelay *= 1.5f;
			}
			fireBallPrefab = Resources.Load("fireBallBig") as GameObject;
			if(fireBallGroupB){
				fireBallDelay *= 2.0f;
			}
			fireBallTime = Time.time + fireBallDelay;
		}
		setCrackSound();
		if(isPreFrozen){
			state = 0;
			nextState();	
		}else{
			state = -1;
			nextState();	
		}
	}
	
	void Update () {
		// fireBallPrefab is only loaded when hasFireBalls is set, so other tiles never fire.
		if(Time.time > fireBallTime && fireBallPrefab){
			 fireBall();
		}
		// Scrolls the texture vertically at yOffsetSpeed units per second, a rate each state sets
		// differently.
		float y = GetComponent<Renderer>().material.mainTextureOffset.y + yOffsetSpeed * Time.deltaTime;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (GetComponent<Renderer>().material.mainTextureOffset.x, y );
	}
}
