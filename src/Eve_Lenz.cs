/*
 * Handles choosing an eye lens. evelenz_btn takes a 1-based number, hides the lens that eve_value
 * pointed at, shows the new one, plays a particle at the matching eyehit point and sets
 * nexctscene3. One second later next_go checks this flag together with the eyeshade, blush and
 * lipstick flags. Once all four are true, it makes "button_next" pulse and slide to a fixed local
 * position.
 */
using UnityEngine;

public class Eve_Lenz : MonoBehaviour
{

    public GameObject[] Evelenz;

    public static int eve_value;
    public static bool nexctscene3;
    public GameObject[] eyehit;
    public ParticleSystem hit;


    // Start is called before the first frame update
    void Start()
    {
        eve_value = 0;
        nexctscene3 = false;
    }

    void evelenz_btn(int a)
    {

        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        Evelenz[eve_value].SetActive(false);
        Evelenz[a - 1].SetActive(true);
        hit.gameObject.transform.position = eyehit[a - 1].transform.position;
        hit.Play();

        eve_value = a - 1;
        nexctscene3 = true;
        Invoke("next_go", 1);

    }

    void next_go()
    {
        if (makeup_eyeshade.nexctscene == true && Makeup_blushr.nexctscene1 == true && Makeup_lipstick.nexctscene2 == true && nexctscene3 == true)
        {
        
            // With pingPong, the scale to 0.8 keeps going back and forth for as long as the button
            // lives. The move below runs only once, over one second.
            iTween.ScaleTo(GameObject.Find("button_next"), iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true,
        "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));

            iTween.MoveTo(GameObject.Find("button_next"), iTween.Hash("x", 3.650356f, "y", 2.622236f, "islocal", true,
            "easetype", iTween.EaseType.linear, "time", 1f));

        }   
    }
}
