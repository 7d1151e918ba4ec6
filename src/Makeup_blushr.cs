/*
 * Handles choosing a blush. blushr_btn moves the last chosen blush back to its rest position,
 * swaps the shown sprite, slides the new blush into place with iTween and plays a particle at the
 * button. The "boxoff" colliders are off during the slide. The static nexctscene1 flag is read
 * together with the flags of makeup_eyeshade, Makeup_lipstick and Eve_Lenz, and whichever choice
 * completes all four brings in "button_next".
 */
using UnityEngine;

public class Makeup_blushr : MonoBehaviour
{
    public GameObject[] blushr;
    public static int blushr_plus;
    public GameObject[] blushrsprite;
    public GameObject[] btnbox;
    public static bool nexctscene1;
    public GameObject[] blushhit;
    public ParticleSystem hit;


    // Start is called before the first frame update
    void Start()
    {
        blushr_plus = 0;
        nexctscene1 = false;
    }
    void blushr_btn(int a)
    {

        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        // The previous pick goes back to local (-1.74, 0, 0) before the new one moves. On the
        // first press blushr_plus is 0, so element 0 is the one reset.
        blushr[blushr_plus].transform.localPosition = new Vector3(-1.74f, 0f, 0f);
        blushrsprite[blushr_plus].SetActive(false);
        blushrsprite[a - 1].SetActive(true);
        iTween.MoveTo(blushr[a - 1], iTween.Hash("x", -0.61f, "y", 2.15f, "islocal", true,
      "easetype", iTween.EaseType.linear, "time", 1f));

        hit.gameObject.transform.position = blushhit[a - 1].transform.position;
        hit.Play();

        blushr_plus = a - 1;
        my_function();
        // Colliders come back at 1.2 s, after the 1 s tween has ended. This keeps a new press from
        // starting while a blush is still moving.
        Invoke("my_functionon",1.2f);
        nexctscene1 = true;
        Invoke("next_go", 1);
    
    }
    void next_go()
    {
        // The same four-flag test appears in all four classes, and each class resets its own flag
        // to false in Start.
        if (makeup_eyeshade.nexctscene == true && nexctscene1 == true && Makeup_lipstick.nexctscene2 == true && Eve_Lenz.nexctscene3 == true)
        {
          
            iTween.ScaleTo(GameObject.Find("button_next"), iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));

            iTween.MoveTo(GameObject.Find("button_next"), iTween.Hash("x", 3.650356f, "y", 2.622236f, "islocal", true,
            "easetype", iTween.EaseType.linear, "time", 1f));

        }

    
    }

    void my_function()
    {
        // The tag search is redone on every call, so it picks up whichever "boxoff" objects exist
        // at that moment. Each one must carry a BoxCollider.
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
