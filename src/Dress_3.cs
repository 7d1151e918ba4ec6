/*
 * Places a dragged dress in the basket when it touches a collider tagged basket and records its
 * number in GameManager.Instance.list1. Clicking it opens a popup.
 */
using System;
using UnityEngine;

public class Dress_3 : MonoBehaviour
{
    public GameObject dress;

    public GameObject basket;

    private void Start()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        // Dress_1.dress_plus is a shared count capped at 3; once three items are placed, further
        // contacts are ignored.
        if (Dress_1.dress_plus < 3 && col.gameObject.tag == "basket")
        {
            this.dress.transform.position = GameObject.Find("kite3point").transform.position;
            this.dress.transform.parent = this.basket.transform;
            // Removing Drag_Game3 keeps the placed dress from being dragged out again.
            UnityEngine.Object.Destroy(this.dress.GetComponent<Drag_Game3>());
            // The object's name must parse as an integer, so a piece named "4" records index 3; a
            // non-numeric name makes int.Parse throw.
            int index = int.Parse(base.gameObject.name) - 1;
            GameManager.Instance.list1.Add(index);
            Dress_1.dress_plus++;
            this.dress.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            this.dress.GetComponent<SpriteRenderer>().sortingOrder = 1;
        }
    }

    public void OnMouseDown()
    {
        if (!PopUPHandler.Instance._IsShowPopUp2)
        {
            PopUPHandler.Instance.StartShowPopUop(10);
            PopUPHandler.Instance._IsShowPopUp2 = true;
        }
    }
}
