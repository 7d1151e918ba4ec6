/*
 * Lets the player pick one of three make-up grids. grid_btn takes a 1-based number, shows the
 * matching grid and grid_asset entry, and hides the grid that grid_value last pointed at. It also
 * plays a click and a particle at that button's mainhit point. next plays effects and, after one
 * second, loads LoadingScene with scene number 9.
 */
using UnityEngine;

public class Main_GridMakeUp : MonoBehaviour
{

    public GameObject[] grid;

    public static int grid_value;
    public GameObject[] grid_asset;

    public ParticleSystem hit1;
    public GameObject[] mainhit;
    public ParticleSystem hit;


    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
        grid_value = 0;
    }

    /// <summary>
    /// Example: with grid_value 0 and a = 3, only grid_asset[2] is shown, grid[0] is hidden,
    /// grid[2] is shown and grid_value becomes 2. Values outside 1 to 3 skip the grid_asset switch
    /// but still index grid with a - 1.
    /// </summary>
    void grid_btn(int a)
    {
        if (a == 1)
        {


            grid_asset[0].SetActive(true);
            grid_asset[1].SetActive(false);
            grid_asset[2].SetActive(false);
        }
        else if (a == 2)
        {
            grid_asset[0].SetActive(false);
            grid_asset[1].SetActive(true);
            grid_asset[2].SetActive(false);
        }
        else if (a == 3)
        {

            grid_asset[0].SetActive(false);
            grid_asset[1].SetActive(false);
            grid_asset[2].SetActive(true);
        }
        grid[grid_value].SetActive(false);
        grid[a - 1].SetActive(true);
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        hit.gameObject.transform.position = mainhit[a - 1].transform.position;
        hit.Play();
        grid_value = a - 1;
    }

    public void next()
    {
        hit1.Play();
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        Invoke("next_go", 1);
    }

    void next_go()
    {
        LoadingScene.SceneNumber = 9;
        Application.LoadLevel("LoadingScene");
    }
}
