/*
 * Closes the drinking level: glassB removes the glass's DragJuice and slides in the home, replay
 * and rate buttons with delays of 0, 0.1 and 0.2 seconds; these buttons load level 0, load level 1
 * or call TsAdsManager.RateUs.
 */
using UnityEngine;

public class Drink : MonoBehaviour {

	public void glassB(){
		Destroy (GameObject.Find ("Glass").GetComponent<DragJuice>());

		iTween.MoveTo (GameObject.Find("HomeBtn"),iTween.Hash("x",3.011594f,"y",0.74514f,"time",0.5f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("ReplayBtn"),iTween.Hash("x",3.011594f,"y",-0.33f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find("RateBtn"),iTween.Hash("x",3.011594f,"y",-1.4f,"time",0.5f,"delay",0.2f,"easetype",iTween.EaseType.easeOutElastic));
	}
	void home(){
		Application.LoadLevel(0);
	}
	
	void replay(){
		Application.LoadLevel(1);
	}

	void rate(){
		TsAdsManager.RateUs();
		Debug.Log ("Rate");
	}
}
