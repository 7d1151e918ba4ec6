/*
 * Places a dragged jewel in the basket. On touching a "basket" trigger while fewer than three
 * jewels are in, the jewel becomes the basket's child at the point object, loses Drag_Game3, draws
 * at sorting order 1 and raises jewel_plus.
 */
using UnityEngine;

public class jewel_1 : MonoBehaviour
{
    public GameObject jewel;
    public GameObject basket;
    public GameObject point;

    /// <summary>
    /// Count shared with jewel_2 and reset in Start.
    /// </summary>
    public static int jewel_plus;
    // Start is called before the first frame update
    void Start()
    {
        jewel_plus = 0;
    }

    public void OnTriggerEnter(Collider col)
    {

        if (jewel_plus < 3 && col.gameObject.tag == "basket")
        {

            jewel.transform.parent = basket.transform;
            jewel.transform.position = point.transform.position;
            Destroy(jewel.GetComponent<Drag_Game3>());
            // Sorting order 1 draws the jewel above sprites left at order 0.
            jewel.GetComponent<SpriteRenderer>().sortingOrder = 1;
            jewel_plus++;

        }


    }



    public void OnMouseDown()
    {

        if (!PopUPHandler.Instance._IsShowPopUp)
        {
            PopUPHandler.Instance.StartShowPopUop(3);
            PopUPHandler.Instance._IsShowPopUp = true;
        }
    }




}
