/*
 * Shows the outfit picked earlier when the scene starts. Each of the four arrays is first hidden
 * in full, and then exactly one entry is shown. That entry's index comes from a static field of
 * Shoes_grid, dress_grid, Dool_Grid or Necless_Grid.
 */
using UnityEngine;

public class Dress_make : MonoBehaviour
{
    public GameObject[] shoes_active;
    public GameObject[] dress_active;
    public GameObject[] earrring_active;
    public GameObject[] necless_active;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < shoes_active.Length; i++)
        {
            shoes_active[i].SetActive(false);


        }
        // The stored index must lie within the array. For example, with shoes_value 2 only
        // shoes_active[2] stays visible.
        shoes_active[Shoes_grid.shoes_value].SetActive(true);




        for (int i1 = 0; i1 < dress_active.Length; i1++)
        {
            dress_active[i1].SetActive(false);


        }
        dress_active[dress_grid.dress_value].SetActive(true);


        for (int i2 = 0; i2 < earrring_active.Length; i2++)
        {
            earrring_active[i2].SetActive(false);


        }
        earrring_active[Dool_Grid.earring_plus].SetActive(true);



        for (int i3 = 0; i3 < necless_active.Length; i3++)
        {
            necless_active[i3].SetActive(false);


        }
        necless_active[Necless_Grid.necless_plus].SetActive(true);



    }

   
}
