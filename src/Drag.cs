/*
 * Drags its object with the mouse in the XY plane, raising down, move and up events for listeners.
 */
using UnityEngine;
using System;
[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    #region Events
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    #endregion

    private Vector3 screenPoint;
    private Vector3 offset;
    
 
    void OnMouseDown()
    {
        // The grab offset keeps the object from snapping its pivot to the cursor once dragging
        // starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (ActionDownEvent != null) ActionDownEvent();
     
    }
    
    void OnMouseDrag()
    {
      
        Vector3 curPos = new Vector3( Input.mousePosition.x,  Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition =Camera.main.ScreenToWorldPoint(curPos) + offset;
        // z is pinned to 0 to keep the object on one depth plane.
        gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);
       
		if (ActionMoveEvent != null) ActionMoveEvent();
    }
    
    void OnMouseUp()
    {
		Cursor.visible = true;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
