/*
 * Unlocks kite and thread choices from saved progress when the scene starts. Start reads the
 * PlayerPrefs integer keys "lock1" to "lock4". For each key equal to 1, it hides a group of lock
 * overlays and turns on the BoxCollider of the matching buttons. The keys are checked
 * independently, so a later group can open without an earlier one. A missing key reads as 0 and
 * leaves its group as the scene placed it.
 */
using UnityEngine;

public class Lock_Count : MonoBehaviour
{

    /// <summary>
    /// Lock overlays for the seven kite buttons; kitelockN covers kitebtnN.
    /// </summary>
    public GameObject kitelock1;
        public GameObject kitelock2;
        public GameObject kitelock3;
        public GameObject kitelock4;
        public GameObject kitelock5;
        public GameObject kitelock6;
        public GameObject kitelock7;


        /// <summary>
        /// Kite buttons. Their BoxCollider is switched on when their group unlocks, so that clicks
        /// can reach them.
        /// </summary>
        public GameObject kitebtn1;
        public GameObject kitebtn2;
        public GameObject kitebtn3;
        public GameObject kitebtn4;
        public GameObject kitebtn5;
        public GameObject kitebtn6;
        public GameObject kitebtn7;


        /// <summary>
        /// Lock overlays for the sixteen thread buttons, paired by number with threadbtn1 to
        /// threadbtn16.
        /// </summary>
        public GameObject threadlock1;
        public GameObject threadlock2;
        public GameObject threadlock3;
        public GameObject threadlock4;
        public GameObject threadlock5;
        public GameObject threadlock6;
        public GameObject threadlock7;
        public GameObject threadlock8;
        public GameObject threadlock9;
        public GameObject threadlock10;
        public GameObject threadlock11;
        public GameObject threadlock12;
        public GameObject threadlock13;
        public GameObject threadlock14;
        public GameObject threadlock15;
        public GameObject threadlock16;


        /// <summary>
        /// Thread buttons, enabled in groups of four: 1 to 4, 5 to 8, 9 to 12 and 13 to 16.
        /// </summary>
        public GameObject threadbtn1;
        public GameObject threadbtn2;
        public GameObject threadbtn3;
        public GameObject threadbtn4;
        public GameObject threadbtn5;
        public GameObject threadbtn6;
        public GameObject threadbtn7;
        public GameObject threadbtn8;
        public GameObject threadbtn9;
        public GameObject threadbtn10;
        public GameObject threadbtn11;
        public GameObject threadbtn12;
        public GameObject threadbtn13;
        public GameObject threadbtn14;
        public GameObject threadbtn15;
        public GameObject threadbtn16;

      
    // Start is called before the first frame update
    void Start()
    {

        
        // "lock1" opens kites 1 to 3 and threads 1 to 4. Any stored value other than exactly 1
        // leaves them locked.
        if (PlayerPrefs.GetInt("lock1") == 1)
        {
         
            // The two steps go together for each button: the overlay is hidden and the collider is
            // enabled. A button whose collider stays off can't take a click.
            kitelock1.SetActive(false);
                kitelock2.SetActive(false);
                kitelock3.SetActive(false);

                kitebtn1.GetComponent<BoxCollider>().enabled = true;
                kitebtn2.GetComponent<BoxCollider>().enabled = true;
                kitebtn3.GetComponent<BoxCollider>().enabled = true;

                threadlock1.SetActive(false);
                threadlock2.SetActive(false);
                threadlock3.SetActive(false);
                threadlock4.SetActive(false);

                threadbtn1.GetComponent<BoxCollider>().enabled = true;
                threadbtn2.GetComponent<BoxCollider>().enabled = true;
                threadbtn3.GetComponent<BoxCollider>().enabled = true;
                threadbtn4.GetComponent<BoxCollider>().enabled = true;



            }

            // "lock2" opens kites 4 to 6 and threads 5 to 8, whether or not "lock1" is set.
            if (PlayerPrefs.GetInt("lock2") ==1)
            {
                

            kitelock4.SetActive(false);
                kitelock5.SetActive(false);
                kitelock6.SetActive(false);

                kitebtn4.GetComponent<BoxCollider>().enabled = true;
                kitebtn5.GetComponent<BoxCollider>().enabled = true;
                kitebtn6.GetComponent<BoxCollider>().enabled = true;


                threadlock5.SetActive(false);
                threadlock6.SetActive(false);
                threadlock7.SetActive(false);
                threadlock8.SetActive(false);

                threadbtn5.GetComponent<BoxCollider>().enabled = true;
                threadbtn6.GetComponent<BoxCollider>().enabled = true;
                threadbtn7.GetComponent<BoxCollider>().enabled = true;
                threadbtn8.GetComponent<BoxCollider>().enabled = true;

            }

            // "lock3" opens only kite 7, the last kite, together with threads 9 to 12.
            if (PlayerPrefs.GetInt("lock3") == 1)
            {
                kitelock7.SetActive(false);

                kitebtn7.GetComponent<BoxCollider>().enabled = true;



                threadlock9.SetActive(false);
                threadlock10.SetActive(false);
                threadlock11.SetActive(false);
                threadlock12.SetActive(false);

                threadbtn9.GetComponent<BoxCollider>().enabled = true;
                threadbtn10.GetComponent<BoxCollider>().enabled = true;
                threadbtn11.GetComponent<BoxCollider>().enabled = true;
                threadbtn12.GetComponent<BoxCollider>().enabled = true;

            }

            // "lock4" has no kite left to open, so it unlocks threads 13 to 16 only.
            if (PlayerPrefs.GetInt("lock4") == 1)
            {
               

               

                threadlock13.SetActive(false);
                threadlock14.SetActive(false);
                threadlock15.SetActive(false);
                threadlock16.SetActive(false);

                threadbtn13.GetComponent<BoxCollider>().enabled = true;
                threadbtn14.GetComponent<BoxCollider>().enabled = true;
                threadbtn15.GetComponent<BoxCollider>().enabled = true;
                threadbtn16.GetComponent<BoxCollider>().enabled = true;
            }

        }
        

     
      
       

    }
