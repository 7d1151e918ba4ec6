/*
 * Lets the player pick one pair of shoes from a grid, keeping only the latest visible. Each pick
 * sets this grid's static done flag. After two seconds it checks whether the earring, necklace and
 * dress grids are done too, and if so it slides in and pulses the next button.
 */
using System.Collections;
using UnityEngine;

public class Shoes_grid : MonoBehaviour
{
    public GameObject[] shoes;

    public static int shoes_value;

    public static bool isnext3;

    public GameObject[] hitshoes;

    public ParticleSystem hit;

    private void Start()
    {
        Shoes_grid.shoes_value = 0;
        Shoes_grid.isnext3 = false;
    }

    /// <summary>
    /// 1-based argument: a = 1 hides shoes[shoes_value], shows shoes[0], moves the hit particle to
    /// hitshoes[0] and stores 0. Repeating the same choice hides and then shows the same item.
    /// </summary>
    private void shoes_btn(int a)
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.shoes[Shoes_grid.shoes_value].SetActive(false);
        this.shoes[a - 1].SetActive(true);
        this.hit.gameObject.transform.position = this.hitshoes[a - 1].transform.position;
        this.hit.Play();
        Shoes_grid.shoes_value = a - 1;
        Shoes_grid.isnext3 = true;
        base.StartCoroutine(this.Wait_Next(2f));
    }

    private IEnumerator Wait_Next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // The flags are shared statics, so the reveal can be triggered from any of the four grids
        // once the last one is chosen.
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
