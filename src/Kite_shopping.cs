/*
 * Runs the kite shopping scene. Like the dress shop, it shows a banner, starts the mall sound
 * after two seconds, and walks the girl and camera while a direction control is held. Here the
 * next button starts its ping-pong pulse at once. It slides into place only when three kites are
 * placed (Kite_1.kite_plus) and Thread_1.thread_plus equals 4. Pressing it loads LoadingScene with
 * scene number 3 after one second.
 */
using System.Collections;
using UnityEngine;

public class Kite_shopping : MonoBehaviour
{
    public GameObject nexbtn;

    public GameObject girlbody;

    public GameObject cam_Move;

    private void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomRight);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // The pulse loops from the start, independent of whether the button has moved into view.
        iTween.ScaleTo(this.nexbtn, iTween.Hash(new object[]
        {
            "x",
            0.8f,
            "y",
            0.8,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            1f
        }));
        base.Invoke("sound_Wait", 2f);
    }

    private void sound_Wait()
    {
        GameObject.Find("shopping_mall").GetComponent<AudioSource>().Play();
    }

    private void Update()
    {
        // Checked every frame; while both counts hold, the MoveTo is reissued each frame.
        if (Kite_1.kite_plus == 3 && Thread_1.thread_plus == 4)
        {
            iTween.MoveTo(this.nexbtn, iTween.Hash(new object[]
            {
                "x",
                7.987,
                "y",
                2.614f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
        }
    }

    /// <summary>
    /// Press handler: starts the walking sound and the girl's Animator, then tweens the camera
    /// toward x 4.77 and the girl toward x 1.63 at one unit per second.
    /// </summary>
    private void action_downnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        this.girlbody.GetComponent<Animator>().enabled = true;
        iTween.MoveTo(this.cam_Move, iTween.Hash(new object[]
        {
            "x",
            4.77f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "speed",
            1f
        }));
        iTween.MoveTo(this.girlbody, iTween.Hash(new object[]
        {
            "x",
            1.63f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "speed",
            1f
        }));
    }

    /// <summary>
    /// Release handler: iTween.Stop leaves both objects mid-walk, and the next press resumes from
    /// there.
    /// </summary>
    private void action_upnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Stop();
        this.girlbody.GetComponent<Animator>().enabled = false;
        iTween.Stop(this.girlbody);
        iTween.Stop(this.cam_Move);
    }

    /// <summary>
    /// Backward counterpart, toward camera x -4.75 and girl x -7.33.
    /// </summary>
    private void action_downprevious()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        this.girlbody.GetComponent<Animator>().enabled = true;
        iTween.MoveTo(this.cam_Move, iTween.Hash(new object[]
        {
            "x",
            -4.75f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "speed",
            1f
        }));
        iTween.MoveTo(this.girlbody, iTween.Hash(new object[]
        {
            "x",
            -7.33f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "speed",
            1f
        }));
    }

    private void action_upprevious()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Stop();
        this.girlbody.GetComponent<Animator>().enabled = false;
        iTween.Stop(this.girlbody);
        iTween.Stop(this.cam_Move);
    }

    private void next_btn()
    {
        GameObject.Find("next_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        base.StartCoroutine(this.wait_next(1f));
    }

    /// <summary>
    /// SceneNumber is set before the load so it is in place when the loading scene starts.
    /// </summary>
    private IEnumerator wait_next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        LoadingScene.SceneNumber = 3;
        Application.LoadLevel("LoadingScene");
    }
}
