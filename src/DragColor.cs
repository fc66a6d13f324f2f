/*
 * Lets the player drag this object while stamping a copy of a mask object under the cursor on
 * every drag frame, and gathers the copies under one parent. A press finds both scene objects by
 * name and records the grab offset. Release shows the cursor again, and each phase raises its
 * event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragColor : MonoBehaviour
{
    private Vector3 screenPoint;

    private Vector3 offset;

    public GameObject MaskClones;

    public GameObject MaskObject;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void OnMouseDown()
    {
        // Both objects must be found here, because the drag step uses them without checking.
        MaskClones = GameObject.Find("MaskClone");
        MaskObject = GameObject.Find("DepthMask");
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
        base.transform.position = cursorPosition;
        // This spawn position is replaced two lines below by the cursor x and y at z 0.
        GameObject maskClone = (GameObject)UnityEngine.Object.Instantiate(this.MaskObject, new Vector3(cursorPosition.x - 0.55f, cursorPosition.y, 0f), Quaternion.identity);
        maskClone.transform.parent = this.MaskClones.transform;
        maskClone.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0f);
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
