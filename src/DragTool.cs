/*
 * Drags a tool freely under the cursor. A press records the grab offset, raises its event, stores
 * the pick-up position in x and y and stops any iTween animation on the tool. Drags follow the
 * cursor plus the offset, and release shows the cursor and raises its event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragTool : MonoBehaviour
{
    private Vector3 screenPoint;

    private Vector3 offset;

    public float x;

    public float y;

    public tk2dSprite rectSpr;

    public tk2dSprite spr1;

    public float creamhandtimedec = 1f;

    public float creamonhandtimer;

    public bool creamonhand = true;

    public bool creamonclear = true;

    private bool oprationdone = true;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnMouseDown()
    {
        // Example: an object at (2, 1) with the cursor mapped to (1.5, 1) gives an offset of (0.5,
        // 0), so a later cursor at (3, 2) places the object at (3.5, 2).
        this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
        Screen.showCursor = false;
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
        this.x = base.gameObject.transform.position.x;
        this.y = base.gameObject.transform.position.y;
        // Stopping the tween keeps a running animation from moving the tool against the drag.
        iTween.Stop(base.gameObject);
    }

    private void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + this.offset;
        base.transform.position = cursorPosition;
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

    private void OnMouseUp()
    {
        Screen.showCursor = true;
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
