/*
 * Handles choosing an eyeshade. blush_btn returns the last eyeshade to its rest spot, swaps the
 * shown sprite, slides the new eyeshade into place with iTween and plays a particle at its button.
 * All "boxoff" colliders stay off until off_col turns them back on. The static nexctscene flag is
 * tested together with the blush, lipstick and lens flags, and once all four are set "button_next"
 * appears.
 */
using UnityEngine;

public class makeup_eyeshade : MonoBehaviour
{

    public GameObject[] eyeshade;
    public static int eyeshade_plus;
    public GameObject[] eyeshade_sprite;
    public GameObject[] btnbox;
    public static bool nexctscene;
    public GameObject[] eyeshadehit;
    public ParticleSystem hit;

    // Use this for initialization
    void Start()
    {
        eyeshade_plus = 0;
        nexctscene = false;

    }
    /// <summary>
    /// Example: if the last pick was 3 and a = 1, element 2 returns to (-1.96, 0, 0), sprite 0
    /// shows, element 0 slides to (-0.9, 2.17) and eyeshade_plus becomes 0.
    /// </summary>
    void blush_btn(int a)
    {

        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        eyeshade[eyeshade_plus].transform.localPosition = new Vector3(-1.96f, 0f, 0f);
        eyeshade_sprite[eyeshade_plus].SetActive(false);
        eyeshade_sprite[a - 1].SetActive(true);
        iTween.MoveTo(eyeshade[a - 1], iTween.Hash("x", -0.9f, "y", 2.17f, "islocal", true,
      "easetype", iTween.EaseType.linear, "time", 1f));
        hit.gameObject.transform.position = eyeshadehit[a - 1].transform.position;
        hit.Play();
        eyeshade_plus = a - 1;
        my_function();
        nexctscene = true;
        // off_col runs at 1.2 s, just after the 1 s slide, so buttons can't be pressed mid-move.
        // next_go checks the flags at 1 s.
        Invoke("off_col", 1.2f);
        Invoke("next_go", 1);
     
    }
    void next_go()
    {
       
        // Whichever of the four pickers is used last finds all the flags true and starts the
        // button animation.
        if ( nexctscene == true && Makeup_blushr.nexctscene1 == true && Makeup_lipstick.nexctscene2 == true && Eve_Lenz.nexctscene3 == true)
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

    /// <summary>
    /// Despite its name, this re-enables the colliders, undoing my_function.
    /// </summary>
    void off_col()
    {
        btnbox = GameObject.FindGameObjectsWithTag("boxoff");

        foreach (GameObject button in btnbox)
        {
            button.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
