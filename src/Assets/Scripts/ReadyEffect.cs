using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {

	private GameObject red;
	// Use this for initialization
	void Start () {
		StartCoroutine (readyEff ());
	}
	/// <summary>
	/// Blinks 0.2 s visible and 0.2 s hidden. Each cycle starts a fresh coroutine, so it runs until
	/// the object is destroyed or deactivated.
	/// </summary>
	IEnumerator readyEff(){
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<tk2dSprite>().color= new Color(1,1,1,1);
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		
		StartCoroutine (readyEff ());
	}
	// Update is called once per frame
	void Update () {

	}
}
