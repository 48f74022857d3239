using UnityEngine;

/// <summary>
/// Has no behaviour; any outfit logic lives elsewhere.
/// </summary>
public class outfits_c : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
