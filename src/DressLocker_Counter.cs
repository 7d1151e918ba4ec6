/*
 * Unlocks dress buttons at scene start from saved PlayerPrefs flags. Keys lock1, lock2 and lock3
 * each control one group: buttons 1–3, 4–6 and 7. When a key is 1, the group's lock overlays are
 * hidden and its BoxColliders enabled.
 */
using UnityEngine;

public class DressLocker_Counter : MonoBehaviour
{
    public GameObject dresslock1;

    public GameObject dresslock2;

    public GameObject dresslock3;

    public GameObject dresslock4;

    public GameObject dresslock5;

    public GameObject dresslock6;

    public GameObject dresslock7;

    public GameObject dressbtn1;

    public GameObject dressbtn2;

    public GameObject dressbtn3;

    public GameObject dressbtn4;

    public GameObject dressbtn5;

    public GameObject dressbtn6;

    public GameObject dressbtn7;

    private void Start()
    {
        // GetInt returns 0 for a missing key, so a group stays locked until its key is exactly 1.
        // Any other value leaves the scene's default state, and nothing here locks a group again.
        if (PlayerPrefs.GetInt("lock1") == 1)
        {
            this.dresslock1.SetActive(false);
            this.dresslock2.SetActive(false);
            this.dresslock3.SetActive(false);
            this.dressbtn1.GetComponent<BoxCollider>().enabled = true;
            this.dressbtn2.GetComponent<BoxCollider>().enabled = true;
            this.dressbtn3.GetComponent<BoxCollider>().enabled = true;
        }
        if (PlayerPrefs.GetInt("lock2") == 1)
        {
            this.dresslock4.SetActive(false);
            this.dresslock5.SetActive(false);
            this.dresslock6.SetActive(false);
            this.dressbtn4.GetComponent<BoxCollider>().enabled = true;
            this.dressbtn5.GetComponent<BoxCollider>().enabled = true;
            this.dressbtn6.GetComponent<BoxCollider>().enabled = true;
        }
        if (PlayerPrefs.GetInt("lock3") == 1)
        {
            this.dresslock7.SetActive(false);
            this.dressbtn7.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
