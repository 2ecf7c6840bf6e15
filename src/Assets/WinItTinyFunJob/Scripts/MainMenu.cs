/*
 * Starts the menu scene and keeps the background music playing. While GameManager's b_IsFirstTime
 * is still false, it sets the flag and plays the logo intro, which calls StartMenuObjects when
 * done. Otherwise it snaps MainMenu to the origin and calls that method at once. There, the hand
 * swings and the title slides in, and the title's completion brings in the Play and Rate buttons.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
           GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
		if(!GameManager.Instance.b_IsFirstTime)
		{	
			GameManager.Instance.b_IsFirstTime=true;
			GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
		}
		else
		{
			GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
			StartMenuObjects();
		}
		Screen.fullScreen = false;
	
	}
	
	void btnsM(){
		iTween.MoveTo(GameObject.Find("PlayB"),iTween.Hash("x",2.926421f,"y",-0.9638803f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("RateB"),iTween.Hash("x",2.960274f,"y",-2.48724f,"time",1f,"delay",0.2f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	void play(){
		// Play is ignored while GameManager's exit dialog flag is set; otherwise scene index 1
		// loads.
		if(!GameManager.Instance.b_ExitDialogEnable)
			Application.LoadLevel(1);
	}
	
	void rate(){
		TsAdsManager.RateUs();
		print("Rate");
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	public void StartMenuObjects() {
		
		GameObject.Find("Hand").transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo(GameObject.Find("Hand"),iTween.Hash("z",-5,"loopType",iTween.LoopType.pingPong,"speed",45,"easeType",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("x",0.3972972f,"y",0.7046412f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","btnsM","oncompletetarget",gameObject));
	
	}
}
