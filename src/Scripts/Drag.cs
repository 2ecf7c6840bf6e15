/*
 * Handles mouse or touch dragging whose behaviour depends on the loaded scene index. In scene 4,
 * an object named "Spoon" stirs: each drag frame inside a fixed rectangle starts ripples and
 * shifts several sprites' alpha, and once ClrW is fully opaque the spoon flies away and Stove
 * moves on. In scene 5, the object follows the pointer, and a spoon snaps back to its start on
 * release. Press, drag and release events are raised for other scripts.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	Vector3 screenPoint;
	Vector3 offset;
	/// <summary>
	/// Local position captured in Start. In scene 5, a released spoon is put back here.
	/// </summary>
	public Vector3 pos;
	Vector3 vpos;
	int flag1,flag2,flagb;
	void Start () {

		pos = transform.localPosition;
	}

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (Application.loadedLevel == 4 && this.gameObject.transform.name == "Spoon") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 8;
		}
		if (Application.loadedLevel == 5 && this.gameObject.transform.name == "Spoon") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
		}
		
		if (ActionDownEvent != null) ActionDownEvent();
	}

	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// vpos is sampled when flag1 is 0. Once the object has moved away from that point, the
		// flags clear, so the next frame samples again.
		if (flag1 == 0) {
			vpos = transform.position;
			flag1 = 1;
		}
		if (vpos != transform.position) {
			flag1 = 0;
			flag2 = 0;
		}
		if (Application.loadedLevel == 4 && this.gameObject.transform.name == "Spoon") {
			// Pointer positions outside this rectangle are ignored, so the spoon never leaves it.
			// Dragging outside it stops the ripples.
			if (curPosition.x > -0.5847583f && curPosition.y > -0.5725158f && curPosition.x < 0.2364227f && curPosition.y < 0.1075159f) {
				gameObject.transform.localPosition = new Vector3 (curPosition.x,curPosition.y,0f);
				// When Wave1 has no iTween component, the ripples are not running, so they are
				// started once rather than on every frame.
				if(GameObject.Find("Wave1").GetComponent<iTween>() == null)
				{
				iTween.ScaleTo (GameObject.Find ("Wave1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
				iTween.ScaleTo (GameObject.Find ("Wave2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				iTween.ScaleTo (GameObject.Find ("Wave3"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.9f, "delay", 0.2f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				}

				if(GameObject.Find("D").transform.position.x < 1.965667f)
				{
				GameObject.Find("D").transform.position = new Vector3(GameObject.Find("D").transform.position.x,GameObject.Find("D").transform.position.y + 0.018f);
				}

				if(GameObject.Find("ClrW2").GetComponent<tk2dSprite>().color.a < 0.4f)
				{
				GameObject.Find ("ClrW2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("ClrW2").GetComponent<tk2dSprite>().color.a + 0.009f);
				}

				// Each drag frame in the zone adds 0.009 alpha. Starting from 0, ClrW needs 112
				// frames to reach 1 (1 / 0.009 ≈ 111.1), while ClrW2 stops at 0.4 after 45 frames.
				// Water2 fades as ClrW rises.
				if(GameObject.Find("ClrW").GetComponent<tk2dSprite>().color.a < 1f )
				{
				GameObject.Find ("ClrW").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("ClrW").GetComponent<tk2dSprite>().color.a + 0.009f);
				GameObject.Find ("Water2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("Water2").GetComponent<tk2dSprite>().color.a - 0.009f);
				GameObject.Find ("CWave1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("CWave1").GetComponent<tk2dSprite>().color.a + 0.009f);
				GameObject.Find ("CWave2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("CWave2").GetComponent<tk2dSprite>().color.a + 0.009f);
				GameObject.Find ("CWave3").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find ("CWave3").GetComponent<tk2dSprite>().color.a + 0.009f);
				}
				else
				{
					// Completion: gravity is turned off, this Drag and the BoxCollider are removed
					// so the spoon can no longer be grabbed, Bar goes to local (9, 9), the spoon
					// flies up, and Stove advances. Destroy takes effect after the frame, so
					// ActionMoveEvent below still fires.
					GameObject.Find("Spoon").GetComponent<Rigidbody>().useGravity = false;
					Destroy(GameObject.Find("Spoon").GetComponent<Drag>());
					Destroy(GameObject.Find("Spoon").GetComponent<BoxCollider>());
						GameObject.Find("Bar").transform.localPosition = new Vector3(9f,9f,0f);
						iTween.MoveTo (GameObject.Find ("Spoon"), iTween.Hash ("x", -0.09168713f, "y", 3.955129f, "time", 1f, "easetype", iTween.EaseType.easeInBounce));
					GameObject.Find ("Stove").GetComponent<Stove>().nxtBtn();
				}
			} 
			else if(GameObject.Find("Wave1").GetComponent<iTween>() != null)
			{
				iTween.Stop (GameObject.Find ("Wave1"));
				iTween.Stop (GameObject.Find ("Wave2"));
				iTween.Stop (GameObject.Find ("Wave3"));
				GameObject.Find ("Wave1").transform.localScale = new Vector3 (0f, 0f, 0f);
				GameObject.Find ("Wave2").transform.localScale = new Vector3 (0f, 0f, 0f);
				GameObject.Find ("Wave3").transform.localScale = new Vector3 (0f, 0f, 0f);
			}
		}
		if (Application.loadedLevel == 5) {
			// There is no name check here, so in scene 5 any object with this script follows the
			// pointer, at z 0.
			gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0f);
		}
		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if (Application.loadedLevel == 4 && this.gameObject.transform.name == "Spoon") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 8;
			// Releasing the spoon stops the ripples and hides them by scaling them to zero.
			iTween.Stop (GameObject.Find ("Wave1"));
			iTween.Stop (GameObject.Find ("Wave2"));
			iTween.Stop (GameObject.Find ("Wave3"));
			GameObject.Find ("Wave1").transform.localScale = new Vector3 (0f, 0f, 0f);
			GameObject.Find ("Wave2").transform.localScale = new Vector3 (0f, 0f, 0f);
			GameObject.Find ("Wave3").transform.localScale = new Vector3 (0f, 0f, 0f);
		}
		if (Application.loadedLevel == 5 && this.gameObject.transform.name == "Spoon") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
			// Only a spoon snaps back to pos; other scene-5 objects stay where they are dropped.
			gameObject.transform.localPosition = pos;
		}
		if (ActionUpEvent != null) ActionUpEvent();
	}

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
}
