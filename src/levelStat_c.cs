using UnityEngine;

/// <summary>
/// Holds level data for other scripts; it does nothing on its own.
/// </summary>
public class levelStat_c : MonoBehaviour {

	public string myLevel;
	public string myLevelName;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
