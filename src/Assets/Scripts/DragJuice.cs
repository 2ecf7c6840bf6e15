/*
 * Lets the player drag one scene object with the mouse and, depending on the loaded level and the
 * object's name, drop it into a target area that advances a Juice or Feader step. OnMouseDown
 * records the grab offset and sets level-specific sorting orders and arrows. OnMouseDrag moves the
 * object and tests its local position against fixed rectangles. OnMouseUp returns objects that
 * were not placed to the position captured in Start. A successful drop snaps the object to a fixed
 * point and destroys this component and its BoxCollider, so each object is placed once, and each
 * handler ends by raising its matching event.
 */
using UnityEngine;
using System;
 
[RequireComponent(typeof(BoxCollider))]
public class DragJuice : MonoBehaviour
{
private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at press time; adding it back while
	/// dragging keeps the grab point under the cursor instead of snapping the object's centre to
	/// it.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Local position taken in Start; Jug, Bottle and Nipple are put back here on release.
	/// </summary>
	public Vector3 posi;
	/// <summary>
	/// vpos, flag1 and flag2 together gate the Fead progress step in OnMouseDrag: flag1 marks that
	/// vpos holds a sampled position, and flag2 is cleared only after the object has moved away
	/// from that sample, which allows one more step.
	/// </summary>
	private Vector3 vpos;
	private int flag1;
	private int flag2;
	private int flagb;
    void Start()
    {
		posi = transform.localPosition;
    }
	
    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after the
    /// level-specific handling, and only when there are subscribers.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
 
	void OnMouseDown()
    {
		
		
		// The pointer is converted to world space at the depth in screenPoint.z, and its
		// difference from the object's position is kept for every later drag frame.
		offset = gameObject.transform.position -  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
				
			if(Application.loadedLevel==6){
				if(gameObject.transform.name=="Jug"){
					// Level 6 Jug: sets straw1 in the shared GameManager and lifts the jug to
					// sorting order 20, one above Milk, while it is held.
					GameObject.Find("JuiceMaker").GetComponent<Juice>().downArrow(-0.1903403f,0.07782981f,-1);
					GameManager.Instance.straw1=true;
					gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
					GameObject.Find("Milk").GetComponent<tk2dSprite>().SortingOrder=19;
				}
			}
			if(Application.loadedLevel==7){
				if(gameObject.transform.name=="Glass"){
					GameManager.Instance.straw1=true;
				}
			}
			if(Application.loadedLevel==8){
				if(gameObject.transform.name=="Bottle"){
					GameObject.Find("Feader").GetComponent<Feader>().downArrow(-0.3587174f,0.5428858f);
					gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
				}
				
				if(gameObject.transform.name=="Nipple"){
					GameObject.Find("Feader").GetComponent<Feader>().downArrow(-0.1754971f,0.1075166f);
					gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
				}
				
				// Pressing Fead hides Arrow1 by setting its alpha to 0.
				if(gameObject.transform.name=="Fead"){	
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}
		
		
		if(ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
 
	void OnMouseDrag()
    {
        // Each frame the pointer is converted back to world space and the stored offset is
        // re-added; z is pinned to -1 whatever the pointer depth.
        Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
        Vector3 v3p = Camera.main.ScreenToWorldPoint(v3) + offset;
		
        gameObject.transform.position = new Vector3(v3p.x,v3p.y,-1.0f);
		
		
		// Movement sampling: one frame stores the position in vpos, and on a later frame any
		// difference from vpos resets both flags, so flag2 returns to 0 only after actual
		// movement.
		if (flag1==0) {
			vpos = transform.position;
			flag1=1;
		}
		if (vpos != transform.position) {
			flag1=0;
			flag2=0;
		}
		
			// Jug drop zone, tested in any level: local x strictly between -1.51 and 1.08 and y
			// strictly between -1.4 and 0.87. For example, a jug dragged to (0, 0) qualifies. It
			// snaps to (0.59, 0.82), loses its drag component and collider, the jug and juicer
			// sprites are reordered, and Juice.jugRot is called.
			if(gameObject.transform.name=="Jug"){
				if(gameObject.transform.localPosition.x>-1.51f){
					if(gameObject.transform.localPosition.y>-1.4f){
						if(gameObject.transform.localPosition.x<1.08f){
							if(gameObject.transform.localPosition.y<0.87f){
								Destroy(gameObject.GetComponent<DragJuice>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
								gameObject.transform.localPosition = new Vector3(0.5917568f,0.8204197f,-1f);
								gameObject.GetComponent<tk2dSprite>().SortingOrder=4;
								GameObject.Find("Milk").GetComponent<tk2dSprite>().SortingOrder=3;
								GameObject.Find("JuicerU").GetComponent<tk2dSprite>().SortingOrder=3;
								GameObject.Find("JL").GetComponent<tk2dSprite>().SortingOrder=12;
								GameObject.Find("JuicerF").GetComponent<tk2dSprite>().SortingOrder=13;
								GameObject.Find("JuiceMaker").GetComponent<Juice>().jugRot();
							}
						}
					}
				}
			}
		
		
		
		
		
		if(Application.loadedLevel==8){
				if(gameObject.transform.name=="Bottle"){
					// Bottle and Nipple share one zone (x between -1.14 and 0.88, y between -1.74
					// and 0.24) but snap to different points and call feaderRot or nippleSet on
					// Feader.
					if(gameObject.transform.localPosition.x>-1.14f){
					if(gameObject.transform.localPosition.y>-1.74f){
						if(gameObject.transform.localPosition.x<0.88f){
							if(gameObject.transform.localPosition.y<0.24f){
								Destroy(gameObject.GetComponent<DragJuice>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
								gameObject.transform.localPosition = new Vector3(1.097842f,-0.1754125f,-1f);
								GameObject.Find("Feader").GetComponent<Feader>().feaderRot();
							}
						}
					}
				}
				}
				
				if(gameObject.transform.name=="Nipple"){
					if(gameObject.transform.localPosition.x>-1.14f){
					if(gameObject.transform.localPosition.y>-1.74f){
						if(gameObject.transform.localPosition.x<0.88f){
							if(gameObject.transform.localPosition.y<0.24f){
								Destroy(gameObject.GetComponent<DragJuice>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
								gameObject.transform.localPosition = new Vector3(-0.2287548f,-0.1367399f,-1f);
								GameObject.Find("Feader").GetComponent<Feader>().nippleSet();
							}
						}
					}
				}
				}
				
				// Fead uses a wider zone (x between -3.95 and 4.25, y between -2.81 and 1.7). Each
				// movement-gated step raises D1 by 0.018 while D1's world x is below 2.08, and
				// adds 0.009 to Milk2's alpha. Starting from alpha 0, 112 steps bring the alpha
				// past 1. The next step then moves Bar, ends dragging and calls Feader.feaderB.
				if(gameObject.transform.name=="Fead"){
					if(gameObject.transform.localPosition.x>-3.95f){
					if(gameObject.transform.localPosition.y>-2.81f){
						if(gameObject.transform.localPosition.x<4.25f){
							if(gameObject.transform.localPosition.y<1.7f){
								if (flag2==0) {
										
									
										flag2=1;
										
										if (GameObject.Find("D1").transform.position.x < 2.08f) {
											// The two-argument Vector3 sets D1's z to 0.
											GameObject.Find("D1").transform.position = new Vector3(GameObject.Find("D1").transform.position.x, GameObject.Find("D1").transform.position.y+0.018f);
										}
										if (GameObject.Find("Milk2").GetComponent<tk2dSprite>().color.a < 1) {
											GameObject.Find("Milk2").GetComponent<tk2dSprite>().color = new Color(1,1,1, (GameObject.Find("Milk2").GetComponent<tk2dSprite>().color.a + 0.009f));
										}
										else {
											GameObject.Find("Bar").transform.localPosition = new Vector3(-6.29f,-0.42f,0);
											Destroy(gameObject.GetComponent<DragJuice>());
											Destroy(gameObject.GetComponent<BoxCollider>());
											GameObject.Find("Feader").GetComponent<Feader>().feaderB();
										}
								}				
							}
						}
					}
				}
				}
			} 
			
			
		
		if(ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
 
    void OnMouseUp()
    {
		
        // The cursor is made visible on every release.
        Cursor.visible = true;
		
		
		
		// A level 6 Jug that was not placed gets its arrow moved to a fixed point, both sprites
		// set to order 20, and is returned to posi.
		if(Application.loadedLevel==6){
				if(gameObject.transform.name=="Jug"){
					GameObject.Find("JuiceMaker").GetComponent<Juice>().downArrow(3.130973f,-0.2611902f,-1);
					gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
					GameObject.Find("Milk").GetComponent<tk2dSprite>().SortingOrder=20;
					gameObject.transform.localPosition=posi;
				}
			}
			if(Application.loadedLevel==7){
					// In level 7, any release tweens the object named Glass back to a fixed point
					// over 0.5 s, whatever object was dragged.
					iTween.MoveTo(GameObject.Find("Glass"),iTween.Hash("x",-0.08179653f,"y",-1.903949f,"time",.5f,"easetype",iTween.EaseType.linear));
			}
			
			
			if(Application.loadedLevel==8){
				// Bottle and Nipple go back to sorting order 5 and to posi; Fead is instead
				// tweened to a fixed point over 1 s.
				if(gameObject.transform.name=="Bottle"){
					GameObject.Find("Feader").GetComponent<Feader>().downArrow(3.119058f,0.4570315f);
					gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
					gameObject.transform.localPosition=posi;
				}
				if(gameObject.transform.name=="Nipple"){
					GameObject.Find("Feader").GetComponent<Feader>().downArrow(-2.194197f,-0.6940263f);
					gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
					gameObject.transform.localPosition=posi;
				}
				
				if(gameObject.transform.name=="Fead"){
					iTween.MoveTo(GameObject.Find("Fead"),iTween.Hash("x",-0.1885406f,"y",-1.468511f,"time",1f,"easetype",iTween.EaseType.linear));
				}
			}
		
		if(ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
 
}
