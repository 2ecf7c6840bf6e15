/*
 * Wobbles the object: it tilts +5 degrees, then swings between there and -5 at 45 degrees per
 * second.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	void Start () {

		transform.Rotate (new Vector3(0f, 0f, 5f));
		iTween.RotateTo (this.gameObject, iTween.Hash ("z",-5f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.linear));
	}

	void Update () {
		
	}
}
