/*
 * Lets the player pick one item from a round grid, showing only the latest choice. Each pick plays
 * a click and a hit particle at the chosen slot and stops that button's Animator. Next plays both
 * particles and, one second later, loads loadingScene with scene number 8.
 */
using System.Collections;
using UnityEngine;

public class Main_Grid : MonoBehaviour
{
    public GameObject[] roundgrid;

    public static int roundgrid_plus;

    public GameObject[] mainhit;

    public ParticleSystem hit;

    public ParticleSystem hit1;

    public GameObject[] btn;

    private void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
        Main_Grid.roundgrid_plus = 0;
    }

    /// <summary>
    /// The argument is 1-based. For example, a = 2 hides roundgrid[roundgrid_plus], shows
    /// roundgrid[1], stops btn[1]'s Animator and stores 1. A button's Animator stays disabled after
    /// a later pick.
    /// </summary>
    private void grid_btn(int a)
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.roundgrid[Main_Grid.roundgrid_plus].SetActive(false);
        this.roundgrid[a - 1].SetActive(true);
        this.btn[a - 1].GetComponent<Animator>().enabled = false;
        this.hit.gameObject.transform.position = this.mainhit[a - 1].transform.position;
        this.hit.Play();
        Main_Grid.roundgrid_plus = a - 1;
    }

    private void next()
    {
        this.hit1.Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.hit.Play();
        base.StartCoroutine(this.Wait_Next(1f));
    }

    /// <summary>
    /// The scene number is set before the load so it is in place for the new scene.
    /// </summary>
    private IEnumerator Wait_Next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        LoadingScene.SceneNumber = 8;
        Application.LoadLevel("loadingScene");
    }
}
