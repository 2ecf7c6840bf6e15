using UnityEngine;

public class FeaderP : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		insT ();
	}
	
	void insT(){
		
		float x1 = Random.Range (-0.2114794f,0.1859242f);
		// Both bounds are equal, so y is always -0.4259218 and only x varies.
		float y1 = Random.Range (-0.4259218f,-0.4259218f);
		// Completion calls insT again, so the object wanders forever.
		iTween.MoveTo(gameObject,iTween.Hash("x",x1,"y",y1,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","insT","oncompletetarget",gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
