/*
 * Fades this renderer's material alpha toward a target opacity, which other objects set to 1 with
 * itIsMyTime or to 0 with myTimeisOver, at a random speed for each object.
 */
using UnityEngine;

public class skyObject_c : MonoBehaviour {

	float fadeSpeed;
	float targetOpacity = 1.0f;
	
	void Start () 
	{
		fadeSpeed = Random.Range ( 1.8f, 2.7f );
	}
	
	void Update ()
	{
		if ( GetComponent<Renderer>().material.color.a != targetOpacity )
		{
			
			// Each frame closes a fraction deltaTime × fadeSpeed of the remaining gap: at 0.02 ×
			// 2, that is 4%, so the fade eases out.
			float currentOpacity = Mathf.Lerp (GetComponent<Renderer>().material.color.a, targetOpacity, Time.deltaTime * fadeSpeed);
		
			Color fadeColor;
			fadeColor.a = currentOpacity;
			fadeColor.r = GetComponent<Renderer>().material.color.r;
			fadeColor.g = GetComponent<Renderer>().material.color.g;
			fadeColor.b = GetComponent<Renderer>().material.color.b;
			
			GetComponent<Renderer>().material.SetColor("_Color", fadeColor);
		}
	}
	
	void itIsMyTime ()
	{
		targetOpacity = 1.0f;
	}
	
	void myTimeisOver ()
	{
		targetOpacity = 0.0f;
	}
}
