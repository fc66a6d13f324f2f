/*
 * Turns dragging over corn pieces into a shelling step. The piece under the cursor is tweened down
 * and moved to a fall container. When the current cob has no children left, the active stage's
 * bowl slides and spins away and the stage flags in GameManager advance. The shared flags gate the
 * drag and pick the stage, so they must be set before dragging. Press and release only record the
 * offset, toggle the cursor and raise events.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragCorn : MonoBehaviour
{
    private Vector3 screenPoint;

    private Vector3 offset;

    private string corn = "corn";

    private bool oprationdone = true;

    private bool Check;

    /// <summary>
    /// Counts finished fall tweens through postFall; it is reset when the cob empties and is
    /// otherwise only logged.
    /// </summary>
    private int i;

    private GameObject indication;

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private void Awake()
    {
        // GameObject.Find skips inactive objects, so the hand hint must be active when this runs.
        GameManager.Instance.Handindication = GameObject.Find("IndicationHand");
    }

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
        Debug.Log("DRAG CALLED");
        Vector2 mousePoint = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        // A zero direction and zero distance make this a point query for the 2D collider under the
        // cursor.
        RaycastHit2D raycastHit2D = Physics2D.Raycast(mousePoint, Vector2.zero, 0f);
        // Drags do nothing while readytopress is false, and the empty-cob branch sets it to false.
        if (raycastHit2D && GameManager.Instance.readytopress)
        {
            // The three stage checks are separate ifs, not else-ifs, so each true flag adds its
            // own tween; their drop targets lie 0.1 apart.
            if (GameManager.Instance.corn1)
            {
                Debug.Log(string.Empty + this.i);
                GameManager.Instance.Handindication.SetActive(false);
                {
                    // Plays the click only if it is not already playing, so dragging across many
                    // pieces does not restart it each frame.
                    if (!GameObject.Find("Clickcorn").audio.isPlaying)
                    {
                        GameObject.Find("Clickcorn").audio.Play();
                    }
                }
                // The tween's onComplete calls postFall on this component, not on the piece.
                iTween.MoveTo(raycastHit2D.transform.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    -0.714322f,
                    "time",
                    1f,
                    "easeType",
                    iTween.EaseType.linear,
                    "onComplete",
                    "postFall",
                    "onCompleteTarget",
                    base.gameObject
                }));
                if (this.Check)
                {
                    Debug.Log("EMPTY CORN TRUE RETURN\t");
                }
            }
            if (GameManager.Instance.corn2start)
            {
                {
                    if (!GameObject.Find("Clickcorn").audio.isPlaying)
                    {
                        GameObject.Find("Clickcorn").audio.Play();
                    }
                    
                }
                iTween.MoveTo(raycastHit2D.transform.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    -0.614322f,
                    "time",
                    1f,
                    "easeType",
                    iTween.EaseType.linear,
                    "onComplete",
                    "postFall",
                    "onCompleteTarget",
                    base.gameObject
                }));
            }
            if (GameManager.Instance.corn3start)
            {
                {
                    if (!GameObject.Find("Clickcorn").audio.isPlaying)
                    {
                        GameObject.Find("Clickcorn").audio.Play();
                    }
                }
                iTween.MoveTo(raycastHit2D.transform.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    -0.514322f,
                    "time",
                    1f,
                    "easeType",
                    iTween.EaseType.linear,
                    "onComplete",
                    "postFall",
                    "onCompleteTarget",
                    base.gameObject
                }));
            }
            // Every hit piece is reparented, whatever the stage; if it was a child of the current
            // cob, the child count checked next drops by one.
            raycastHit2D.transform.parent = GameObject.Find("CornFall").transform;
            // With the cob empty, pressing stops and the first bowl slides to x -10 in every
            // stage, not only stage one.
            if (GameManager.Instance.currentcorn.transform.childCount == 0)
            {
                this.i = 0;
                GameManager.Instance.readytopress = false;
				iTween.MoveTo(GameObject.Find("CornFallBowl1"), iTween.Hash(new object[]
				    {
					    "x",
					    -10,
					    "time",
					    1f,
					    "easeType",
					    iTween.EaseType.linear
				    }));
                if (GameManager.Instance.corn1)
                {
					iTween.RotateTo(GameObject.Find("CornFallBowl1"), iTween.Hash(new object[]
					    {
						    "z",
						    500,
						    "time",
						    0.5f,
						    "easeType",
						    iTween.EaseType.linear
					    }));
					// Stage one ends by setting corn2, not corn2start, so stage two is not started
					// from here.
					GameManager.Instance.corn1 = false;
					GameManager.Instance.corn2 = true;
				}
				
                if (GameManager.Instance.corn2start)
                {
					iTween.MoveTo(GameObject.Find("CornFallBowl2"), iTween.Hash(new object[]
					    {
						    "x",
						    -10,
						    "time",
						    1f,
						    "easeType",
						    iTween.EaseType.linear
					    }));
					iTween.RotateTo(GameObject.Find("CornFallBowl2"), iTween.Hash(new object[]
					    {
						    "z",
						    500,
						    "time",
						    0.5f,
						    "easeType",
						    iTween.EaseType.linear
					    }));
					// Clearing the start flag keeps this stage from firing again; corn3 is set for
					// what follows.
					GameManager.Instance.corn2start = false;
					GameManager.Instance.corn3 = true;
				}
				
                if (GameManager.Instance.corn3start)
                {
					iTween.MoveTo(GameObject.Find("CornFallBowl3"), iTween.Hash(new object[]
					    {
						    "x",
						    -10,
						    "time",
						    1f,
						    "easeType",
						    iTween.EaseType.linear
					    }));
					iTween.RotateTo(GameObject.Find("CornFallBowl3"), iTween.Hash(new object[]
					    {
						    "z",
						    500,
						    "time",
						    0.5f,
						    "easeType",
						    iTween.EaseType.linear
					    }));
                    
                    Utils.punch();
                    GameManager.Instance.corn3start = false;
				}
			}
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	/// <summary>
	/// iTween calls this by the name given in the hash, so the method must keep that name and stay
	/// on this component.
	/// </summary>
	public void postFall()
	{
		this.i++;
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
