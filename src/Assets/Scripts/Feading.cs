/*
 * Sets up a feeding scene. On start it picks the bowl and layer sprites from
 * GameManager.Instance.Suap, hides the layer, clears the spoon flags, and slides the spoon in.
 * When that tween ends, spoonD sets spoon1 and makes the spoon draggable. Update waits for the
 * bowl to shrink to zero, then removes its collider and sets spoonLast once. btnsM brings in the
 * end buttons, and home, replay and rate load scene 0 or 1 or call the rating hook.
 */
using UnityEngine;

public class Feading : MonoBehaviour {

	public bool FirstT;

	// Use this for initialization
	void Start () {

		// Each Suap value from 1 to 5 picks a bowl and layer sprite pair; 2 and 4 give the same
		// pair, and any other value leaves the sprites as they are.
		if(GameManager.Instance.Suap== 1){

			GameObject.Find ("BowlL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("BowlL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("L4"));
			GameObject.Find ("Layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("LL2"));

		}
		if(GameManager.Instance.Suap== 2){

			GameObject.Find ("BowlL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("BowlL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("L1"));
			GameObject.Find ("Layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("LL3"));

		}
		if(GameManager.Instance.Suap== 3){
			
			GameObject.Find ("BowlL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("BowlL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("L3"));
			GameObject.Find ("Layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("LL1"));
		}
		if(GameManager.Instance.Suap== 4){
			
			GameObject.Find ("BowlL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("BowlL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("L1"));
			GameObject.Find ("Layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("LL3"));
		}
		if(GameManager.Instance.Suap== 5){
			
			GameObject.Find ("BowlL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("BowlL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("L2"));
			GameObject.Find ("Layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("LL4"));

		}

		// Arms the one-time check in Update.
		FirstT = true;

		GameManager.Instance.spoon1 = false;
		GameManager.Instance.spoon2 = false;
		GameManager.Instance.spoonLast = false;
		// The layer stays invisible until something raises its scale from zero.
		GameObject.Find ("Layer").transform.localScale = new Vector3 (0f,0f,0f);

		// spoonD runs on this object only when the tween ends, about 1.5 s in (0.5 s delay plus 1
		// s move), so the spoon can't be dragged before then.
		iTween.MoveTo (GameObject.Find("Spoon"),iTween.Hash("x",3.49151f,"y",-2.272624f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","spoonD","oncompletetarget",gameObject));

		TsAdsManager.ShowUnityAd();
	}
	
	void spoonD(){
		GameManager.Instance.spoon1 = true;
		GameObject.Find ("Spoon").AddComponent<Drag>();
	}
	
	public void btnsM(){
		GameObject.Find ("Task").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Task").GetComponent<AudioSource>().Play(); 

		// Delays of 0, 0.1 and 0.2 s make the three buttons arrive one after another in a column
		// at the same x.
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
	// Update is called once per frame
	void Update () {
		if(GameObject.Find ("BowlL").transform.localScale.x<=0){
			
			// Both x and y must reach zero. FirstT stops the collider removal and spoonLast from
			// repeating every frame while the bowl stays at zero scale.
			if(GameObject.Find ("BowlL").transform.localScale.y<=0 && FirstT){
				Destroy (GameObject.Find("BowlL").GetComponent<BoxCollider>());
				GameManager.Instance.spoonLast = true;
				FirstT = false;
			}
		}
	}
}
