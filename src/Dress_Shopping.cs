/*
 * Runs the dress shopping scene. After showing a banner and stretching the camera to fit, it
 * starts the mall sound two seconds in. While a direction control is held, it walks the girl and
 * the camera left or right. Each press handler starts the walking sound, the girl's Animator and
 * two speed-based tweens, and the matching release handler stops all three, so the walk halts
 * wherever it is. Once Dress_1.dress_plus reaches 3, the next button pulses and slides into view.
 * Pressing it loads LoadingScene with scene number 4 after one second.
 */
using System.Collections;
using UnityEngine;

public class Dress_Shopping : MonoBehaviour
{
    public GameObject nexbtn;

    public GameObject girlbody;

    public GameObject cam_Move;

    private void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomRight);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // Invoke finds sound_Wait by name, so renaming that method silently stops the mall sound.
        base.Invoke("sound_Wait", 2f);
    }

    private void sound_Wait()
    {
        GameObject.Find("shopping_mall").GetComponent<AudioSource>().Play();
    }

    private void Update()
    {
        // This runs every frame, so while the count stays at 3 both tweens are issued again each
        // frame.
        if (Dress_1.dress_plus == 3)
        {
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
            iTween.MoveTo(this.nexbtn, iTween.Hash(new object[]
            {
                "x",
                8.9f,
                "y",
                2.13f,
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
    /// Press handler for walking forward: camera toward local x 4.77, girl toward x 1.63.
    /// </summary>
    private void action_downnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        this.girlbody.GetComponent<Animator>().enabled = true;
        // Speed rather than time keeps the walk at one unit per second, so a walk resumed after a
        // release takes only as long as the distance left.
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
    /// iTween.Stop freezes both tweens in place, so releasing midway leaves the girl and camera
    /// where they are, and the next press continues from there.
    /// </summary>
    private void action_upnext()
    {
        GameObject.Find("walking").GetComponent<AudioSource>().Stop();
        this.girlbody.GetComponent<Animator>().enabled = false;
        iTween.Stop(this.girlbody);
        iTween.Stop(this.cam_Move);
    }

    /// <summary>
    /// Backward walk: camera toward x -4.75 and girl toward x -7.33, again at speed 1.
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
    /// The scene number is written before the load so it is set when the loading scene starts.
    /// </summary>
    private IEnumerator wait_next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        LoadingScene.SceneNumber = 4;
        Application.LoadLevel("LoadingScene");
    }
}
