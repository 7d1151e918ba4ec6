/*
 * Places a dragged kite in the basket at kite1point when it touches a collider tagged basket and
 * records its number in GameManager.Instance.lst. Clicking it opens a popup.
 */
using System;
using UnityEngine;

public class Kite_1 : MonoBehaviour
{
    public GameObject kite;

    public GameObject basket;

    public static int kite_plus;

    private void Start()
    {
        // Resets the counter that kite_2 and kite_3 also increment, so the three placements share
        // one cap of 3 per scene load.
        Kite_1.kite_plus = 0;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (Kite_1.kite_plus < 3 && col.gameObject.tag == "basket")
        {
            this.kite.transform.position = GameObject.Find("kite1point").transform.position;
            UnityEngine.Object.Destroy(this.kite.GetComponent<Drag_Game3>());
            // The name must be numeric; an object named "2" adds index 1 to the list.
            int index = int.Parse(base.gameObject.name) - 1;
            GameManager.Instance.lst.Add(index);
            Debug.Log(index);
            this.kite.transform.parent = this.basket.transform;
            // Scale is applied after parenting, so 0.6 is relative to the basket.
            this.kite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            Kite_1.kite_plus++;
        }
    }

    public void OnMouseDown()
    {
        if (!PopUPHandler.Instance._IsShowPopUp1)
        {
            PopUPHandler.Instance.StartShowPopUop(3);
            PopUPHandler.Instance._IsShowPopUp1 = true;
        }
    }
}
