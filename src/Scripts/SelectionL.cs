/*
 * Character selection screen. It hides three dialogs, disables the three kid buttons and shows an
 * interstitial ad. The dialogs then pop in at staggered random delays, and the buttons are enabled
 * about 1.5 s after Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SelectionL : MonoBehaviour {
	// Use this for initialization
	void Start () {

		for (int i = 1; i <= 3; i++) {
			GameObject.Find ("Dialog" + i).transform.localScale = new Vector3 (0, 0, 0);
			GameObject.Find ("Kid" + i).GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine (scl ());
		TsAdsManager.ShowAdmobInterstitial ();
		
	}
	// Update is called once per frame
	void Update () {
	}
	IEnumerator scl(){

		yield return new WaitForSeconds (0.5f);

		for (int i = 1; i <= 3; i++) {
			iTween.ScaleTo(GameObject.Find("Dialog"+i), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", Random.Range(0.2f,0.6f), "easetype", iTween.EaseType.easeOutElastic));
		}

		yield return new WaitForSeconds (1f);

		for (int i = 1; i <= 3; i++) {
			GameObject.Find ("Kid" + i).GetComponent<tk2dButton> ().enabled = true;
		}

	}

	/// <summary>
	/// Prepares the next interstitial, then maps kid 1, 2 and 3 to build indices 2, 10 and 11; any
	/// other number loads nothing.
	/// </summary>
	private void kidB(int num){
		TsAdsManager.InitializeAdmobInterstitial ();
		if (num == 1) {
			Application.LoadLevel(2);
		}

		if (num == 2) {
			Application.LoadLevel(10);

		}

		if (num == 3) {
			Application.LoadLevel(11);
		}

	}
	
}
