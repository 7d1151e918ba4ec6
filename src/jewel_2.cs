/*
 * Places a second jewel in the basket the same way as jewel_1. It raises jewel_1.jewel_plus, so
 * both jewels share its limit of three and its reset in jewel_1's Start. A click calls
 * StartShowPopUop(3) when no pop-up is flagged.
 */
using UnityEngine;

public class jewel_2 : MonoBehaviour
{

    public GameObject jewel;
    public GameObject basket;
    public GameObject point;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    public void OnTriggerEnter(Collider col)
    {

        if (jewel_1.jewel_plus < 3 && col.gameObject.tag == "basket")
        {

            jewel.transform.position = point.transform.position;
            // The world position is set first, and parenting keeps it there while the jewel
            // follows the basket.
            jewel.transform.parent = basket.transform;
            Destroy(jewel.GetComponent<Drag_Game3>());
            jewel.GetComponent<SpriteRenderer>().sortingOrder = 1;
            jewel_1.jewel_plus++;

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
