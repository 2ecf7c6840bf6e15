/*
 * Runs an 8 s catching round. Char walks in and the intro text pops in and out. Then the RB and LB
 * controls slide in, two spawners start dropping t and t2 clones, and the countdown begins. right,
 * left and up steer Char with iTween moves and pauses. When the countdown drops below 1, Update
 * ends the round once and brings in NextBtn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MiniGame3 : MonoBehaviour {
	
	private GameObject temp;
	
	public GameObject t;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	
	public int co;
	

	private tk2dTextMesh time;
	
	public bool timer1S;
	
	/// <summary>
	/// Seconds left on the countdown, starting at 8.
	/// </summary>
	public float numu = 8.0f;
	
	/// <summary>
	/// Enables the countdown in Update, while timer1S separately guards the one-time end sequence.
	/// </summary>
	private bool t1;

	// Use this for initialization
	void Start () {
		
		time = GameObject.Find ("Time").GetComponent<tk2dTextMesh> ();
		
		co = 0;
		GameObject.Find ("Text").transform.localScale = new Vector3 (0, 0, 0);
		// Char walks to x 0.72 during the 0.5 s intro delay.
		iTween.MoveTo (GameObject.Find ("Char"), iTween.Hash ("x", 0.72f, "y", -0.5f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "textB", "oncompletetarget", this.gameObject));

	}

	private void textB(){
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "controlBtnsM", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Runs after the intro text shrinks: it slides RB and LB in, then starts two spawners and the
	/// countdown.
	/// </summary>
	private void controlBtnsM(){
		iTween.MoveTo (GameObject.Find ("RB"), iTween.Hash ("x", 3.742127f, "y", -2.160691f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo (GameObject.Find ("LB"), iTween.Hash ("x", -3.48f, "y", -2.160691f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
		
		
		StartCoroutine (fruitsG ());
		StartCoroutine (fruits2G ());


		t1 = true;
		timer1S = true;
		
	}
	
	
	/// <summary>
	/// right and left retarget Char with a new MoveTo at speed 10. Resume restarts any tween that
	/// up paused on Char.
	/// </summary>
	private void right(){
		iTween.MoveTo (GameObject.Find ("Char"), iTween.Hash ("x", 3.89f, "y", -0.5f, "speed", 10f, "easetype", iTween.EaseType.linear));
		iTween.Resume (GameObject.Find ("Char"));
	}
	
	private void left(){
		iTween.MoveTo (GameObject.Find ("Char"), iTween.Hash ("x", -2.02f, "y", -0.5f, "speed", 10f, "easetype", iTween.EaseType.linear));
		iTween.Resume (GameObject.Find ("Char"));
	}
	
	/// <summary>
	/// Freezes Char in place by pausing its tweens instead of stopping them.
	/// </summary>
	private void up(){
		iTween.Pause (GameObject.Find ("Char"));
	}
	
	/// <summary>
	/// Spawns t every 1 s at y 4.1 and a random x between -2.48 and 2.93, restarting itself after
	/// each cycle. fruits2G does the same for t2 every 2.3 s.
	/// </summary>
	IEnumerator fruitsG()
	{
		
		yield return new WaitForSeconds (0.5f);
		
		temp = Instantiate (t, new Vector3 (Random.Range (-2.48f, 2.93f), 4.1f,0f), Quaternion.identity) as GameObject;
		
		yield return new WaitForSeconds (0.5f);
		StartCoroutine (fruitsG());
		
	}
	IEnumerator fruits2G()
	{
		
		yield return new WaitForSeconds (1f);
		
		temp = Instantiate (t2, new Vector3 (Random.Range (-2.48f, 2.93f), 4.1f,0f), Quaternion.identity) as GameObject;
		
		yield return new WaitForSeconds (1.3f);
		StartCoroutine (fruits2G());
		
	}

	/// <summary>
	/// Same spawn-and-restart pattern for t3 on a 1.5 s cycle, and fruits4G for t4 on a 1.9 s
	/// cycle.
	/// </summary>
	IEnumerator fruits3G()
	{
		
		yield return new WaitForSeconds (0.5f);
		
		temp = Instantiate (t3, new Vector3 (Random.Range (-2.48f, 2.93f), 4.1f,0f), Quaternion.identity) as GameObject;
		
		yield return new WaitForSeconds (1f);
		StartCoroutine (fruits3G());
		
	}

	IEnumerator fruits4G()
	{
		
		yield return new WaitForSeconds (1.4f);
		
		temp = Instantiate (t4, new Vector3 (Random.Range (-2.48f, 2.93f), 4.1f,0f), Quaternion.identity) as GameObject;
		
		yield return new WaitForSeconds (0.5f);
		StartCoroutine (fruits4G());
		
	}

	private void next(){
		// Loads build index 8.
		Application.LoadLevel(8);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (t1) {
			// Example: after 7.5 s numu is 0.5, shown as 00:00. The end check below fires once
			// numu drops under 1, which is also when the display first reads 00:00.
			numu -= Time.deltaTime;
			
			float minutes = Mathf.FloorToInt(numu / 60);
			
			float seconds = Mathf.FloorToInt(numu % 60);
			
			
			time.text = string.Format("{0:00}:{1:00}",minutes, seconds);
			
		}
		
		// End sequence, run once because timer1S is cleared. It disables and lowers both buttons,
		// flies Char off the top to y 5.3, stops the spawner chains and brings NextBtn in after 1
		// s.
		if (numu < 1 && timer1S) {
			Debug.Log ("Time Over");
			
			GameObject.Find ("RB").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("LB").GetComponent<tk2dButton> ().enabled = false;
			
			iTween.MoveTo (GameObject.Find ("RB"), iTween.Hash ("x", 3.742127f, "y", -4.140000f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("LB"), iTween.Hash ("x", -3.48f, "y", -4.140000f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("Char"), iTween.Hash ("x", 0.72f, "y", 5.300000f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
			
			
			StopAllCoroutines ();
			
			
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.647786f, "y", -0.26f, "time", 1f,"delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
			
			t1 = false;
			
			timer1S = false;
			
			
		}
		
	}
}
