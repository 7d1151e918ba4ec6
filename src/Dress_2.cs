/*
 * Same basket handling as Dress_1, but it snaps to kite2point and counts against
 * Dress_1.dress_plus, so both share one limit of three items.
 */
using UnityEngine;

public class Dress_2 : MonoBehaviour {

    public GameObject dress;
    public GameObject basket;
    // Use this for initialization
    void Start () {
	
	}
	
	

    public void OnTriggerEnter(Collider col)
    {
        // The limit is checked before the tag, so a fourth item touching the basket is ignored.
        if (Dress_1.dress_plus < 3)
        {
            if (col.gameObject.tag == "basket")
            {
                dress.transform.position = GameObject.Find("kite2point").transform.position;
                dress.transform.parent = basket.transform;
                Destroy(dress.GetComponent<Drag_Game3>());
                var index = int.Parse(this.gameObject.name) - 1;
                GameManager.Instance.list1.Add(index);
                dress.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                Dress_1.dress_plus = Dress_1.dress_plus + 1;
    
                dress.GetComponent<SpriteRenderer>().sortingOrder = 1;
                
            }
        }
       
    }

    /// <summary>
    /// Shows popup 10 only while the shared flag is false, then sets it, so later clicks on any
    /// Dress_1 or Dress_2 item do nothing here.
    /// </summary>
    public void OnMouseDown()
    {
        if (PopUPHandler.Instance._IsShowPopUp2 == false)
        {
            PopUPHandler.Instance.StartShowPopUop(10);
            PopUPHandler.Instance._IsShowPopUp2 = true;
        }
    }
}
