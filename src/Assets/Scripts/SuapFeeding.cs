/*
 * Drives spoon feeding with two shared flags. With spoon1 set, touching BowlL takes a scoop,
 * shrinks the bowl and switches to spoon2. With spoon2 set, holding Sip against Char plays audio
 * and shrinks Layer to zero over 3 s, pausing if contact ends. When that shrink completes, bowlAL
 * switches back to spoon1, and once spoonLast is set it disables the spoon and slides it away
 * before calling Feading.btnsM.
 */
using UnityEngine;

public class SuapFeeding : MonoBehaviour {

	public float counter;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter (Collider other) {
		
		
		if (this.gameObject.name == "Sip" && other.gameObject.name == "BowlL" && GameManager.Instance.spoon1){
				
				if (GameObject.Find ("Char").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("Char").GetComponent<AudioSource> ().Stop ();		
				}
		
				Debug.Log(counter);
				// Each scoop lowers counter by 0.2 and BowlL scales to 1 + counter: from a counter
				// of 0 the bowl goes to 0.8, then 0.6, and reaches 0 after five scoops.
				counter-= 0.2f;
				// Layer is reset to full scale so the next feeding tween starts from 1.
				GameObject.Find("Layer").transform.localScale=new Vector3(1,1,1);
				
				iTween.ScaleTo(GameObject.Find("BowlL"),iTween.Hash ("x",(1+counter),"y",(1+counter),"time",0.2f,"easetype",iTween.EaseType.linear));
				GameManager.Instance.spoon1=false;
				GameManager.Instance.spoon2 = true;
			
				
		}

	}
	void OnTriggerStay (Collider other) {
		
		if (this.gameObject.name == "Sip" && other.gameObject.name == "Char" && GameManager.Instance.spoon2){
				
			if (!GameObject.Find ("Char").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("Char").GetComponent<AudioSource> ().Play ();		
			}
			
			GameObject.Find ("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bg"));	
			iTween.ScaleTo(GameObject.Find("Layer"), iTween.Hash ("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","bowlAL","oncompletetarget",gameObject));
				
				// Resume continues the Layer tween if OnTriggerExit had paused it.
				iTween.Resume(GameObject.Find("Layer"));
				
					
		}
		

	}
	
	
	void bowlAL (){
		if (GameObject.Find ("Char").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("Char").GetComponent<AudioSource> ().Stop ();		
		}
		
		GameManager.Instance.spoon2 = false;
		GameManager.Instance.spoon1 = true;
		GameObject.Find ("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg2"));
			
		if (GameManager.Instance.spoonLast) {
			
			// Removing Char's collider and the spoon's Drag component and collider stops further
			// triggers and dragging before the spoon is tweened off to x 6.52.
			Destroy(GameObject.Find ("Char").GetComponent<BoxCollider>());
			
			
			Destroy(GameObject.Find("Spoon").GetComponent<Drag>());
			
			Destroy(GameObject.Find("Spoon").GetComponent<BoxCollider>());
			
		
			if (GameObject.Find ("Char").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("Char").GetComponent<AudioSource> ().Stop ();		
			}
			
			
				
				iTween.MoveTo(GameObject.Find("Spoon"),iTween.Hash ("x",6.515758f,"y",-1.267521f,"time",0.5f,"delay",0.5f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","btnsM","oncompletetarget",gameObject));
				
			
		}
		
	}
	
	void btnsM(){
		
		GameObject.Find ("Feeding").GetComponent<Feading>().btnsM();
	}
	void OnTriggerExit (Collider other) {
		
		if (this.gameObject.name == "Sip" && other.gameObject.name == "Char" && GameManager.Instance.spoon2){

				if (GameObject.Find ("Char").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("Char").GetComponent<AudioSource> ().Stop ();		
				}
				GameObject.Find ("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg2"));
				iTween.Pause(GameObject.Find("Layer"));
			
		}

	}
	// Update is called once per frame
	void Update () {
	
	}
}
