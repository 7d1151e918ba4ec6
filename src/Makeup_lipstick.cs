/*
 * Handles choosing a lipstick in the same way as the blush picker. lipstick_btn returns the last
 * lipstick to its rest position, swaps the visible sprite, plays a particle at the button and
 * slides the new lipstick in over one second. It blocks every "boxoff" collider until 1.2 s later.
 * Setting nexctscene2 lets next_go bring in "button_next" once the eyeshade, blush and lens flags
 * are also true.
 */
using UnityEngine;

public class Makeup_lipstick : MonoBehaviour
{

    public GameObject[] lipstick;
    public static int lipstick_value;
    public GameObject[] lipsprite;
    public GameObject[] btnbox;
    public static bool nexctscene2;
    public GameObject[] liphit;
    public ParticleSystem hit;
    // Use this for initialization
    void Start()
    {
        lipstick_value = 0;
        nexctscene2 = false;
    }

    void lipstick_btn(int a)
    {

        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        // The earlier pick returns to local (-5.37, 0.35, 0) first, so only the newly chosen
        // lipstick sits at the target spot (-1.38, 1.08).
        lipstick[lipstick_value].transform.localPosition = new Vector3(-5.37f,0.3523871f, 0f);
        lipsprite[lipstick_value].SetActive(false);
        lipsprite[a - 1].SetActive(true);
        hit.gameObject.transform.position = liphit[a - 1].transform.position;
        hit.Play();
        iTween.MoveTo(lipstick[a - 1], iTween.Hash("x", -1.38f, "y", 1.08f, "islocal", true,
      "easetype", iTween.EaseType.linear, "time", 1f));

        // Stored 0-based: button 2 leaves lipstick_value at 1 for the next press to reset.
        lipstick_value = a - 1;
        my_function();
        nexctscene2 = true;
        // The 1.2 s delay outlasts the 1 s move, so buttons only respond again once the lipstick
        // has arrived.
        Invoke("my_functionon", 1.2f);
        Invoke("next_go", 1);
    
    }

    void next_go()
    {

        // Only the last of the four choices makes this true. Earlier calls do nothing.
        if ( makeup_eyeshade.nexctscene == true && Makeup_blushr.nexctscene1 == true && nexctscene2 == true && Eve_Lenz.nexctscene3 == true)
        {

            iTween.ScaleTo(GameObject.Find("button_next"), iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));

            iTween.MoveTo(GameObject.Find("button_next"), iTween.Hash("x", 3.650356f, "y", 2.622236f, "islocal", true,
            "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }
    void my_function()
    {
        btnbox = GameObject.FindGameObjectsWithTag("boxoff");

        foreach (GameObject button in btnbox)
        {
            button.GetComponent<BoxCollider>().enabled = false;
        }
    }
    void my_functionon()
    {
        btnbox = GameObject.FindGameObjectsWithTag("boxoff");

        foreach (GameObject button in btnbox)
        {
            button.GetComponent<BoxCollider>().enabled = true;
        }
    }


}
