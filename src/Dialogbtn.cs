/*
 * Makes a tk2d sprite behave as a screen-space button. Each frame it builds a pixel rectangle
 * around the sprite. A left-button press inside that rectangle raises the no-argument event, and a
 * release inside it raises the int event with nameOfParent.
 */
using UnityEngine;
using System;


public class Dialogbtn : MonoBehaviour {



    private tk2dSprite sprite;
	
	public int nameOfParent;
	
	public Sprite texture1;
	public Sprite texture2;
	
	// FOR CHECKING EVENTS
	public event Action TouchDown_Click_Event;
	public event Action<int> TouchDown_Click_Event_with_int_params;
	
	private GameObject obj;
	private MeshRenderer render;
	private iTween.EaseType easeType;
	private float speed = 10.0F;
	
	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// The y value is flipped because the Rect below counts y from the top of the screen, while
		// Input.mousePosition counts from the bottom.
		Vector2 v2 = new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown (0)) {
			if(createRect().Contains(v2))
			{
				if(TouchDown_Click_Event != null)
				{
					TouchDown_Click_Event();
				}
                
			}
                
		}
		else if(Input.GetMouseButtonUp(0))
		{	
			if(createRect().Contains(v2))
			{
				if(TouchDown_Click_Event_with_int_params != null)
				{
					TouchDown_Click_Event_with_int_params(nameOfParent);
				}
                
			}
			
		}
	    
	}
	
	/// <summary>
	/// The rectangle is centred on the sprite's screen position. Its size is the sprite bounds
	/// times 100, passed through Utils.getX and Utils.getY, and each side is offset by half of that
	/// size.
	/// </summary>
	Rect createRect(){
		
		
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x * 100) / 2, 
						Screen.height - Camera.main.WorldToScreenPoint(transform.position).y  - Utils.getY( sprite.GetBounds().size.y * 100) / 2,
						Utils.getX(sprite.GetBounds().size.x * 100), 
						Utils.getY(sprite.GetBounds().size.y * 100));
		
	}
	
}
