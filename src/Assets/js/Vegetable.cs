/*
 * Drives a two-stage picking scene. Five Btn buttons spawn a batch of sprites cloned from P, then
 * five BtnM buttons spawn a batch cloned from M, and a final button loads another scene. Each pick
 * clones its template at random spots in a small box with a draggy Rigidbody2D, locks the pressed
 * button, unlocks the other four, and destroys earlier clones carrying any other tag of the same
 * stage. The stages are chained by iTween callbacks: next_itms slides the Btn row away, its last
 * tween calls OtherBtnsM, and OtherBtnsM's last tween calls allBtns to unlock the BtnM row. The
 * count field grows with every clone, so clone names stay distinct across both stages.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class Vegetable : MonoBehaviour {
	/// <summary>
	/// Template cloned by items and playAnimation; items switches its sprite before each batch so
	/// the clones copy that sprite.
	/// </summary>
	public GameObject P;
	/// <summary>
	/// Template cloned by itemsO; it must carry a CircleCollider2D, because itemsO sets the radius
	/// on every clone.
	/// </summary>
	public GameObject M;
	/// <summary>
	/// Holds the most recently spawned clone; each loop iteration overwrites it.
	/// </summary>
	GameObject temp;
	/// <summary>
	/// Running clone counter shared by items, itemsO and playAnimation for names like "V6" or
	/// "m12". It is never reset, so a first batch of five gives V1..V5 and the next gives V6..V10.
	/// The loops in Start, next_itms and allBtns declare their own local count, which shadows this
	/// field and leaves it untouched.
	/// </summary>
	public int count;

	// Use this for initialization
	void Start () {
		// Clears the recorded vegetable choice; items writes 1..5 here.
		GameManager.Instance.Suap = 0;
		// The BtnM row stays locked until allBtns runs after its entrance tween.
		for (int count = 1; count <= 5; count++) {
			GameObject.Find ("BtnM" + count).GetComponent<tk2dButton> ().enabled = false; 
		}	
		// Zero scale hides the three wave objects; wavsO does the same later.
		GameObject.Find ("Wave1").transform.localScale = new Vector3 ( 0, 0,0);
		GameObject.Find ("Wave2").transform.localScale = new Vector3 ( 0, 0,0);
		GameObject.Find ("Wave3").transform.localScale = new Vector3 ( 0, 0,0);
		// Btn1..Btn5 slide into slots along y 1.62, each starting 0.1 s after the previous one
		// (0.5 s to 0.9 s), so the last settles at about 1.4 s. OtherBtnsM reuses these slots for
		// the BtnM row.
		iTween.MoveTo(GameObject.Find ("Btn1"),iTween.Hash("x",-3.117039f,"y",1.62f,"time",0.5f,"delay", 0.5f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("Btn2"),iTween.Hash("x",-1.7f,"y",1.62f,"time",0.5f,"delay", 0.6f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("Btn3"),iTween.Hash("x",-0.26f,"y",1.62f,"time",0.5f,"delay", 0.7f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("Btn4"),iTween.Hash("x",1.09f,"y",1.62f,"time",0.5f,"delay", 0.8f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("Btn5"),iTween.Hash("x",2.54f,"y",1.62f,"time",0.5f,"delay", 0.9f,"easetype", iTween.EaseType.easeOutElastic));

	}
	// Update is called once per frame
	void Update () {
	}

	//This method will destroy items based on the tags
	void destroy_prev_vegetables(string[] tags) {
		// Destroys every object carrying any of the given tags. A tag with no matching objects
		// gives an empty array and destroys nothing.
		for (int tags_i=0; tags_i < tags.Length; tags_i++)
		{
			string tag = tags[tags_i];
			GameObject[] items_arr = GameObject.FindGameObjectsWithTag(tag);
			for (int k=0; k < items_arr.Length; k++)
			{
				Destroy(items_arr[k]);
			}
		}

	}

	// This is for Vegetables Items Enabling
	void items(int num){
			// Stores the choice even when num is outside 1..5. In that case no branch runs and
			// nothing spawns or gets destroyed, but the particle stop and NextBtn tween at the end
			// still happen.
			GameManager.Instance.Suap = num;
		// Each branch switches P's sprite, spawns five tagged clones, locks only the pressed
		// button, and clears clones of the other four choices. Choices 2 and 4 both select the
		// sprite named Second and differ only in tag and locked button.
		if(num == 1) {
			P.GetComponent<tk2dSprite> ().SetSprite (P.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("First")); 
			for (int i=1; i<=5; i++) {	
				// Position is drawn from x in [-0.337, 0.056] and y in [0.456, 0.898]; the next
				// line picks x and y scale independently from [0.5, 0.8].
				temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;
				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				count++;
				temp.name="V"+ count;
				// Cleanup matches on this tag. Clones of the current choice are not in the destroy
				// list below, so they stay.
				temp.tag = "WN";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				// Button states are written inside the loop, so they are set five times with the
				// same result.
				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn5").GetComponent<tk2dButton> ().enabled = true;
			}

			// Cleanup runs after spawning. Because the new clones carry WN, which is not in this
			// list, only clones of the other four choices are removed. Switching from choice 2 to
			// choice 1 thus leaves five WN clones and no TM clones.
			string[] tags1 = new string[] {"TM","PM","CM","PTM"};
			destroy_prev_vegetables (tags1);
		}
		if(num == 2) {

			P.GetComponent<tk2dSprite> ().SetSprite (P.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Second")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				count++;
				temp.name="V"+ count;
				temp.tag = "TM";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"WN","PM","CM","PTM"};
			destroy_prev_vegetables (tags1);
		}
		if(num == 3) {

			P.GetComponent<tk2dSprite> ().SetSprite (P.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Third")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				count++;
				temp.name="V"+ count;
				temp.tag = "PM";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"WN","TM","CM","PTM"};
			destroy_prev_vegetables (tags1);
		}
		if(num == 4) {

			P.GetComponent<tk2dSprite> ().SetSprite (P.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Second")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				count++;
				temp.name="V"+ count;
				temp.tag = "CM";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"WN","TM","PM","PTM"};
			destroy_prev_vegetables (tags1);
		}
		if(num == 5) {

			P.GetComponent<tk2dSprite> ().SetSprite (P.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Fourth")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				count++;
				temp.name="V"+ count;
				temp.tag = "PTM";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("Btn1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn5").GetComponent<tk2dButton> ().enabled = false;
			}
			string[] tags1 = new string[] {"WN","TM","PM","CM"};
			destroy_prev_vegetables (tags1);
		}

		// After any pick, the PS particle system is stopped and its start colour reset to opaque
		// white.
		GameObject.Find ("PS").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 1f);	
		// Brings NextBtn into view at x 3.607; next_itms later snaps it back to x 5.6.
		iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.607114f, "y", -1.923573f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}

	// This is for mixing animation
	IEnumerator playAnimation() {
		// Waits half a second, then spawns five more P clones at random spots. Unlike items, it
		// leaves their scale and tag as copied from P and sets only name, body and drag.
		Debug.Log ("1");
		yield return new WaitForSeconds (0.5f);
		for (int i=1; i<=5; i++) {	
			temp = Instantiate (P, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;
			count++;
			temp.name="V"+ count;
			temp.AddComponent <Rigidbody2D> ();
			temp.GetComponent<Rigidbody2D>().drag = 1;
		}
	}

	//This is for wav sound close
	void wavsO(){
		// Collapses the three wave objects to zero scale, the same state Start sets.
		GameObject.Find ("Wave1").transform.localScale = new Vector3 ( 0, 0,0);
		GameObject.Find ("Wave2").transform.localScale = new Vector3 ( 0, 0,0);
		GameObject.Find ("Wave3").transform.localScale = new Vector3 ( 0, 0,0);
	}

	// This is for Next Button and Itmes Enabling back
	void next_itms(){
		// Locks every Btn button, then NextBtn, so no pick can fire while the row animates away.
		for (int count = 1; count <= 5; count++) {
			GameObject.Find ("Btn" + count).GetComponent<tk2dButton> ().enabled = false; 
		}
		GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().enabled = false;
		// Snaps NextBtn to x 5.6 with no tween; items and itemsO tween it back to x 3.607.
		GameObject.Find ("NextBtn").transform.localPosition = new Vector3 (5.6f, -1.923573f, 0f);
		// The row rises to y 4.26 in reverse order, Btn5 first at 0.1 s and Btn1 last at 0.5 s,
		// with x slots mirrored so Btn5 takes the leftmost slot. Only Btn1's tween carries the
		// oncomplete, so OtherBtnsM fires once the whole row is done, at about 1.0 s.
		iTween.MoveTo (GameObject.Find ("Btn5"), iTween.Hash ("x", -3.117039f, "y", 4.26f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeInElastic));
		iTween.MoveTo (GameObject.Find ("Btn4"), iTween.Hash ("x", -1.7f, "y", 4.26f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeInElastic));
		iTween.MoveTo (GameObject.Find ("Btn3"), iTween.Hash ("x", -0.26f, "y", 4.26f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeInElastic));
		iTween.MoveTo (GameObject.Find ("Btn2"), iTween.Hash ("x", 1.09f, "y", 4.26f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeInElastic));
		// iTween calls OtherBtnsM by name on this gameObject, so renaming that method breaks the
		// chain.
		iTween.MoveTo (GameObject.Find ("Btn1"), iTween.Hash ("x", 2.54f, "y", 4.26f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "OtherBtnsM", "oncompletetarget", gameObject));

	}
	void OtherBtnsM(){
		// The BtnM row uses the same slots and 0.5 to 0.9 s delays as Btn1..Btn5 in Start. Only
		// BtnM5's tween calls allBtns on completion, again by name.
		iTween.MoveTo(GameObject.Find ("BtnM1"),iTween.Hash("x",-3.117039f,"y",1.62f,"time",0.5f,"delay", 0.5f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("BtnM2"),iTween.Hash("x",-1.7f,"y",1.62f,"time",0.5f,"delay", 0.6f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("BtnM3"),iTween.Hash("x",-0.26f,"y",1.62f,"time",0.5f,"delay", 0.7f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("BtnM4"),iTween.Hash("x",1.09f,"y",1.62f,"time",0.5f,"delay", 0.8f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find ("BtnM5"),iTween.Hash("x",2.54f,"y",1.62f,"time",0.5f,"delay", 0.9f,"easetype", iTween.EaseType.easeOutElastic,"oncomplete", "allBtns", "oncompletetarget", gameObject));
	}
	void allBtns(){
		for (int count = 1; count <= 5; count++) {
			// Unlocks the BtnM row that Start disabled, once its entrance tween has finished.
			GameObject.Find ("BtnM" + count).GetComponent<tk2dButton> ().enabled = true; 
		}

	}	
	/// <summary>
	/// Follows the same pattern as items, but uses M, tags msla1..msla5 and names "m"+count. It
	/// does not write Suap, so the vegetable choice stays recorded. Values outside 1..5 spawn
	/// nothing but still run the shared tail.
	/// </summary>
	void itemsO(int msala){
		if(msala ==1) {

			M.GetComponent<tk2dSprite> ().SetSprite (M.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("P4")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (M, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				// The collider radius is set per clone. If M lacks a CircleCollider2D,
				// GetComponent returns null and this line throws.
				temp.GetComponent<CircleCollider2D> ().radius = .12f;
				count++;
				temp.name="m"+ count;
				temp.tag = "msla1";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("BtnM1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("BtnM2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM5").GetComponent<tk2dButton> ().enabled = true;
			}

			// As in items, only clones of the other four choices are removed; msla1 clones from
			// this batch stay.
			string[] tags1 = new string[] {"msla2","msla3","msla4","msla5"};
			destroy_prev_vegetables (tags1);
		}
		if(msala == 2) {

			M.GetComponent<tk2dSprite> ().SetSprite (M.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Ellipse 2")); 
			// Choice 2 differs from the others: fifteen clones at fixed unit scale, with a
			// collider radius of 0.02663488 instead of 0.12.
			for (int i=1; i<=15; i++) {	
				temp = Instantiate (M, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (1, 1, 1);
				temp.GetComponent<CircleCollider2D> ().radius = .02663488f;
				count++;
				temp.name="m"+ count;
				temp.tag = "msla2";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("BtnM1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("BtnM3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"msla1","msla3","msla4","msla5"};
			destroy_prev_vegetables (tags1);
		}
		if(msala == 3) {

			M.GetComponent<tk2dSprite> ().SetSprite (M.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("P3")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (M, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				temp.GetComponent<CircleCollider2D> ().radius = .12f;
				count++;
				temp.name="m"+ count;
				temp.tag = "msla3";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("BtnM1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM3").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("BtnM4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"msla1","msla2","msla4","msla5"};
			destroy_prev_vegetables (tags1);
		}
		if(msala == 4) {

			M.GetComponent<tk2dSprite> ().SetSprite (M.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("P1")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (M, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				temp.GetComponent<CircleCollider2D> ().radius = .12f;
				count++;
				temp.name="m"+ count;
				temp.tag = "msla4";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("BtnM1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM4").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("BtnM5").GetComponent<tk2dButton> ().enabled = true;
			}
			string[] tags1 = new string[] {"msla1","msla2","msla3","msla5"};
			destroy_prev_vegetables (tags1);
		}
		if(msala == 5) {

			M.GetComponent<tk2dSprite> ().SetSprite (M.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("P2")); 
			for (int i=1; i<=5; i++) {	
				temp = Instantiate (M, new Vector3 (UnityEngine.Random.Range (-0.337f, 0.056f), UnityEngine.Random.Range (0.456f, 0.898f), 0f), Quaternion.identity) as GameObject;

				temp.transform.localScale = new Vector3 (UnityEngine.Random.Range (.5f, .8f), UnityEngine.Random.Range (.5f, .8f), 0);
				temp.GetComponent<CircleCollider2D> ().radius = .12f;
				count++;
				temp.name="m"+ count;
				temp.tag = "msla5";
				temp.AddComponent <Rigidbody2D> ();
				temp.GetComponent<Rigidbody2D>().drag = 1;
				GameObject.Find ("BtnM1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM2").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM3").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM4").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("BtnM5").GetComponent<tk2dButton> ().enabled = false;
			}
			string[] tags1 = new string[] {"msla1","msla2","msla3","msla4"};
			destroy_prev_vegetables (tags1);
		}

		// Shared tail, identical to items: stop PS and reset its start colour to opaque white.
		GameObject.Find ("PS").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("PS").GetComponent<ParticleSystem> ().startColor = new Color (1f, 1f, 1f, 1f);	
		// Re-enables NextBtn, which next_itms disabled, and sets its TouchUp to "NextBtn", the
		// name of the method below.
		GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("NextBtn").GetComponent<tk2dButton> ().TouchUp = "NextBtn";
		iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.607114f, "y", -1.923573f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}
	void NextBtn(){
		// Loads the scene at build index 4 through the legacy Application.LoadLevel call,
		// replacing the current scene.
		Application.LoadLevel (4);
	}
}
