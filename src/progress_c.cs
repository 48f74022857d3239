/*
 * Turns accumulated progress into the scene's look and sound. addValue grows a total and
 * makeProgress grows an awake count. Their ratio, percent, drives several things: the transparency
 * of the sky, clouds, stars and sky stars, the volume of each music layer, the reverb object
 * through progressMade, and an updatePercent message. Start first starts every layer silent, then
 * picks the touch-sound peak from the saved realm, hides the clouds and applies progress 0. Each
 * progress step with a positive amount raises a touch-sound goal, which Update eases toward and
 * then back down from.
 */
using UnityEngine;
using UnityEngine.UI;

public class progress_c : MonoBehaviour
{
	
	public Transform skyStars;
	
	private bool trailerMode;
	private float total;
	private float awake;
	private float percent;
	
	public Texture2D mainMenuModal;
	private GameObject cloud1;
	private GameObject cloud2;
	public GameObject[] stars;
	public AudioSource audioLoop;
	public GameObject verbZone;
	private float touchSoundGoal;
	public GameObject skyCylinder;
	
	public AudioSource touchSound;
	public AudioSource drone;
	public AudioSource accompanyment;
	public AudioSource bass;
	public AudioSource complete;
	public AudioSource drums;
	public AudioSource harmony;
	public AudioSource melody;
	public AudioSource percussion;
	public AudioSource musicLoop;
	
	/// <summary>
	/// Peak touch-sound volume. Start replaces it for the four listed realm names, and any other
	/// saved realm keeps 0.3.
	/// </summary>
	float maxTouchVolume = 0.3f;
	
	float touchSoundSpeed = 3.1f;
	
	/// <summary>
	/// Each layer's volume is percent minus twice its Min, capped at its Max. For melody at percent
	/// 1 that is 1 - 0.1 - 0.1 = 0.8, which is capped to 0.65.
	/// </summary>
	float accompanymentMin = 0.05f;
	float accompanymentMax = 0.45f;
	
	float bassMin = 0.15f;
	float bassMax = 0.5f;
	
	float drumsMin = 0.3f;
	float drumsMax = 0.55f;
	
	float harmonyMin = 0.2f;
	float harmonyMax = 0.7f;
	
	float melodyMin = 0.1f;
	float melodyMax = 0.65f;
	
	float percussionMin = 0.02f;
	float percussionMax = 0.5f;
	
	/// <summary>
	/// Grows the total that percent is measured against, so later makeProgress calls divide by the
	/// larger total.
	/// </summary>
	private void addValue(float amt){
		total = total + amt;
	}//addValue

	private void makeProgress(float amt){
		
		// While total and awake are both 0, percent is NaN (0/0), and NaN fails every comparison
		// below.
		awake = awake + amt;
		percent = awake / total;
		
		Color skyColor = skyCylinder.GetComponent<Renderer>().material.color;
		// The sky fades in after 0.15 along a sine curve: percent 0.65 gives sin(π/4) ≈ 0.71, and
		// percent 1 gives about 0.97.
		if(percent > 0.15f){
			float alpha2 = (float)Mathf.Sin((percent - 0.15f) * Mathf.PI / 2f);
			skyColor.a = alpha2;
		} else {
			skyColor.a = 0f;
		}
		skyCylinder.GetComponent<Renderer>().material.color = skyColor;
		
		// The goal sits 0.01 above the peak because Update's easing only ever nears its goal;
		// without the margin the volume would never reach maxTouchVolume and so would never turn
		// back down.
		if(amt > 0f){
			touchSoundGoal = maxTouchVolume + 0.01f;
		}
	
		if(!trailerMode){
		
			float newAccompanimentVol = (percent - accompanymentMin)/1f - accompanymentMin;
			if(newAccompanimentVol > accompanymentMax){
				newAccompanimentVol = accompanymentMax;
			}
			accompanyment.volume = newAccompanimentVol;
			
			float newBassVol = (percent - bassMin)/1f - bassMin;
			if(newBassVol > bassMax){
				newBassVol = bassMax;
			}
			bass.volume = newBassVol;

			float newDrumsVol = (percent - drumsMin)/1f - drumsMin;
			if(newDrumsVol > drumsMax){
				newDrumsVol = drumsMax;
			}
			drums.volume = newDrumsVol;
			
			float newHarmonyVol = (percent - harmonyMin)/1f - harmonyMin;
			if(newHarmonyVol > harmonyMax){
				newHarmonyVol = harmonyMax;
			}
			harmony.volume = newHarmonyVol;
			
			float newMelodyVol = (percent - melodyMin)/1f - melodyMin;
			if(newMelodyVol > melodyMax){
				newMelodyVol = melodyMax;
			}
			melody.volume = newMelodyVol;
			
			float newPercussionVol = (percent - percussionMin)/1f - percussionMin;
			if(newPercussionVol > percussionMax){
				newPercussionVol = percussionMax;
			}
			percussion.volume = newPercussionVol;
			verbZone.SendMessage("progressMade", percent);
			
			drone.volume = 0.075f - percent * 0.075f;
		}//!trailerMode
		
		// A missing cloud gives a blank colour here, so the lookup below can run.
		Color cloud1Color = cloud1 ? cloud1.GetComponent<Renderer>().material.color : new Color();
		Color cloud2Color = cloud2 ? cloud2.GetComponent<Renderer>().material.color : new Color();
		// Clouds fade in from 0.35 and reach alpha 0.65 at full progress.
		if(percent >= 0.35f){
			cloud1Color.a = percent - 0.35f;
			cloud2Color.a = percent - 0.35f;
			cloud1.GetComponent<Renderer>().material.color = cloud1Color;
			cloud2.GetComponent<Renderer>().material.color = cloud2Color;
		} else {
			
			// Below 0.35, a cloud that has not been found yet is looked up again here instead of
			// being faded.
			if(cloud1){
				cloud1Color.a = 0f;
				cloud1.GetComponent<Renderer>().material.color = cloud1Color;
			} else {
				cloud1 = GameObject.Find("cloudsCylinder1");
			}
			
			if(cloud2){
				cloud2Color.a = 0f;
				cloud2.GetComponent<Renderer>().material.color = cloud2Color;
			} else {
				cloud2 = GameObject.Find("cloudsCylinder2");
			}
				
		}//else
			
		// Stars fade as 1 − 2·percent, so percent 0.25 gives 0.5; updates stop after 0.51, by
		// which point the alpha is already near 0.
		if(percent <= 0.51f){
			foreach(GameObject star in stars){
				Color starColor = star.GetComponent<Renderer>().material.color;
				starColor.a = 1f - percent * 2f;
				star.GetComponent<Renderer>().material.color = starColor;
			}
		}
		
		if(percent >= 1f){
			complete.Play();
		}
		
		if(skyStars){
			
			float skyStarAlpha = 0f;
			// Sky stars appear at 0.33 with alpha 0.22 and rise to about 0.67 at full progress;
			// below 0.33 they are set to 0.
			if(percent >= 0.33f){
				skyStarAlpha = percent * 2f / 3f;
			}
			
			for(int x = 0; x < skyStars.childCount; x++){
				Color tempColor = skyStars.GetChild(x).gameObject.GetComponent<Renderer>().material.color;
				tempColor.a = skyStarAlpha;
				skyStars.GetChild(x).gameObject.GetComponent<Renderer>().material.color = tempColor;
			}
		} //skyStars
		
		float newpercent = (float)percent * 100f;
		// Reported as a whole 0 to 100 to this object's own updatePercent receivers, which take an int.
		base.gameObject.SendMessage("updatePercent", Mathf.RoundToInt(newpercent));
		
	}//makeProgress

	void setTotal(float forcedTotal){
		Debug.Log("forcing total for trailer sound:" + forcedTotal);
		total = forcedTotal;
	}//setTotal
	
	/// <summary>
	/// Every layer starts playing at volume 0, so makeProgress only has to change volumes. complete
	/// is given its volume here but is not started.
	/// </summary>
	private void setupSounds(){
		touchSound.volume = 0f;
		drone.volume = 0f;
		accompanyment.volume = 0f;
		bass.volume = 0f;
		drums.volume = 0f;
		harmony.volume = 0f;
		melody.volume = 0f;
		percussion.volume = 0f;
		complete.volume = 0.35f;
		
		accompanyment.Play();
		bass.Play();
		drums.Play();
		harmony.Play();
		melody.Play();
		percussion.Play();
		touchSound.Play();
		drone.Play();
		
	}//setupSounds
	
	private void Start(){
		setupSounds();
		
		string currentRealm = PlayerPrefs.GetString("currentRealm");
        if(currentRealm == "Islands"){
            maxTouchVolume = 0.4f;
        } else if(currentRealm == "Clouds"){
            maxTouchVolume = 0.3f;
        } else if(currentRealm == "Forest"){
            maxTouchVolume = 0.065f;
        } else if(currentRealm == "Glacier"){
            maxTouchVolume = 0.3f;
        }
	
		// Both cloud objects must be in the scene under these names, because their renderers are
		// used at once. The star array set in the inspector is replaced by every star-tagged
		// object.
		cloud1 = GameObject.Find("cloudsCylinder1");
		cloud2 = GameObject.Find("cloudsCylinder2");
		stars = GameObject.FindGameObjectsWithTag("star");
		Color cloud1Color = cloud1.GetComponent<Renderer>().material.color;
		cloud1Color.a = 0f;
		cloud1.GetComponent<Renderer>().material.color = cloud1Color;
		Color cloud2Color = cloud2.GetComponent<Renderer>().material.color;
		cloud2Color.a = 0f;
		cloud2.GetComponent<Renderer>().material.color = cloud2Color;
		makeProgress(0f);

		
	}//Start
	
	private void stopMusic(){
		accompanyment.Stop();
		bass.Stop();
		drums.Stop();
		harmony.Stop();
		melody.Stop();
		percussion.Stop();
		touchSound.Stop();
		drone.Stop();
	}//stopMusic
	
	private void Update(){
		if(!trailerMode){
			// Once the volume reaches the peak, the goal drops to 0. The rise eases with a lerp
			// factor of 6.2 per second and the fall with 3.1, so the swell is quicker than the
			// fade.
			if(touchSound.volume >= maxTouchVolume){
				touchSoundGoal = 0f;
			}
			if(touchSoundGoal <= 0f){
				touchSound.volume = Mathf.Lerp(touchSound.volume, touchSoundGoal, touchSoundSpeed * Time.deltaTime);			
			} else {
				touchSound.volume = Mathf.Lerp(touchSound.volume, touchSoundGoal, touchSoundSpeed * 2 * Time.deltaTime);						
			}
		}
	}//update
	
}//class
