/*
 * Runs the main menu. Start removes a duplicate music object, shows a banner, stretches the tk2d
 * camera to the screen and starts looping iTween animations on the arm, the title and two buttons.
 * playbtn waits a second in LoadScene, sets LoadingScene.SceneNumber and loads that scene, keeping
 * the background music alive across the change. The rate and more buttons play a click and a
 * particle, then open a web page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    
    public GameObject arm;
    public GameObject title;
    public GameObject rate_us;
    public GameObject more_game;
    public ParticleSystem hit1;
    // The menu music kept from the first Play; later visits keep it playing instead of their own.
    static GameObject keptMusic;


   

    // Start is called before the first frame update
    void Start()
    {
      

        // When music was kept from an earlier visit, this scene's own "bg" child is destroyed so
        // that two tracks don't play at once.
        if (keptMusic != null) Destroy(GameObject.Find("sound").transform.Find("bg").gameObject);
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        // pingPong runs each tween back and forth for as long as the object lives. The arm swings
        // to -7 degrees on z and back, one way per second.
        iTween.RotateTo(arm, iTween.Hash("z", -7f, "islocal", true,
          "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));

        // The title pulses twice as fast as the arm, with half a second each way.
        iTween.ScaleTo(title, iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.5f));

        iTween.ScaleTo(rate_us, iTween.Hash("x", 0.9f, "y", 0.9f, "islocal", true,
           "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.5f));


        iTween.ScaleTo(more_game, iTween.Hash("x", 0.9f, "y", 0.9f, "islocal", true,
           "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.5f));




    }

    public void playbtn()
    {
        hit1.Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        // The one-second wait lets the particle and the click sound play before the scene is left.
        StartCoroutine(LoadScene(1f));

    }


    public void Rate_Us()
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        GameObject.Find("rate").GetComponent<ParticleSystem>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dressup.salon");
    }

    public void More_Game()
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        GameObject.Find("more").GetComponent<ParticleSystem>().Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    System.Collections.IEnumerator LoadScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // The value is handed over through LoadingScene's static field, so it has to be set before
        // the load call.
        LoadingScene.SceneNumber = 1000;
        Application.LoadLevel("LoadingScene");
        // Keeps the background music object alive across the scene change so it keeps playing; only
        // a root object can be kept, so it leaves its parent first.
        if (keptMusic != null) yield break;
        // This runs only on the first trip from the menu. After that, keptMusic already holds the
        // object and the coroutine stops above.
        GameObject music = GameObject.Find("sound").transform.Find("bg").gameObject;
        music.transform.parent = null;
        DontDestroyOnLoad(music);
        keptMusic = music;
    }

    void Policy()
    {

        Application.OpenURL("https://studio.example/privacy_policy");
    }


}
