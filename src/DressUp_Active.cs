/*
 * Shows the chosen item of each outfit category when the scene starts. For each of the eight
 * arrays it deactivates every entry, then activates the one at the index held in a static field of
 * another class. Once Start completes, each category has exactly one active entry.
 */
using UnityEngine;

public class DressUp_Active : MonoBehaviour {

	public GameObject[] shoes_active;
	public GameObject[] dress_active;
	public GameObject[] earrring_active;
	public GameObject[] necless_active;
	public GameObject[] blush;
	public GameObject[] eyeshade;
	public GameObject[] lipstick;
	public GameObject[] eyelenz;

	// Use this for initialization
	void Start () 
	{

		for(int i = 0; i < shoes_active.Length; i++)
		{
			shoes_active[i].SetActive(false);
		}
		// The static index must lie in 0 to Length-1. With three shoes and shoes_value 3, this
		// line throws an IndexOutOfRangeException, which ends Start and leaves every later
		// category fully hidden.
		shoes_active[Shoes_grid.shoes_value].SetActive(true);

		for(int i = 0; i < dress_active.Length; i++)
		{
			dress_active[i].SetActive(false);
		}
		dress_active[dress_grid.dress_value].SetActive(true);

		for(int i = 0; i < earrring_active.Length; i++)
		{
			earrring_active[i].SetActive(false);
		}
		earrring_active[Dool_Grid.earring_plus].SetActive(true);


		for(int i = 0; i < necless_active.Length; i++)
		{
			necless_active[i].SetActive(false);
		}
		necless_active[Necless_Grid.necless_plus].SetActive(true);


		for(int i = 0; i < blush.Length; i++)
		{
			blush[i].SetActive(false);
		}
		blush[Makeup_blushr.blushr_plus].SetActive(true);

		for(int i = 0; i < eyeshade.Length; i++)
		{
			eyeshade[i].SetActive(false);
		}
		eyeshade[makeup_eyeshade.eyeshade_plus].SetActive(true);


		for(int i = 0; i < lipstick.Length; i++)
		{
			lipstick[i].SetActive(false);
		}
		lipstick[Makeup_lipstick.lipstick_value].SetActive(true);


		for(int i = 0; i < eyelenz.Length; i++)
		{
			eyelenz[i].SetActive(false);
		}
		eyelenz[Eve_Lenz.eve_value].SetActive(true);
	}
}
