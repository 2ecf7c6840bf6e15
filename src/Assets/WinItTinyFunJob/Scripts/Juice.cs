/*
 * Runs a juice-making scene as a chain of tweens, coroutines and delayed calls, where each iTween
 * completion calls the next method on this object. The jug slides in, is tipped so milk pours
 * while D moves, and then leaves. Five flavour buttons drop in, and a pick spawns five physics
 * pieces named V1 to V5. The next step hides the buttons and arms On. Pressing On fades the pieces
 * out while FL fades in, and Update watches FL's alpha to end the juicing once and bring back
 * NextBtn. Scene objects are located by name with GameObject.Find.
 */
using UnityEngine;
using System.Collections;

public class Juice : MonoBehaviour {

	public GameObject F;
	private GameObject temps;
	/// <summary>
	/// Set true in Start and cleared after Update's end-of-juicing block runs, so that block fires
	/// once even though FL stays opaque on later frames.
	/// </summary>
	public bool juicer;
	/// <summary>
	/// Reset to 0 at the start of each Flvr call and incremented per clone, so the pieces are named
	/// V1 to V5, the names onBtn and movs look up.
	/// </summary>
	public int counts;
	
	/// <summary>
	/// Hides the shared Arrow and stops its tweens, then removes any down or left effect already
	/// attached, so the new DownArrowEffect is the only one of the two. It moves the arrow to the
	/// given point and reveals it last.
	/// </summary>
	public void downArrow(float pX, float pY, float pZ){
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		
		GameObject.Find("Arrow").transform.position = new Vector3(pX, pY,pZ);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// FL starts at alpha 0 here, which keeps Update's check false until juicing. On stays disabled
	/// until onBtnAl, and the jug's one-second elastic slide-in calls jugD when it ends.
	/// </summary>
	void Start () {
		juicer = true;
		GameManager.Instance.OnB = false;
		GameObject.Find("Off").GetComponent<tk2dSprite>().color =new Color(1,1,1,0);
		GameObject.Find("FL").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("On").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("Jug"),iTween.Hash("x",3.184808f,"y",-1.648282f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","jugD","oncompletetarget",gameObject));
	
	}
	/// <summary>
	/// Points the arrow at the jug and makes it draggable; jugRot is not called from this class, so
	/// the pour waits for outside code.
	/// </summary>
	void jugD(){
		downArrow(3.130973f,-0.2611902f,-1);
		GameObject.Find("Jug").AddComponent<DragJuice>();
	
	}
	public void jugRot(){
		iTween.RotateTo(GameObject.Find("Jug"),iTween.Hash("z",63.79f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","milkW","oncompletetarget",gameObject));
	}
	void milkW(){
		GameObject.Find("MilkP").GetComponent<ParticleSystem>().Play();
		StartCoroutine(particles());
		
	}
	/// <summary>
	/// Waits 0.35 s after the milk particles start, then moves D over 5 s with bubbles and pour
	/// audio; that tween's completion, JugB, ends the pour.
	/// </summary>
	IEnumerator particles(){
		yield return new WaitForSeconds(0.35f);
		iTween.MoveTo(GameObject.Find("D"), iTween.Hash("x",-0.4189796f,"y",0.02f,"time",5,"easetype",iTween.EaseType.linear, "oncomplete", "JugB","oncompletetarget",gameObject));
		GameObject.Find("BubblesP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("MilkP").GetComponent<AudioSource>().Play();
	
	}
	/// <summary>
	/// Pour audio and milk particles stop at once, but the bubbles run 0.2 s longer through
	/// particleStop while the jug rotates back upright.
	/// </summary>
	void JugB(){
		GameObject.Find("MilkP").GetComponent<AudioSource>().Stop();
		GameObject.Find("MilkP").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("Jug"),iTween.Hash("z",0,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","jugOut","oncompletetarget",gameObject));
		StartCoroutine(particleStop());
	}
	IEnumerator particleStop(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("BubblesP").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("Jug"),iTween.Hash("x",6.56f,"y",-1.648282f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","flavourM","oncompletetarget",gameObject));
		
	}
	/// <summary>
	/// Parks D at local (9,9,0), then drops the five buttons to y 1.62 with delays from 0.5 to 0.9
	/// s, a tenth apart, so they land left to right.
	/// </summary>
	void flavourM(){
		GameObject.Find("D").transform.localPosition = new Vector3(9,9,0);
		iTween.MoveTo(GameObject.Find("BtnM1"),iTween.Hash("x",-3.117039f,"y",1.62f,"time",0.5f,"delay",0.5f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BtnM2"),iTween.Hash("x",-1.7f,"y",1.62f,"time",0.5f,"delay",0.6f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BtnM3"),iTween.Hash("x",-0.26f,"y",1.62f,"time",0.5f,"delay",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BtnM4"),iTween.Hash("x",1.09f,"y",1.62f,"time",0.5f,"delay",0.8f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("BtnM5"),iTween.Hash("x",2.54f,"y",1.62f,"time",0.5f,"delay",0.9f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// Destroys every object carrying any of the given tags; Destroy takes effect at the end of the
	/// frame, and an empty array destroys nothing.
	/// </summary>
	void destroy_prev_vegetables(string[] tags)
	{
		for (int i = 0; i < tags.Length; i++)
		{
			string cur_tag = tags[i];
			GameObject[] vegetables = GameObject.FindGameObjectsWithTag(cur_tag);
			for (int j = 0; j < vegetables.Length; j++)
			{
				Destroy(vegetables[j]);
			}
		}
	}
	
	/// <summary>
	/// For num 1 to 5, each branch stores the choice, then runs the same steps with its own sprite,
	/// tag and button. It sets F's and FL's sprites, spawns five clones tagged Fr&lt;num&gt; and
	/// clears the other four tags. It disables only this flavour's button, so it cannot be picked
	/// twice in a row. Flavours 1, 3 and 5 share JP3 and Juice3, 2 uses JP1 and Juice1, and 4 uses
	/// JP2 and Juice2. Any other num only stores the value and resets counts.
	/// </summary>
	void Flvr(int num){
		GameManager.Instance.juiceFlavour = num;
		counts = 0;
		if(num == 1){
		
			F.GetComponent<tk2dSprite>().SetSprite(F.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("JP3"));
			GameObject.Find("FL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Juice3"));
			for(int i=1;i<=5;i++){
				// Spawn x falls in [-0.544, -0.193] and y in [0.872, 1.142]. The x and y scales
				// are drawn separately from 0.5 to 0.8, so pieces are unevenly stretched, and z
				// scale is 0.
				temps = (Instantiate(F, new Vector3(Random.Range(-0.544f, -0.193f),Random.Range(0.872f,1.142f),0), Quaternion.identity)as GameObject);
				temps.transform.localScale = new Vector3(Random.Range(0.5f, 0.8f),Random.Range(0.5f,0.8f),0);
				counts++;
				temps.name = "V"+ counts;
				temps.tag = "Fr1";
				temps.AddComponent<Rigidbody2D>();
				temps.GetComponent<Rigidbody2D>().drag =1;
			}
			// Only the other four tags are cleared, so an earlier pick's pieces go while the five
			// just spawned stay.
			string[] tags = {"Fr2","Fr3","Fr4","Fr5"};
            destroy_prev_vegetables(tags);
			GameObject.Find("BtnM1").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("BtnM2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM5").GetComponent<tk2dButton>().enabled = true;
		
		}
		if(num == 2){
			F.GetComponent<tk2dSprite>().SetSprite(F.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("JP1"));
			GameObject.Find("FL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Juice1"));
			for(int i=1;i<=5;i++){
				temps = (Instantiate(F, new Vector3(Random.Range(-0.544f, -0.193f),Random.Range(0.872f,1.142f),0), Quaternion.identity)as GameObject);
				temps.transform.localScale = new Vector3(Random.Range(0.5f, 0.8f),Random.Range(0.5f,0.8f),0);
				counts++;
				temps.name = "V"+ counts;
				temps.tag = "Fr2";
				temps.AddComponent<Rigidbody2D>();
				temps.GetComponent<Rigidbody2D>().drag =1;
			}
			string[] tags = {"Fr1","Fr3","Fr4","Fr5"};
            destroy_prev_vegetables(tags);
			GameObject.Find("BtnM1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM2").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("BtnM3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM5").GetComponent<tk2dButton>().enabled = true;
		}
		if(num == 3){
			F.GetComponent<tk2dSprite>().SetSprite(F.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("JP3"));
			GameObject.Find("FL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Juice3"));
			for(int i=1;i<=5;i++){
				temps = (Instantiate(F, new Vector3(Random.Range(-0.544f, -0.193f),Random.Range(0.872f,1.142f),0), Quaternion.identity)as GameObject);
				temps.transform.localScale = new Vector3(Random.Range(0.5f, 0.8f),Random.Range(0.5f,0.8f),0);
				counts++;
				temps.name = "V"+ counts;
				temps.tag = "Fr3";
				temps.AddComponent<Rigidbody2D>();
				temps.GetComponent<Rigidbody2D>().drag =1;
			}
			string[] tags = {"Fr1","Fr2","Fr4","Fr5"};
            destroy_prev_vegetables(tags);
			GameObject.Find("BtnM1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM3").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("BtnM4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM5").GetComponent<tk2dButton>().enabled = true;
		}
		if(num == 4){
			F.GetComponent<tk2dSprite>().SetSprite(F.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("JP2"));
			GameObject.Find("FL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Juice2"));
			for(int i=1;i<=5;i++){
				temps = (Instantiate(F, new Vector3(Random.Range(-0.544f, -0.193f),Random.Range(0.872f,1.142f),0), Quaternion.identity)as GameObject);
				temps.transform.localScale = new Vector3(Random.Range(0.5f, 0.8f),Random.Range(0.5f,0.8f),0);
				counts++;
				temps.name = "V"+ counts;
				temps.tag = "Fr4";
				temps.AddComponent<Rigidbody2D>();
				temps.GetComponent<Rigidbody2D>().drag =1;
			}
			string[] tags = {"Fr1","Fr2","Fr3","Fr5"};
            destroy_prev_vegetables(tags);
			GameObject.Find("BtnM1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM4").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("BtnM5").GetComponent<tk2dButton>().enabled = true;
		}
		if(num == 5){
			F.GetComponent<tk2dSprite>().SetSprite(F.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("JP3"));
			GameObject.Find("FL").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("FL").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Juice3"));
			for(int i=1;i<=5;i++){
				temps = (Instantiate(F, new Vector3(Random.Range(-0.544f, -0.193f),Random.Range(0.872f,1.142f),0), Quaternion.identity)as GameObject);
				temps.transform.localScale = new Vector3(Random.Range(0.5f, 0.8f),Random.Range(0.5f,0.8f),0);
				counts++;
				temps.name = "V"+ counts;
				temps.tag = "Fr5";
				temps.AddComponent<Rigidbody2D>();
				temps.GetComponent<Rigidbody2D>().drag =1;
			}
			string[] tags = {"Fr1","Fr2","Fr3","Fr4"};
            destroy_prev_vegetables(tags);
			GameObject.Find("BtnM1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("BtnM5").GetComponent<tk2dButton>().enabled = false;
		}
		
			// Runs after any num, so NextBtn slides in 2 s after every pick.
			Invoke("nextBtnM",2);
	}
	void nextBtnM(){
		iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.647786f,"y",-2.17904f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
		
	}
	/// <summary>
	/// Closes the lid and hides NextBtn disabled below the screen. It changes its TouchUp message
	/// so the button's next press sends nextBtn. The flavour buttons leave in reverse order of
	/// arrival, with delays from 0.9 down to 0.5, and On is armed 1 s later.
	/// </summary>
	void next(){
	iTween.RotateTo(GameObject.Find("Lid"),iTween.Hash("z",0,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));
	GameObject.Find("NextBtn").GetComponent<tk2dButton>().enabled = false;
	GameObject.Find("NextBtn").transform.localPosition = new Vector3(3.647786f,-3.95f,0f);
	GameObject.Find("NextBtn").GetComponent<tk2dButton>().TouchUp = "nextBtn";
		iTween.MoveTo(GameObject.Find("BtnM1"),iTween.Hash("x",-3.117039f,"y",4.99f,"time",0.5f,"delay",0.9f,"easetype",iTween.EaseType.easeInElastic));
		iTween.MoveTo(GameObject.Find("BtnM2"),iTween.Hash("x",-1.7f,"y",4.99f,"time",0.5f,"delay",0.8f,"easetype",iTween.EaseType.easeInElastic));
		iTween.MoveTo(GameObject.Find("BtnM3"),iTween.Hash("x",-0.26f,"y",4.99f,"time",0.5f,"delay",0.7f,"easetype",iTween.EaseType.easeInElastic));
		iTween.MoveTo(GameObject.Find("BtnM4"),iTween.Hash("x",1.09f,"y",4.99f,"time",0.5f,"delay",0.6f,"easetype",iTween.EaseType.easeInElastic));
		iTween.MoveTo(GameObject.Find("BtnM5"),iTween.Hash("x",2.54f,"y",4.99f,"time",0.5f,"delay",0.5f,"easetype",iTween.EaseType.easeInElastic));
		Invoke("onBtnAl",1);
	}
	
	void onBtnAl(){
		GameObject.Find("Off").AddComponent<ReadyEffect>();
		GameObject.Find("On").GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Swaps On for Off and attaches FlavourLoop to the five pieces found by name. It moves Bar to
	/// its juicing position and starts the machine sound, one vibration, a looping 0.01 shake of
	/// JuicerB and all four colour particle systems. Update, not this method, later stops the
	/// sound, the shake and three of those systems.
	/// </summary>
	void onBtn(){
		Destroy(GameObject.Find("Off").GetComponent<ReadyEffect>());
		GameObject.Find("On").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("On").GetComponent<tk2dSprite>().color =new Color(1,1,1,0);
		GameObject.Find("Off").GetComponent<tk2dSprite>().color =new Color(1,1,1,1);
		GameObject.Find("V1").AddComponent<FlavourLoop>();
		GameObject.Find("V2").AddComponent<FlavourLoop>();
		GameObject.Find("V3").AddComponent<FlavourLoop>();
		GameObject.Find("V4").AddComponent<FlavourLoop>();
		GameObject.Find("V5").AddComponent<FlavourLoop>();
		GameObject.Find("Bar").transform.localPosition = new Vector3(-2.07305f,-0.1023463f,0);
		GameObject.Find("JuicerB").GetComponent<AudioSource>().Play();
		Handheld.Vibrate();
		iTween.ShakePosition(GameObject.Find("JuicerB"),iTween.Hash("amount",new Vector3(0.01f,0.01f,0.01f),"time",0.01f,"looptype",iTween.LoopType.loop));
		
		GameObject.Find("BPW").GetComponent<ParticleSystem>().Play();
		GameObject.Find("BPR").GetComponent<ParticleSystem>().Play();
		GameObject.Find("BPY").GetComponent<ParticleSystem>().Play();
		GameObject.Find("BPP").GetComponent<ParticleSystem>().Play();
		
		StartCoroutine(movs());
	}
	
	/// <summary>
	/// Each pass lowers the pieces' alpha by 0.003 and raises FL's by 0.003. It fades BPW's start
	/// colour by 0.008 and raises the chosen flavour's particle alpha by 0.008. Writing new
	/// Color(1,1,1,a) also forces each sprite's tint to white. Starting from alpha 1, V1 hits 0
	/// after about 334 passes, the same count FL needs to climb from 0 to 1 and trigger Update. The
	/// loop tests V1 alone.
	/// </summary>
	IEnumerator movs(){
		yield return new WaitForSeconds(0);
		while(GameObject.Find("V1").GetComponent<tk2dSprite>().color.a > 0)
		{
			GameObject.Find("V1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("V1").GetComponent<tk2dSprite>().color.a-0.003f);
			GameObject.Find("V2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("V2").GetComponent<tk2dSprite>().color.a-0.003f);
			GameObject.Find("V3").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("V3").GetComponent<tk2dSprite>().color.a-0.003f);
			GameObject.Find("V4").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("V4").GetComponent<tk2dSprite>().color.a-0.003f);
			GameObject.Find("V5").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("V5").GetComponent<tk2dSprite>().color.a-0.003f);
			GameObject.Find("FL").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("FL").GetComponent<tk2dSprite>().color.a+0.003f);
			GameObject.Find("BPW").GetComponent<ParticleSystem>().startColor = new Color(1,1,1,GameObject.Find("BPW").GetComponent<ParticleSystem>().startColor.a-0.008f);
			// Flavours 1, 3 and 5 all tint BPR the same way, 2 uses BPY and 4 uses BPP, the three
			// systems Update stops.
			if(GameManager.Instance.juiceFlavour ==1)
				GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor = new Color(1,0,0,GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor.a+0.008f);
			if(GameManager.Instance.juiceFlavour ==2)
				GameObject.Find("BPY").GetComponent<ParticleSystem>().startColor = new Color(1,0.972549f,0,GameObject.Find("BPY").GetComponent<ParticleSystem>().startColor.a+0.008f);
			if(GameManager.Instance.juiceFlavour ==3)
				GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor = new Color(1,0,0,GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor.a+0.008f);
			if(GameManager.Instance.juiceFlavour ==4)
				GameObject.Find("BPP").GetComponent<ParticleSystem>().startColor = new Color(0.6156863f,0,1,GameObject.Find("BPP").GetComponent<ParticleSystem>().startColor.a+0.008f);
			if(GameManager.Instance.juiceFlavour ==5)
				GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor = new Color(1,0,0,GameObject.Find("BPR").GetComponent<ParticleSystem>().startColor.a+0.008f);
			if(GameObject.Find("D1").transform.position.y < 2.071344f)
				GameObject.Find("D1").transform.position = new Vector3(GameObject.Find("D1").transform.position.x,GameObject.Find("D1").transform.position.y+0.00615f);
			// The wait resumes no sooner than the next frame, so the fade runs about once per
			// frame: at 60 frames per second, 334 passes take about 5.6 s.
			yield return new WaitForSeconds(0.001f);
		
		}
	}
	
	/// <summary>
	/// Reached through NextBtn after next changed its TouchUp message; loads scene index 7.
	/// </summary>
	void nextBtn(){
		Application.LoadLevel(7);
	}
	/// <summary>
	/// When FL is fully opaque and juicer is still set, it stops the shake and sound and moves Bar
	/// back to x -5.74. It stops the three flavour particle systems, restores On and brings NextBtn
	/// back enabled.
	/// </summary>
	void Update () {
		if(GameObject.Find("FL").GetComponent<tk2dSprite>().color.a >= 1 && juicer){
		iTween.Stop(GameObject.Find("JuicerB"));
		GameObject.Find("JuicerB").GetComponent<AudioSource>().Stop();
		GameObject.Find("Bar").transform.localPosition = new Vector3(-5.74f,-0.1023463f,0);
		GameObject.Find("BPR").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("BPY").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("BPP").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("On").GetComponent<tk2dSprite>().color =new Color(1,1,1,1);
		GameObject.Find("Off").GetComponent<tk2dSprite>().color =new Color(1,1,1,10);
		GameObject.Find("NextBtn").GetComponent<tk2dButton>().enabled = true;
		iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.647786f,"y",-2.17904f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		juicer = false;
		}
	}
	
}
