/*
 * Snaps an item that touches the basket into place and records its index, under a limit of three
 * items shared with Dress_2. Clicking an item opens popup 10 once.
 */
using UnityEngine;

public class Dress_1 : MonoBehaviour {
    public GameObject dress;
    public GameObject basket;
    /// <summary>
    /// Count of placed items, also read and incremented by Dress_2. It is reset to 0 in each
    /// Dress_1 Start.
    /// </summary>
    public static int dress_plus;
    // Use this for initialization
    void Start () {
        dress_plus = 0;
    }
	

    public void OnTriggerEnter(Collider col)
    {
        if (dress_plus < 3)
        {        
            if (col.gameObject.tag == "basket")
            {
                // Position is set before parenting. Assigning Transform.parent keeps the world
                // position, and the 0.4 scale below becomes relative to the basket.
                dress.transform.position = GameObject.Find("kite1point").transform.position;
                dress.transform.parent = basket.transform;
                Destroy(dress.GetComponent<Drag_Game3>());
                // The object's name must be an integer or int.Parse throws; for example, a name of
                // 4 records index 3.
                var index = int.Parse(this.gameObject.name) - 1;
                GameManager.Instance.list1.Add(index);
                dress.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                dress_plus = dress_plus + 1;
                
                dress.GetComponent<SpriteRenderer>().sortingOrder = 1;
               
            }

        }
       
    }

    public void OnMouseDown()
    {
        if (PopUPHandler.Instance._IsShowPopUp2 == false)
        {
            PopUPHandler.Instance.StartShowPopUop(10);
            PopUPHandler.Instance._IsShowPopUp2 = true;
        }
    }

}
