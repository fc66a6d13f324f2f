/*
 * Drags this handle along a fixed vertical track. The x stays constant, and the cursor's y,
 * adjusted by the grab offset, is used only while it lies inside a band. Press and release hide
 * and show the cursor, and each phase raises its event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragHandle : MonoBehaviour
{
    private Vector3 screenPoint;

    private Vector3 offset;

    private int currentposx;

    private int currentposy;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void OnMouseDown()
    {
        this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
        Screen.showCursor = false;
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    private void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + this.offset;
        // Both bounds are strict, so a cursor outside the band leaves the handle at its last
        // position instead of clamping it to the edge.
        if (cursorPosition.y < -1.380335f && cursorPosition.y > -3.030296f)
        {
            base.transform.position = new Vector2(0.09928334f, cursorPosition.y);
        }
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
