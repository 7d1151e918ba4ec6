/*
 * Shows one kite shape and one outfit each time the scene starts, and exits to the loading scene
 * after a one-second delay. The choice comes from a static counter that keeps its value across
 * scene loads. Restart and Menu each wait in a coroutine, write a scene number into
 * LoadingScene.SceneNumber, load LoadingScene and hide the win and lose panels.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Asset_Active : MonoBehaviour
{
    public static int kitevalue = 0;

    public GameObject[] Charki_Normal;

    public GameObject[] kiteshape;

    public GameObject win;

    public GameObject loose;

    public GameObject[] dresses;

    public void Start()
    {
        // The counter cycles 1 to 11: at 11 it drops to 0 and the increment makes it 1. Index 0 of
        // kiteshape and dresses is never shown here, so each array needs twelve entries.
        if (Asset_Active.kitevalue == 11)
        {
            Asset_Active.kitevalue = 0;
        }
        Asset_Active.kitevalue++;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        this.kiteshape[Asset_Active.kitevalue].SetActive(true);
        this.dresses[Asset_Active.kitevalue].SetActive(true);
    }

    public void Restart()
    {
        base.StartCoroutine(this.Wait_Restart(1f));
    }

    public void Menu()
    {
        base.StartCoroutine(this.Wait_Menu(1f));
    }

    private IEnumerator Wait_Menu(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // LoadScene finishes on the next frame, so the scene number set just after it is already
        // in place when the new scene loads.
        SceneManager.LoadScene("LoadingScene");
        LoadingScene.SceneNumber = 10;
        this.win.SetActive(false);
        this.loose.SetActive(false);
        Debug.Log("Menu");
    }

    private IEnumerator Wait_Restart(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
        this.win.SetActive(false);
        this.loose.SetActive(false);
        Debug.Log("restart");
    }
}
