/*
 * Runs a catching round: after the intro text pops in and out, FM starts coroutines that keep
 * spawning the f, f1, f2, L1 and L2 prefabs, named Apple, Graps, Pear, Leaf1 and Leaf2. Update
 * watches D1, and once it climbs high enough, it ends the round and reveals NextBtn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MiniGame2 : MonoBehaviour {
	
	/// <summary>
	/// True while the round runs; Update checks it so the end sequence happens only once.
	/// </summary>
	public bool up;
	
	/// <summary>
	/// Holds only the most recent spawn, because each spawner overwrites it.
	/// </summary>
	private GameObject temp;

	public GameObject f;
	public GameObject f1;
	public GameObject f2;
	
	public GameObject L1;
	public GameObject L2;
	
	// Use this for initialization
	void Start () {

		GameObject.Find ("Text").transform.localScale = new Vector3 (0, 0, 0);
		
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "textB", "oncompletetarget", this.gameObject));
	}
	
	private void textB(){
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "FM", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Starts the round: five independent spawners run in parallel, each on its own random timing.
	/// </summary>
	private void FM(){
		
		up = true;
		
		StartCoroutine (apple());
		StartCoroutine (Graps());
		StartCoroutine (pear());
		
		StartCoroutine (leaf1S());
		
		StartCoroutine (leaf2S());
		
		
	}
	
	/// <summary>
	/// Each spawner waits, clones its prefab at a random x between -3.22 and 3.12 at y 0.92, names
	/// the clone, waits again and starts a fresh copy of itself. For apple, the time between spawns
	/// after the first is 1.4 to 3.6 s.
	/// </summary>
	IEnumerator apple(){				
		
		
		yield return new WaitForSeconds (Random.Range(0.2f,0.8f));
		
		temp = Instantiate(f, new Vector3(Random.Range(-3.22f,3.12f), 0.92f, 0f), Quaternion.identity) as GameObject;
		
		temp.name = "Apple";
		
		yield return new WaitForSeconds (Random.Range(1.2f,2.8f));
		
		StartCoroutine(apple());
		
	}
	
	IEnumerator leaf1S(){				
		
		
		yield return new WaitForSeconds (Random.Range(1.0f,3.0f));
		
		temp = Instantiate(L1, new Vector3(Random.Range(-3.22f,3.12f), 0.92f,0f), Quaternion.identity) as GameObject;
		
		temp.name = "Leaf1";
		
		yield return new WaitForSeconds (Random.Range(1.5f,1.5f));
		
		StartCoroutine(leaf1S());
		
	}
	
	IEnumerator leaf2S(){				
		
		
		yield return new WaitForSeconds (Random.Range(1.5f,3.5f));
		
		temp = Instantiate(L2, new Vector3(Random.Range(-3.22f,3.12f), 0.92f,0f), Quaternion.identity) as GameObject;
		
		temp.name = "Leaf2";
		
		yield return new WaitForSeconds (Random.Range(2.5f,3.5f));
		
		StartCoroutine(leaf2S());
		
	}
	
	IEnumerator Graps(){				
		
		
		yield return new WaitForSeconds (Random.Range(3f,3.8f));
		
		temp = Instantiate(f1, new Vector3(Random.Range(-3.22f,3.12f), 0.92f, 0f), Quaternion.identity) as GameObject;
		
		temp.name = "Graps";
		
		yield return new WaitForSeconds (Random.Range(1.2f,1.8f));
		
		StartCoroutine(Graps());
		
	}
	
	IEnumerator pear(){				
		
		
		yield return new WaitForSeconds (Random.Range(1.8f,2.8f));
		
		temp = Instantiate(f2, new Vector3(Random.Range(-3.22f,3.12f), 0.92f, 0f), Quaternion.identity) as GameObject;
		
		temp.name = "Pear";
		
		yield return new WaitForSeconds (Random.Range(2.8f,3.8f));
		
		StartCoroutine(pear());
		
	}

	// Update is called once per frame
	void Update () {
		
		// The round ends when D1 rises to local y 2.1. Bar and NextBtn slide in, B is destroyed,
		// and Baskit loses its BaskitDrag and BoxCollider. StopAllCoroutines then halts every
		// spawner chain.
		if (GameObject.Find ("D1").transform.localPosition.y >= 2.1f && up) {
			
			
			iTween.MoveTo (GameObject.Find ("Bar"), iTween.Hash ("x", -8.9f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.83f, "y", -0.88f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			
			
			Destroy (GameObject.Find ("B"));
			Destroy (GameObject.Find ("Baskit").GetComponent<BaskitDrag> ());
			Destroy (GameObject.Find ("Baskit").GetComponent<BoxCollider> ());
			StopAllCoroutines ();
			Debug.Log ("AABCDEFG");
			up = false;
			
		}
		
	}
	
	private void nextBtn(){
		// Loads build index 6.
		Application.LoadLevel(6);
	}
	
}
