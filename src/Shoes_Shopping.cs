/*
 * Runs the shopping scene. Start shows a banner, stretches the tk2d camera to fit, pulses the next
 * button and starts the mall sound after two seconds. Update watches the shared shoe and jewel
 * counts and moves the next button to a fixed local spot once both are three. The action_ pairs
 * start and stop the girl and camera walking toward one side, and next_btn plays effects, then
 * loads LoadingScene with SceneNumber 5 one second later.
 */
using UnityEngine;
using System.Collections;

public class Shoes_Shopping : MonoBehaviour
{

    public GameObject nexbtn;
    public GameObject girlbody;
    public GameObject cam_Move;
    // Use this for initialization
    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomRight);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        iTween.ScaleTo(nexbtn, iTween.Hash("x", 0.8f, "y", 0.8, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1.0f));
        // Invoke finds the method by name, so renaming sound_Wait stops the delayed sound.
        Invoke("sound_Wait", 2);
    }

    void sound_Wait()
    {
        GameObject.Find("shopping_mall").GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {
        // Once both counts are 3, this condition holds on every later frame, so MoveTo is called
        // again each frame with the same target.
        if (Shoes_1.shoes_plus == 3 && jewel_1.jewel_plus == 3)
        {
            iTween.MoveTo(nexbtn, iTween.Hash("x", 7.987, "y", 2.614f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
        }
    }

    void action_downnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        girlbody.GetComponent<Animator>().enabled = true;
        // Using speed rather than time makes the walk last longer over a longer distance; camera
        // and girl each move at one unit per second.
        iTween.MoveTo(cam_Move, iTween.Hash("x", 4.77f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 1.0f));
        iTween.MoveTo(girlbody, iTween.Hash("x", 1.63f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 1.0f));
    }

    void action_upnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Stop();
        girlbody.GetComponent<Animator>().enabled = false;
        // Stopping both tweens halts the walk where it is, so releasing mid-way leaves the camera
        // and girl between the ends.
        iTween.Stop(girlbody);
        iTween.Stop(cam_Move);
    }

    void action_downprevious()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        girlbody.GetComponent<Animator>().enabled = true;
        iTween.MoveTo(cam_Move, iTween.Hash("x", -4.75f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 1.0f));
        iTween.MoveTo(girlbody, iTween.Hash("x", -7.33f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 1.0f));
    }

    void action_upprevious()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Stop();
        girlbody.GetComponent<Animator>().enabled = false;
        iTween.Stop(girlbody);
        iTween.Stop(cam_Move);
    }

    void next_btn()
    {
        GameObject.Find("next_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        StartCoroutine(wait_next(1.0f));
    }

    IEnumerator wait_next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // SceneNumber is a static field, so the value set here survives the load of LoadingScene.
        LoadingScene.SceneNumber = 5;
        Application.LoadLevel("LoadingScene");
    }
}
