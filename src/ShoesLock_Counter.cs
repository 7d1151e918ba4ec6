/*
 * Unlocks groups of items at scene start from saved progress. Start reads three PlayerPrefs
 * integer keys, and each key equal to 1 hides a group of lock objects and enables the BoxCollider
 * on the matching buttons. The keys are checked independently, so any mix of groups can be open.
 */
using UnityEngine;

public class ShoesLock_Counter : MonoBehaviour {

	public GameObject necklock1;
	public GameObject necklock2;
	public GameObject necklock3;
	public GameObject necklock4;
	public GameObject necklock5;
	public GameObject necklock6;
	public GameObject necklock7;

	public GameObject neckbtn1;
	public GameObject neckbtn2;
	public GameObject neckbtn3;
	public GameObject neckbtn4;
	public GameObject neckbtn5;
	public GameObject neckbtn6;
	public GameObject neckbtn7;

	public GameObject shoeslock1;
	public GameObject shoeslock2;
	public GameObject shoeslock3;
	public GameObject shoeslock4;
	public GameObject shoeslock5;

	public GameObject shoesbtn1;
	public GameObject shoesbtn2;
	public GameObject shoesbtn3;
	public GameObject shoesbtn4;
	public GameObject shoesbtn5;


	// Use this for initialization
	void Start () 
	{
		// GetInt returns 0 for a missing key, so on a first run every lock stays shown. lock1
		// opens neck and shoe items 1 to 3.
		if(PlayerPrefs.GetInt("lock1") == 1)
		{
			necklock1.SetActive(false);
			necklock2.SetActive(false);
			necklock3.SetActive(false);
			shoeslock1.SetActive(false);
			shoeslock2.SetActive(false);
			shoeslock3.SetActive(false);
			// Each button object must carry a BoxCollider; without one, GetComponent yields null
			// and setting enabled throws.
			neckbtn1.GetComponent<BoxCollider>().enabled = true;
			neckbtn2.GetComponent<BoxCollider>().enabled = true;
			neckbtn3.GetComponent<BoxCollider>().enabled = true;
			shoesbtn1.GetComponent<BoxCollider>().enabled = true;
			shoesbtn2.GetComponent<BoxCollider>().enabled = true;
			shoesbtn3.GetComponent<BoxCollider>().enabled = true;
		}

		// lock2 opens neck items 4 to 6 and shoe items 4 and 5, and does not need lock1 to be set.
		if(PlayerPrefs.GetInt("lock2") == 1)
		{
			necklock4.SetActive(false);
			necklock5.SetActive(false);
			necklock6.SetActive(false);
			shoeslock4.SetActive(false);
			shoeslock5.SetActive(false);
			neckbtn4.GetComponent<BoxCollider>().enabled = true;
			neckbtn5.GetComponent<BoxCollider>().enabled = true;
			neckbtn6.GetComponent<BoxCollider>().enabled = true;
			shoesbtn4.GetComponent<BoxCollider>().enabled = true;
			shoesbtn5.GetComponent<BoxCollider>().enabled = true;
		}

		// lock3 opens only neck item 7 and has no shoe counterpart.
		if(PlayerPrefs.GetInt("lock3") == 1)
		{
			necklock7.SetActive(false);
			neckbtn7.GetComponent<BoxCollider>().enabled = true;
		}
}

}
