/*
 * For the JL object, a 2D body that enters loses its Rigidbody2D and is tweened over 2 s to a
 * random point in a fixed box. The BP particle system then plays and GameManager.OnB is set.
 */
using UnityEngine;

public class JuiceColl : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (this.gameObject.name == "JL") {
			Debug.Log ("Other" + other);
			Destroy (other.gameObject.GetComponent<Rigidbody2D>());
			iTween.MoveTo(other.gameObject,iTween.Hash("x",Random.Range(-0.5962014f,-0.05305463f),"y",Random.Range(-1.457296f,-1.250689f),"time",2f,"easetype",iTween.EaseType.linear));
			GameObject.Find("BP").GetComponent<ParticleSystem>().Play();
			
			GameManager.Instance.OnB=true;
			
		
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
