/*
 * Rotates the object about a named axis after a 0.5 s delay, then removes itself after the given
 * time. The static isSlideEffectDone is cleared when the coroutine starts and set again by
 * rotateDone, which is named as the tween's completion callback. Because the flag is static, every
 * SlideEffect shares it.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	public float angle;
	public float time;
	public float speed;
	public string axis;

	public static bool isSlideEffectDone = true;
	public SlideEffect()
	{
	}
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	void Start () {
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}
	
	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		// The wait uses the same time value passed to the tween; after it, this component removes
		// itself from the object.
		yield return new WaitForSeconds (time);
		Destroy (this.gameObject.GetComponent<SlideEffect>());
	}
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	~SlideEffect()
	{
		this.angle = 0;
		this.speed = 0;
		this.time = 0;
		this.axis = null;
	}
	// Update is called once per frame
	void Update () {

	}
}
