/*
 * Places a dragged kite in the basket at kite2point when it touches a basket-tagged collider and
 * records its number in GameManager.Instance.lst. Clicking it opens a popup.
 */
using System;
using UnityEngine;

public class kite_2 : MonoBehaviour
{
    public GameObject kite;

    public GameObject basket;

    private void Start()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        // Shares Kite_1.kite_plus, so kite_1, kite_2 and kite_3 together place at most three
        // kites.
        if (Kite_1.kite_plus < 3 && col.gameObject.tag == "basket")
        {
            this.kite.transform.position = GameObject.Find("kite2point").transform.position;
            UnityEngine.Object.Destroy(this.kite.GetComponent<Drag_Game3>());
            // The name must parse as an integer; "3" records index 2.
            int index = int.Parse(base.gameObject.name) - 1;
            GameManager.Instance.lst.Add(index);
            Debug.Log(index);
            this.kite.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            this.kite.transform.parent = this.basket.transform;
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
