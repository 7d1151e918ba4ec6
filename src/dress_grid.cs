/*
 * Lets the player pick one dress from a grid, keeping only the latest visible. Each pick sets this
 * grid's static done flag and, after two seconds, checks it with the earring, necklace and shoes
 * flags. Once all four are set, the next button slides into place and pulses.
 */
using System.Collections;
using UnityEngine;

public class dress_grid : MonoBehaviour
{
    public GameObject[] dress;

    public static int dress_value;

    public static bool isnext;

    public GameObject[] hitdress;

    public ParticleSystem hit;

    private void Start()
    {
        dress_grid.dress_value = 0;
        dress_grid.isnext = false;
    }

    /// <summary>
    /// 1-based argument: a = 5 hides dress[dress_value], shows dress[4], plays the particle at
    /// hitdress[4] and stores 4.
    /// </summary>
    private void dress_btn(int a)
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.dress[dress_grid.dress_value].SetActive(false);
        this.dress[a - 1].SetActive(true);
        this.hit.gameObject.transform.position = this.hitdress[a - 1].transform.position;
        this.hit.Play();
        dress_grid.dress_value = a - 1;
        dress_grid.isnext = true;
        base.StartCoroutine(this.Wait_Next(2f));
    }

    private IEnumerator Wait_Next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // Shared static flags let any of the four grids reveal button_next once the final category
        // is picked.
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
