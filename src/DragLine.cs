/*
 * Draws a black freehand line while this object is dragged. The object follows the cursor at a
 * fixed offset, and each new cursor position is appended as a vertex of a world-space LineRenderer
 * added in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragLine : MonoBehaviour
{
    private Vector3 screenPoint;

    private Vector3 offset;

    private LineRenderer line;

    private bool isMousePressed;

    private List<Vector3> pointsList;

    private bool oprationdone = true;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void Awake()
    {
        this.line = base.gameObject.AddComponent<LineRenderer>();
        this.line.material = new Material(Shader.Find("Sprites/Default"));
        this.line.material.color = Color.black;
        line.SetVertexCount(0);
        line.SetWidth(0.05f, 0.05f);
        line.sortingOrder = 9;
        line.useWorldSpace = true;
        isMousePressed = false;
        pointsList = new List<Vector3>();
    }

    private void OnMouseDown()
    {
        isMousePressed = true;
        // The point list is never cleared, so a new stroke continues the previous one and its
        // first point joins the last stroke's end.
        line.SetVertexCount(pointsList.Count);
        offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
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
        // The object sits 0.19 right of and 0.32 below the traced point, and the Vector2
        // assignment puts it at z 0.
        base.transform.position = new Vector2(cursorPosition.x + 0.19f, cursorPosition.y - 0.32f);
        // Skips a point equal to one already stored, so holding still adds no vertices; a new
        // point becomes the last vertex.
        if (!this.pointsList.Contains(cursorPosition))
        {
            this.pointsList.Add(cursorPosition);
            this.line.SetVertexCount(this.pointsList.Count);
            this.line.SetPosition(this.pointsList.Count - 1, this.pointsList[this.pointsList.Count - 1]);
        }
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

    private void OnMouseUp()
    {
        this.isMousePressed = false;
        Screen.showCursor = true;
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
