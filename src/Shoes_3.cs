/*
 * Is a third copy of the shoe basket drop, sharing Shoes_1.shoes_plus and its limit of three.
 */
using UnityEngine;

public class Shoes_3 : MonoBehaviour {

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
				shoes.transform.parent = basket.transform;
				shoes.transform.position = point.transform.position;
				Destroy(shoes.GetComponent<Drag_Game3>());
				shoes.GetComponent<SpriteRenderer>().sortingOrder = 1;
				// Shoes_Shopping waits until this count reaches 3 and jewel_1.jewel_plus also
				// reaches 3.
				Shoes_1.shoes_plus++;

				if (! PopUPHandler.Instance._IsShowPopUp2) 
				{
					PopUPHandler.Instance.StartShowPopUop (10);
					PopUPHandler.Instance._IsShowPopUp2 = true;
				}
			}	
		}
	}
}
