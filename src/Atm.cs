/*
 * Plays a fixed ATM cutscene and then waits for a tap on a pulsing button before moving on through
 * the loading scene. Start shows a banner, sets the tk2d camera to stretch, walks the character
 * for 5 seconds and starts wait_animate. wait_animate runs a timeline of sounds, tweens, sprite
 * toggles and one reparenting, looking up each object by name at every step. next_btn plays
 * feedback and starts butn, which later sets LoadingScene.SceneNumber and loads "LoadingScene".
 */
using UnityEngine;
using System.Collections;

public class Atm : MonoBehaviour
{
    public GameObject character;
	// Use this for initialization
	void Start ()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // The walk takes 5 seconds; wait_animate is started with 5.2 so the arrival actions begin
        // just after the character stops.
        iTween.MoveTo(character,iTween.Hash("x",4.21f,"y",-0.07f,"islocal",true,"easetype",iTween.EaseType.linear,"time",5f));
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        StartCoroutine(wait_animate(5.2f));
	}
    IEnumerator wait_animate(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
            GameObject.Find("Welcome_Atm").GetComponent<AudioSource>().Play();
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            GameObject.Find("legs").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(2f);
            iTween.RotateTo(GameObject.Find("left-ahnd"), iTween.Hash("z", -140f, "islocal", true, "easetype", iTween.EaseType.linear, "time",3f));
        // The 3.2 second wait covers the 3 second hand rotation above, so the card turns only once
        // the hand is raised.
        yield return new WaitForSeconds(3.2f);
            iTween.RotateTo(GameObject.Find("card"), iTween.Hash("z", -39f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            // Raising the card's sortingOrder to 1 lets it draw above sprites with a lower order
            // while it moves into the slot.
            GameObject.Find("card").GetComponent<SpriteRenderer>().sortingOrder = 1;
        yield return new WaitForSeconds(2f);
            GameObject.Find("machinestart").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("card"), iTween.Hash("x", -0.37f, "y", -1.41f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2.0f));
        yield return new WaitForSeconds(2.5f);
            // The card's 2 second move has finished by the end of this 2.5 second wait, so hiding
            // its renderer makes it look taken into the machine.
            GameObject.Find("card").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("machinestart").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(4f);
            GameObject.Find("machinestart").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("dollar--copy"), iTween.Hash("x",-0.029f,"y",-0.91f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
            // As a child of left-ahnd, the dollar follows the hand's later rotations back to 0 and
            // then to -70.
            GameObject.Find("dollar--copy").transform.parent = GameObject.Find("left-ahnd").transform;
        yield return new WaitForSeconds(3.5f);
            GameObject.Find("machinestart").GetComponent<AudioSource>().Stop();
            iTween.RotateTo(GameObject.Find("left-ahnd"), iTween.Hash("z", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
        yield return new WaitForSeconds(3.5f);
            GameObject.Find("walking").GetComponent<AudioSource>().Play();
            GameObject.Find("legs").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(character,iTween.Hash("x",0.59f,"y",-0.07f,"islocal",true,"easetype",iTween.EaseType.linear,"time",5f));
        yield return new WaitForSeconds(6);
            GameObject.Find("legs").GetComponent<Animator>().enabled = false;
            GameObject.Find("walking").GetComponent<AudioSource>().Stop();
            iTween.RotateTo(GameObject.Find("left-ahnd"), iTween.Hash("z", -70f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.5f));
        yield return new WaitForSeconds(2);
            iTween.MoveTo(GameObject.Find("dollar--copy"), iTween.Hash("x", -0.22f, "y", -2.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
        yield return new WaitForSeconds(4);
            iTween.MoveTo(GameObject.Find("button_btn"), iTween.Hash("x",3.96f,"y",-2.59f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.0f));
            // pingPong loops the scale between its current size and 0.8 without end, so the button
            // keeps pulsing until the scene changes.
            iTween.ScaleTo(GameObject.Find("button_btn"), iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong, "time", 1.0f));
    }
    void next_btn()
    {
        GameObject.Find("next_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        // The scene change waits one second so the particles and click sound have time to play.
        StartCoroutine(butn(1.0f));
    }
    IEnumerator butn(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
               // SceneNumber is set before LoadLevel; as a static member it still holds 6 once
               // LoadingScene is running.
               LoadingScene.SceneNumber = 6;
               Application.LoadLevel("LoadingScene");
    }
}
