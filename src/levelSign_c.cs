/*
 * Loads the texture levelSigns/textureName from Resources onto the renderer's material at start.
 */
using UnityEngine;

public class levelSign_c : MonoBehaviour {

	public string textureName; 

	void Start () 
	{
		GetComponent<Renderer>().material.mainTexture = Resources.Load( "levelSigns/" + textureName ) as Texture2D;
	}
	
	void Update ()
	{
	
	}
}
