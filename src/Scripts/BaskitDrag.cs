/*
 * Lets the player drag the object with mouse or touch and raises events on press, drag and
 * release. Only an object named "Baskit" actually moves, and only sideways along a fixed line.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class BaskitDrag : MonoBehaviour
{

	Vector3 screenPoint;
	Vector3 offset;
	void OnMouseDown()
	{
		// Stores the gap between the object and the pointer, so the object keeps its grab point
		// instead of jumping to centre itself under the pointer.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (ActionDownEvent != null) ActionDownEvent();
	}

	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		if (this.gameObject.transform.name == "Baskit") {
			// Y and z are fixed, so only the pointer's x moves the basket.
			this.gameObject.transform.position = new Vector3(curPosition.x,-2.51282f,0f);
		}

		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	void OnMouseUp()
	{
		Cursor.visible = true;

		if (ActionUpEvent != null) ActionUpEvent();

	}

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

}
