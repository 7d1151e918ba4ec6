/*
 * Drops this jewel into the basket on contact and counts it in the shared jewel_1.jewel_plus,
 * which is capped at three. Clicking shows popup 3 while the handler's flag is unset.
 */
using UnityEngine;

public class jewel_3 : MonoBehaviour {

	public GameObject jewel;
	public GameObject basket;
	public GameObject point;

	// Use this for initialization
	void Start () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if(jewel_1.jewel_plus < 3)
		{
			if(col.gameObject.tag == "basket")
			{
				jewel.transform.parent = basket.transform;
				jewel.transform.position = point.transform.position;
				Destroy(jewel.GetComponent<Drag_Game3>());
				jewel_1.jewel_plus++;
				// Sort order 1 draws the jewel above sprites at the default order 0 in the same
				// layer.
				jewel.GetComponent<SpriteRenderer>().sortingOrder = 1;
			}	
		}
	}

	/// <summary>
	/// OnMouseDown needs a collider on this object. It fires on every click, but the flag limits
	/// popup 3 to one showing.
	/// </summary>
	public void OnMouseDown()
	{	
		if (! PopUPHandler.Instance._IsShowPopUp) 
		{
			PopUPHandler.Instance.StartShowPopUop (3);
			PopUPHandler.Instance._IsShowPopUp = true;
		}
	}

}
