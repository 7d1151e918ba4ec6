/*
 * Snaps a shoe into the basket when it touches it and counts it in the static shoes_plus. Shoes_2,
 * Shoes_3 and Shoes_Shopping share this count.
 */
using UnityEngine;

public class Shoes_1 : MonoBehaviour {

	public GameObject shoes;
	public GameObject basket;
	public GameObject point;
	public static int shoes_plus;
	
	// Use this for initialization
	void Start () 
	{
		// Static fields outlive scene loads, so this reset clears the count left from an earlier
		// visit.
		shoes_plus = 0;
	}
	
	public void OnTriggerEnter(Collider col)
	{
		// At most three shoes are taken in total; once shoes_plus is 3, a further touch does
		// nothing.
		if(shoes_plus < 3)
		{
			if(col.gameObject.tag == "basket")
			{
 				shoes.transform.parent = basket.transform;
				shoes.transform.position = point.transform.position;
				Destroy(shoes.GetComponent<Drag_Game3>());
				shoes_plus++;
				shoes.GetComponent<SpriteRenderer>().sortingOrder = 1;

				if (! PopUPHandler.Instance._IsShowPopUp2) 
				{
					PopUPHandler.Instance.StartShowPopUop (10);
					PopUPHandler.Instance._IsShowPopUp2 = true;
				}
			}	
		}
	}
}
