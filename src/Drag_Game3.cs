/*
 * Lets the player drag a sprite with the mouse. A press raises its sorting order, shows the
 * "indicator" sprite, stores its start position in the shared GameManager and fires a down event.
 * Dragging moves it and fires a move event. Release hides the indicator, snaps the object back to
 * the stored position and fires an up event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag_Game3 : MonoBehaviour
{

    Vector3 screenPoint;
    Vector3 offset;

    public event Action ActionDownEvent = null;

    public event Action ActionMoveEvent = null;

    public event Action ActionUpEvent = null;

    void OnMouseDown()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // Keeping the gap between the object and the pointer's world point stops the object from
        // jumping to centre under the cursor when the drag starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 cur_point = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cur_pos = Camera.main.ScreenToWorldPoint(cur_point) + offset;
        transform.position = cur_pos;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {

        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
        gameObject.transform.position = GameManager.Instance.is_old_position;
        Cursor.visible = true;



        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
