using UnityEngine;

public class FlavourLoop : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		insT ();
	}
	
	void insT(){
		
		float x1 = Random.Range (-0.717028f,0.1681109f);
		float y1 = Random.Range (-1.518417f,-1.10731f);
		// A 0.01 s tween picks a new random target almost every frame, which gives a jitter.
		iTween.MoveTo(gameObject,iTween.Hash("x",x1,"y",y1,"time",0.01f,"easetype",iTween.EaseType.linear,"oncomplete","insT","oncompletetarget",gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
