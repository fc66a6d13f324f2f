/*
 * Lets the player drag this object with the mouse and puts it back where the drag began on
 * release. OnMouseDown records the start position and the offset between object and cursor, and
 * halts any iTween on the object. OnMouseDrag keeps that offset so the object does not jump to the
 * cursor. OnMouseUp restores the start position and stops the soapApply sound when the object is
 * Scissor or CottonCleanBlood. Subscribers to the three events run at each phase.
 */
using UnityEngine;
 
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
 
		public event System.Action ActionDownEvent;
 
		public  event System.Action ActionMoveEvent;
 
		public  event System.Action ActionUpEvent;
 
		public float x;
 
		public float y;
		private Vector3 screenPoint;
	
		private Vector3 offset;
	
		private void Awake ()
		{
 
		}
	
		private void OnMouseDown ()
		{

		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				Screen.showCursor = false;
				if (ActionDownEvent != null) {
						ActionDownEvent ();
				}
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		iTween.Stop (gameObject);
		}
		public float creamonhandtimer;
		public float creamhandtimedec =1;
		public  bool creamonhand =true;
		public  bool creamonclear =true;
		public tk2dSprite rectSpr;
		public tk2dSprite spr1;
		bool oprationdone =true;
	private void OnMouseDrag ()
	{

		Vector3 cursorPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint (cursorPoint) + offset;
		transform.position = cursorPosition;
	
		if (ActionMoveEvent != null) {
				ActionMoveEvent();
		}
	}
 
	private void OnMouseUp ()
	{
		Screen.showCursor = true;
		// This event fires before the position reset below, so handlers still see where the object
		// was dropped.
		if (ActionUpEvent != null) {
				ActionUpEvent();
		}
		
		// Restores the x and y saved in OnMouseDown. Assigning a Vector2 to position sets z to 0.
		gameObject.transform.position =new Vector2 (x, y);

		if (gameObject == GameObject.Find ("Scissor") && GameObject.Find ("soapApply").audio.isPlaying) {
						GameObject.Find ("soapApply").audio.Stop ();
		}
		if (gameObject == GameObject.Find ("CottonCleanBlood") && GameObject.Find ("soapApply").audio.isPlaying) {
						GameObject.Find ("soapApply").audio.Stop ();
		}
	}
 
 
 
 
}
