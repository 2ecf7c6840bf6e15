/*
 * Sets up and runs the stove step: Start restyles the colour and wave sprites from
 * GameManager.Instance.Suap, hides the intro text, waves and button, then starts an iTween chain.
 * The text pops in, textB shrinks it, and btnOnAl enables Btn with a ReadyEffect on Btn1. btnOn
 * rotates Btn, then fire1st plays the Stove2 animation and spoonD makes Spoon draggable. Every
 * object is looked up by name on each use with GameObject.Find, which only finds active objects,
 * so the scene must keep those names and keep those objects active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stove : MonoBehaviour {
	
	// Use this for initialization
	void Start () {




		// Suap picks the sprite set: 1 gives Cl4 with Layer1, 2 and 4 give Cl1 with Layer2, 3
		// gives Cl3 with Layer3, and 5 gives Cl2 with Layer4. Any other value matches no branch,
		// and the sprites keep whatever the scene assigned. Each Find must succeed, or the chained
		// GetComponent throws.
		if (GameManager.Instance.Suap == 1) {

			GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl4"));
			GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl4"));

			GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer1"));
			GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer1"));
			GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer1"));

		}


		if (GameManager.Instance.Suap == 2) {
			
			GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl1"));
			GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl1"));
			GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			
		}

		if (GameManager.Instance.Suap == 3) {
			
			GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl3"));
			GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl3"));
			GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer3"));
			GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer3"));
			GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer3"));
			
		}

		if (GameManager.Instance.Suap == 4) {
			
			GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl1"));
			GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl1"));
			GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer2"));
			
		}
		if (GameManager.Instance.Suap == 5) {
			
			GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl2"));
			GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Cl2"));
			GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer4"));
			GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer4"));
			GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Layer4"));
			
		}
		// The button stays disabled until the intro text has grown and shrunk again, so it cannot
		// be pressed during the intro.
		GameObject.Find ("Btn").GetComponent<tk2dButton> ().enabled = false;
		
	
		
		// Zero scale and zero alpha hide these objects, and the sprite names chosen above still
		// apply once something scales and fades them back in.
		GameObject.Find ("Text").transform.localScale = new Vector3 (0, 0, 0);
		
		GameObject.Find ("Wave1").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("Wave2").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("Wave3").transform.localScale = new Vector3 (0, 0, 0);
		
		GameObject.Find ("CWave1").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("CWave2").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("CWave3").transform.localScale = new Vector3 (0, 0, 0);
		
		
		GameObject.Find ("ClrW").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("ClrW2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		GameObject.Find ("CWave1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("CWave2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("CWave3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		// Text grows over 0.5 s after a 0.5 s delay. iTween then calls textB on this object, which
		// waits 1 s and shrinks the text, so btnOnAl runs about 2.5 s after Start.
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "textB", "oncompletetarget", this.gameObject));
	}
	
	private void textB(){
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "btnOnAl", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Ends the intro chain: it adds a ReadyEffect to Btn1 and re-enables Btn.
	/// </summary>
	private void btnOnAl(){
		
		GameObject.Find ("Btn1").AddComponent<ReadyEffect> ();
		
		GameObject.Find ("Btn").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	
	
	/// <summary>
	/// Starts the cooking step. It disables Btn so it cannot retrigger, removes the ReadyEffect
	/// added by btnOnAl, and hides Btn1 by alpha and scale. It then rotates Btn to 264.97 degrees
	/// on z over 1 s and calls fire1st when done.
	/// </summary>
	void btnOn(){
		
		GameObject.Find ("Btn").GetComponent<tk2dButton> ().enabled = false;
		
		Destroy (GameObject.Find ("Btn1").GetComponent<ReadyEffect> ());
		
		GameObject.Find ("Btn1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Btn1").transform.localScale = new Vector3 (0, 0, 0);
		
		
		iTween.RotateTo (GameObject.Find ("Btn"), iTween.Hash ("z", 264.97f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "fire1st", "oncompletetarget", this.gameObject));
		
		
	}
	
	/// <summary>
	/// Plays the Stove2 animation and immediately hands control to spoonD, without waiting for the
	/// animation to finish.
	/// </summary>
	void fire1st(){
		
		GameObject.Find ("Stove2").GetComponent<tk2dSpriteAnimator> ().Play ();
		
		spoonD ();
		
	}
	
	/// <summary>
	/// Moves Bar to a fixed local position and adds a Drag component to Spoon; each call adds
	/// another Drag.
	/// </summary>
	void spoonD(){


		GameObject.Find ("Bar").transform.localPosition = new Vector3 (-2.07305f, -0.1023463f, 0f);
		
		GameObject.Find ("Spoon").AddComponent<Drag> ();
	}
	
	
	/// <summary>
	/// Slides NextBtn to a fixed world position with an elastic ease over 0.5 s.
	/// </summary>
	public void nxtBtn(){
		
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.607114f, "y", -1.923573f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	private void nextScene(){
		// Loads the scene at build index 5.
		Application.LoadLevel(5);
	}
	
	void Update () {
		
	}
}
