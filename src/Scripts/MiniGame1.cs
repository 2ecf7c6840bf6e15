/*
 * Runs a timed jumping mini game: an intro text pops in and out, then Btn1 and Btn2 slide in and
 * the clock starts. jumping and jumpingD read jump requests from GameManager flags, launch Char
 * with a fixed velocity, pan the camera and briefly triple the time scale. Update advances the
 * clock while GameManager.Instance.t1 is set and halts camera tweens past a fixed x.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniGame1 : MonoBehaviour {
	
	public float speed;
	public float jump;

	
	private float moveVelocity;

	private tk2dTextMesh time;

	public bool timer1S;

	/// <summary>
	/// Elapsed-time counter shown as mm:ss. It starts at 30, only grows, and grows only while
	/// GameManager.Instance.t1 is true.
	/// </summary>
	public float numu = 30.0f;

	// Use this for initialization
	void Start () {

		time = GameObject.Find ("Time").GetComponent<tk2dTextMesh> ();

		// Clears the jump flags so a value left over from an earlier scene cannot fire a jump.
		GameManager.Instance.singleJ = false;
		GameManager.Instance.doubleJ = false;
		
		
		GameObject.Find ("Text").transform.localScale = new Vector3 (0, 0, 0);
		
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "textB", "oncompletetarget", this.gameObject));
	}
	
	private void textB(){
		iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "btnsM", "oncompletetarget", this.gameObject));
	}
	
	private void btnsM(){
		iTween.MoveTo (GameObject.Find ("Btn1"), iTween.Hash ("x", -3.15f, "y", -2.701354f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo (GameObject.Find ("Btn2"), iTween.Hash ("x", 3.58f, "y", -2.701354f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "startT", "oncompletetarget", this.gameObject));
		
		
	}
	
	/// <summary>
	/// Final step of the intro chain; setting GameManager.Instance.t1 starts the clock in Update.
	/// </summary>
	private void startT(){
		
		GameManager.Instance.t1 = true;
		timer1S = true;
		
	}

	/// <summary>
	/// Acts only when GameManager.Instance.singleJ is set, then clears it, so one request gives one
	/// jump. Velocity is set in two steps that end as (2, 2). The camera pans 0.78 right at speed
	/// 1.5, taking about 0.52 s, while time runs three times as fast.
	/// </summary>
	private void jumping(){
		Debug.Log (GameManager.Instance.singleJ);
		if(GameManager.Instance.singleJ){
			
			Time.timeScale = 3.0f;
			
			speed = 2;
			jump = 2;
			
			GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity = new Vector2 (GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity.x, jump);
			
			moveVelocity = speed;
			
			GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity = new Vector2 (moveVelocity, GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity.y);
			
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", GameObject.Find("tk2dCamera").transform.position.x+0.78f, "y", 0f,"speed", 1.5f, "easetype", iTween.EaseType.linear));
			
			GameManager.Instance.singleJ = false;
			
		}
		
		
		// Invoke counts scaled time, so at timeScale 3 the speed resets after about a third of a
		// real second. The reset is scheduled even when no jump happened.
		Invoke ("Normal_time",1);
		
	}
	
	/// <summary>
	/// Works like jumping with stronger values, driven by doubleJ: velocity (2.7, 3) and a 1.56
	/// camera pan.
	/// </summary>
	private void jumpingD(){
		
		Debug.Log (GameManager.Instance.doubleJ);
		if(GameManager.Instance.doubleJ){
			Time.timeScale = 3.0f;
			
			speed = 2.7f;
			jump = 3;
			
			GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity = new Vector2 (GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity.x, jump);
			
			moveVelocity = speed;
			
			GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity = new Vector2 (moveVelocity, GameObject.Find ("Char").GetComponent<Rigidbody2D> ().velocity.y);
			
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", GameObject.Find("tk2dCamera").transform.position.x+1.56f, "y", 0f,"speed", 1.5f, "easetype", iTween.EaseType.linear));

			GameManager.Instance.doubleJ = false;
			
		}
		
		Invoke ("Normal_time",1);
		
		
	}
	
	private void Normal_time(){
		Time.timeScale = 1.0f;
	}

	private void replay(){
		Application.LoadLevel(2);
	}

	private void next(){
		Application.LoadLevel(3);
	}
	
	public void nxtBtn(){
		// Clearing t1 freezes the clock before NextBtn slides in.
		GameManager.Instance.t1 = false;
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 51.01f, "y", 0.58f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	private void nextScene(){
		Application.LoadLevel(3);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (GameManager.Instance.t1) {
			// Example: numu 75.4 gives minutes 1 and seconds 15, shown as 01:15.
			numu += Time.deltaTime;
			
			float minutes = Mathf.FloorToInt(numu / 60);
			
			float seconds = Mathf.FloorToInt(numu % 60);
			
			
			time.text = string.Format("{0:00}:{1:00}",minutes, seconds);
			
		}
		

		// Stops any camera tween once x reaches 46.84, so jump pans cannot carry the view past
		// that point.
		if (GameObject.Find("tk2dCamera").transform.position.x >= 46.84f) {
			iTween.Stop(GameObject.Find("tk2dCamera"));
		}
	
	}
}
