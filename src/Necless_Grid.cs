/*
 * Lets the player pick one necklace from a grid, keeping only the latest visible. Each pick sets
 * this grid's static done flag. Two seconds later, once the earring, shoes and dress grids have
 * also recorded a choice, the next button slides in and starts pulsing.
 */
using System.Collections;
using UnityEngine;

public class Necless_Grid : MonoBehaviour
{
    public GameObject[] necless;

    public static int necless_plus;

    public static bool isnext2;

    public GameObject[] hitnecless;

    public ParticleSystem hit;

    private void Start()
    {
        Necless_Grid.necless_plus = 0;
        Necless_Grid.isnext2 = false;
    }

    /// <summary>
    /// 1-based argument: a = 4 hides necless[necless_plus], shows necless[3], plays the hit
    /// particle at hitnecless[3] and stores 3.
    /// </summary>
    private void necless_btn(int a)
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.necless[Necless_Grid.necless_plus].SetActive(false);
        this.necless[a - 1].SetActive(true);
        this.hit.gameObject.transform.position = this.hitnecless[a - 1].transform.position;
        this.hit.Play();
        Necless_Grid.necless_plus = a - 1;
        Necless_Grid.isnext2 = true;
        base.StartCoroutine(this.Wait_Next(2f));
    }

    private IEnumerator Wait_Next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // The four flags are static, so this check sees choices made in the other grids. Whichever
        // delayed check runs after the last choice is the one that reveals button_next.
        if (Shoes_grid.isnext3 && Necless_Grid.isnext2 && Dool_Grid.isnext1 && dress_grid.isnext)
        {
            iTween.MoveTo(GameObject.Find("button_next"), iTween.Hash(new object[]
            {
                "x",
                4.056639f,
                "y",
                2.565267f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                2f
            }));
            iTween.ScaleTo(GameObject.Find("button_next"), iTween.Hash(new object[]
            {
                "x",
                0.8f,
                "y",
                0.8f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "looptype",
                iTween.LoopType.pingPong,
                "time",
                1f
            }));
        }
    }
}
