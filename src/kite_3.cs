/*
 * Places a dragged kite in the basket at kite3point when it touches a basket-tagged collider and
 * records its number in GameManager.Instance.lst. Clicking it opens a popup.
 */
using System;
using UnityEngine;

public class kite_3 : MonoBehaviour
{
    public GameObject kite;

    public GameObject basket;

    private void Start()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        // Uses the counter that Kite_1 resets, so all three kite scripts share one cap of 3.
        if (Kite_1.kite_plus < 3 && col.gameObject.tag == "basket")
        {
            this.kite.transform.position = GameObject.Find("kite3point").transform.position;
            this.kite.transform.parent = this.basket.transform;
            UnityEngine.Object.Destroy(this.kite.GetComponent<Drag_Game3>());
            // The object name must be numeric, or int.Parse throws; "6" records index 5.
            int index = int.Parse(base.gameObject.name) - 1;
            GameManager.Instance.lst.Add(index);
            Debug.Log(index);
            Kite_1.kite_plus++;
            this.kite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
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
