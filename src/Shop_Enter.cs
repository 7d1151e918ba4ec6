/*
 * Plays the shop entry. After two seconds, the girl's Animator and the walking sound start while
 * she shrinks and moves to a fixed local spot over seven seconds. Then LoadingScene loads with
 * SceneNumber 2.
 */
using UnityEngine;
using System.Collections;

public class Shop_Enter : MonoBehaviour
{
    public GameObject girl;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        StartCoroutine(girl_move(2.0f));
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
    }
    IEnumerator girl_move(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        girl.GetComponent<Animator>().enabled = true;
        GameObject.Find("walking").GetComponent<AudioSource>().Play();
        iTween.ScaleTo(girl, iTween.Hash("x", 0.1f, "y", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 7.0f));
        iTween.MoveTo(girl, iTween.Hash("x", 0.381f, "y", -0.308f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 7.0f));
        // Waiting 7.2 seconds outlasts the seven-second tweens, so the load starts after they
        // finish.
        yield return new WaitForSeconds(7.2f);
        LoadingScene.SceneNumber = 2;
        Application.LoadLevel("LoadingScene");
    }
}
