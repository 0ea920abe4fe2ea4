/*
 * Lets the player drag the object with the mouse across the XY plane and raises one event on
 * press, one on each drag frame and one on release, so other components can react. The object's z
 * is held at 0 while it is dragged.
 */
using UnityEngine;

/// <summary>
/// The OnMouse callbacks only fire for objects with a collider, so a BoxCollider is required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;


    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    void OnMouseDown()
    {
        // Saves the gap between the object and the pointer's world point at press time. Adding it
        // back while dragging keeps the grab point under the pointer, instead of snapping the
        // object's centre to it.
        offset = gameObject.transform.position - //offset
          Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
