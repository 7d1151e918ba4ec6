/*
 * Places and drags dots under the pointer and treats a short tap as a pick. A press spawns a green
 * child dot; while held, the dot follows the pointer as long as a 2D ray there meets a collider
 * not tagged colorBars. A release within 0.1 units of the press point deletes the dot and casts a
 * ray, and Update then turns that hit's sprite green once, with stop blocking repeats.
 */
using UnityEngine;

public class dotGenerator : MonoBehaviour {

    public GameObject dot;

    private GameObject currentDot;

    private Vector3 location;

    private Vector3 startingLocation;

    private RaycastHit2D hit;

    private float currentZindex;

    private bool stop=true;

    void Update () {

        location = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Each new dot gets a z 0.01 lower than the last, and the pointer works at that same z.
        location.z = currentZindex;

        if (Input.GetMouseButtonDown(0))
        {

            onTouchBegan();
        }
        else if (Input.GetMouseButtonUp(0))
        {

            onTouchEnded();
        }         
        else if (Input.GetMouseButton(0))
        {
			RaycastHit2D checkIfTouchColorBars = Physics2D.Raycast(location, Vector3.forward * 20);
           

			Debug.DrawLine(location, Vector3.forward * 20, Color.green);



			if (checkIfTouchColorBars.collider!=null && checkIfTouchColorBars.collider.tag!="colorBars")
            {
				
				if (currentDot == null)
				{
					onTouchBegan ();
				} 


				currentDot.transform.position = location;

            }
			else if (checkIfTouchColorBars.collider==null && currentDot!=null)
			{
				// Only the reference is dropped; the dot stays, so returning over a collider
				// spawns a new one.
				currentDot = null;
			}



        }


        if (hit.collider != null && !stop && hit.collider.tag!="colorBars")
        {
            Debug.Log ("Collided With " + hit.collider.gameObject.name);
            hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.green;
            stop = true;
        }

    }

    void onTouchBegan()
    {

        currentDot = Instantiate(dot,location,Quaternion.Euler(Vector3.zero)) as GameObject;
        currentDot.GetComponent<Renderer>().material.color = Color.green;
        currentDot.transform.parent = gameObject.transform;
        currentZindex -= 0.01f;
        currentDot.transform.position = new Vector3(currentDot.transform.position.x, currentDot.transform.position.y, currentZindex);


        startingLocation = location;
    }


    void onTouchEnded()
    {
        if (Vector3.Distance(startingLocation, location) < 0.1f)
        {

            Destroy(currentDot);

            hit = Physics2D.Raycast(location, Vector3.forward * 20);
            Debug.DrawLine(location, Vector3.forward * 20);

            stop = false;
        }
    }
}
