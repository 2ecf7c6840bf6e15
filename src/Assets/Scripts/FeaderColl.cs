/*
 * When a 2D body enters the Milk trigger, its Rigidbody2D is removed so physics stops moving it,
 * it is tweened over 2 s to a random point in a fixed box, and GameManager.OnB is set.
 */
using UnityEngine;

public class FeaderColl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
	   if(this.gameObject.name=="Milk")
		{
			Debug.Log ("Other" + other);
			Destroy (other.gameObject.GetComponent<Rigidbody2D>());
			iTween.MoveTo(other.gameObject,iTween.Hash("x",Random.Range(-0.4303121f,0.027f),"y",Random.Range(-2.096447f,-1.830000f),"time",2f,"easetype",iTween.EaseType.linear));
			GameManager.Instance.OnB=true;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
