/*
 * While the Straw trigger overlaps Char, it plays the Glass audio, shows Char's Bg2 sprite and
 * runs a 4-second tween that scales F to zero height. Leaving the overlap stops the audio,
 * restores Bg1 and pauses that tween, so drinking progresses only during contact.
 */
using UnityEngine;

public class DrinkColl : MonoBehaviour {

	public float counter;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerStay (Collider other) {
		
		Debug.Log ("S");
		
		if (this.gameObject.name == "Straw" && other.gameObject.name == "Char") {
			Debug.Log ("1");
			if (!GameObject.Find ("Glass").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("Glass").GetComponent<AudioSource> ().Play ();		
			}
			
			
			
				GameObject.Find ("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg2"));	
				// When the F tween completes, glassDes on this object stops the audio and calls
				// Drink.glassB.
				iTween.ScaleTo(GameObject.Find("F"), iTween.Hash ("x",0.6f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","glassDes","oncompletetarget",gameObject));
		
				// Resume continues the F tween if OnTriggerExit had paused it.
				iTween.Resume(GameObject.Find("F"));
			
					
		}
		

	}
	
	
	void glassDes (){
		
			if (GameObject.Find("Glass").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find("Glass").GetComponent<AudioSource> ().Stop();
				
			}
			GameObject.Find ("Drink").GetComponent<Drink>().glassB();
					
		
	}
	
	void OnTriggerExit (Collider other) {
		if (this.gameObject.name == "Straw" && other.gameObject.name == "Char") {
			Debug.Log ("1");
			if (GameObject.Find("Glass").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find("Glass").GetComponent<AudioSource> ().Stop();
				
			}
			GameObject.Find ("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg1"));
			iTween.Pause(GameObject.Find("F"));
			
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
