/*
 * Gives each star a random size, then drifts it around its starting x and y on two sine waves
 * while leaving z alone; y starts at a random phase and x starts at phase 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class star_c : MonoBehaviour
{	
	
	private float ySpeed;
	private float yAngle;
	private float yDist;
	
	private float yPos;
	
	private float xSpeed;
	private float xAngle;
	private float xDist;
	
	private float xPos;
	
	void Start(){
		
		float scaleSize = UnityEngine.Random.Range(0.1f, 0.25f);
		transform.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
		
		ySpeed = UnityEngine.Random.Range(0.2f, 0.65f);
		yDist = UnityEngine.Random.Range(0.3f, 0.6f);
		yPos = this.transform.position.y;
		
		xSpeed = UnityEngine.Random.Range(0.2f, 0.65f);
		xDist = UnityEngine.Random.Range(0.3f, 0.6f);
		xPos = this.transform.position.x;
	
		yAngle = UnityEngine.Random.Range(0, Mathf.PI * 2);
		
	}//Start

	void Update(){

		yAngle = yAngle + ySpeed * Time.deltaTime;
		xAngle = xAngle + xSpeed * Time.deltaTime;
		// Each axis swings at most 1 unit from its start, since sine stays within -1..1. The
		// random Dist values multiply the angle, so they change the speed of the swing, not its
		// reach. For example, ySpeed 0.5 with yDist 0.5 gives 0.25 rad/s, which is one full cycle
		// in about 25 s.
		this.transform.position = new Vector3(xPos + Mathf.Sin(xAngle * xDist), yPos + Mathf.Sin(yAngle * yDist), this.transform.position.z);
		
	}//update
}//class
