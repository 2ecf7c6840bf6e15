/*
 * When the spoon enters the Bl trigger, the spoon's sorting order drops to 8 and three wave
 * sprites scale up to 1 over 0.9 s, started 0.1 s apart.
 */
using UnityEngine;

public class SpoonColl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider other) {
		if (this.gameObject.name == "Bl" && other.gameObject.name == "Spoon") {
			GameObject.Find("Spoon").GetComponent<tk2dSprite>().SortingOrder = 8;
			iTween.ScaleTo(GameObject.Find("Wave1"),iTween.Hash("x",1f,"y",1f,"time",0.9f,"delay",0f,"easetype",iTween.EaseType.linear));
				iTween.ScaleTo(GameObject.Find("Wave2"),iTween.Hash("x",1f,"y",1f,"time",0.9f,"delay",0.1f,"easetype",iTween.EaseType.linear));
				// Only Wave3 carries the completion callback; it starts last and so ends last at
				// 1.1 s, and layerS then collapses all three waves to zero so they can grow again.
				iTween.ScaleTo(GameObject.Find("Wave3"),iTween.Hash("x",1f,"y",1f,"time",0.9f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","layerS","oncompletetarget",gameObject));
						
		}
	}
	void layerS(){
		GameObject.Find("Wave1").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("Wave2").transform.localScale = new Vector3(0,0,0);
		GameObject.Find("Wave3").transform.localScale = new Vector3(0,0,0);
	}
// Update is called once per frame
void Update () {
	
}
}
