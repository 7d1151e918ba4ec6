/*
 * Does the same basket drop as Shoes_1 for another shoe and adds to Shoes_1.shoes_plus, so all
 * shoe scripts share one limit of three.
 */
using UnityEngine;

public class Shoes_2 : MonoBehaviour {
	
	public GameObject shoes;
	public GameObject basket;
	public GameObject point;

	// Use this for initialization
	void Start () {
		
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(Shoes_1.shoes_plus < 3)
		{
			if(col.gameObject.tag == "basket")
			{
				// Position is set in world space, so moving before or after reparenting leaves the
				// shoe at the same spot.
				shoes.transform.position = point.transform.position;
				shoes.transform.parent = basket.transform;
				Destroy(shoes.GetComponent<Drag_Game3>());
				shoes.GetComponent<SpriteRenderer>().sortingOrder = 1;
				Shoes_1.shoes_plus++;

				// Popup 10 shows only for the first shoe dropped while the shared flag is false.
				if (! PopUPHandler.Instance._IsShowPopUp2) 
				{
					PopUPHandler.Instance.StartShowPopUop (10);
					PopUPHandler.Instance._IsShowPopUp2 = true;
				}
			}	
		}
	}
}
