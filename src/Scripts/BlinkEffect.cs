/*
 * Blinks a tk2d sprite forever, switching its alpha between 0 and 1 and waiting a random 0 to 1
 * second in each state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BlinkEffect : MonoBehaviour {
	float time;
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		time = Random.Range (0f,1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		time = Random.Range (0f,1f);

		yield return new WaitForSeconds (time);
		// Starting a new coroutine repeats the cycle.
		StartCoroutine (blinkEffect ());
	}
}
