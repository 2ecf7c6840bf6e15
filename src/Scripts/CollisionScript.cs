/*
 * Reacts to 2D trigger and collision contacts, choosing what to do from this object's name or tag
 * and finding other scene objects by name. When "Char" touches "Over" or "Rod", buttons Btn1 and
 * Btn2 are disabled. When it touches an "f"-tagged object, that object flies up and fades.
 * Anything entering "Water" gets ripples, a particle splash and a tween to a random spot. While
 * Char stands on a background piece, both jump flags are restored. Fades run as coroutines, and a
 * delayed Invoke stops the ripples.
 */
using UnityEngine;
using System.Collections;

public class CollisionScript : MonoBehaviour {


	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
	
		if (gameObject.name == "Over" && other.gameObject.name == "Char")
		{
			GameManager.Instance.t1 = false;
			GameObject.Find("Btn1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Btn2").GetComponent<tk2dButton>().enabled=false;

			Debug.Log ("111");
			GameObject.Find("D").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("Box"), iTween.Hash("x", 0f,"y", 0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
		}
			if (gameObject.tag == "f" && other.gameObject.name== "Char") {

				// Removing the collider first keeps this fruit from triggering again while it
				// flies off. Parenting it to the camera keeps it moving with the view.
				Destroy (gameObject.GetComponent<CircleCollider2D>());
			gameObject.transform.parent = GameObject.Find ("tk2dCamera").transform;
			iTween.MoveTo (gameObject, iTween.Hash ("y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear));
			StartCoroutine (fruits (gameObject.name));
		}
		// There is no check on the other object's name here, so anything entering the water
		// splashes.
		if (gameObject.name == "Water") {
			
			iTween.ScaleTo (GameObject.Find ("Wave1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
			iTween.ScaleTo (GameObject.Find ("Wave2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.ScaleTo (GameObject.Find ("Wave3"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0.2f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			print ("Other" + other);
			// Removing the Rigidbody2D stops physics, so the tween alone moves the object to a
			// random point inside the given box.
			Destroy (other.gameObject.GetComponent<Rigidbody2D>());
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", Random.Range (-0.672908f, 0.3289509f), "y", Random.Range (-2.224779f, -1.765163f), "time", 2f, "easetype", iTween.EaseType.linear));
			// Alpha is reset to 1 because waterSP faded it to 0 after the previous splash.
			GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("PS").GetComponent<ParticleSystem> ().Play ();

			StartCoroutine (waterSP ());
			Invoke ("wavesS", 2f);
		}

		if (gameObject.name == "Rod" && other.gameObject.name == "Char") {

				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("MiniGame1").GetComponent<MiniGame1> ().nxtBtn ();
			
		}
	}

	IEnumerator fruits(string na)
	{
		yield return new WaitForSeconds (0f);
		Debug.Log (na);
		// Each step lowers alpha by 0.05, so from 1 the fade takes about 20 steps. A 0.001 s wait
		// lasts at least one frame, so the fade spans roughly 20 frames. The sprite is looked up
		// by name at every step.
		while (GameObject.Find (na).GetComponent<tk2dSprite> ().color.a > 0f) {
			GameObject.Find (na).GetComponent<tk2dSprite> ().color =new Color(1f,1f,1f,GameObject.Find (na).GetComponent<tk2dSprite> ().color.a - 0.05f);
			yield return new WaitForSeconds (0.001f);
		}
	}

	IEnumerator waterSP()
	{
		yield return new WaitForSeconds (0.2f);
		while (GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor.a > 0f) {
			GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor =new Color(1f,1f,1f,GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor.a - 0.05f);
			yield return new WaitForSeconds (0.001f);
		}
	}

	void wavesS()
	{
		iTween.Stop (GameObject.Find ("Wave1"));
		iTween.Stop (GameObject.Find ("Wave2"));
		iTween.Stop (GameObject.Find ("Wave3"));
		GameObject.Find ("Wave1").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("Wave2").transform.localScale = new Vector3 (0f, 0f, 0f);
		GameObject.Find ("Wave3").transform.localScale = new Vector3 (0f, 0f, 0f);
	}

	void OnCollisionStay2D(Collision2D coll) {
		// While Char rests on any of Bg1 to Bg6, both jump flags are set back to true on every
		// physics step of the contact.
		if (gameObject.name == "Bg1" || gameObject.name == "Bg2" || gameObject.name == "Bg3" || gameObject.name == "Bg4" || gameObject.name == "Bg5" || gameObject.name == "Bg6") {
			
			if (coll.gameObject.name == "Char") {
				GameManager.Instance.singleJ = true;
				GameManager.Instance.doubleJ = true;
			}
		
		}
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
