/*
 * Lets the player pick one earring from a grid and puts it on the doll, one at a time. A press
 * hides the earring shown before, shows the chosen one and plays the hit particle there. It then
 * sets this category's static done flag. Two seconds later it checks that flag along with those of
 * the necklace, shoes and dress grids.
 */
using System.Collections;
using UnityEngine;

public class Dool_Grid : MonoBehaviour
{
    public GameObject[] earring;

    public static int earring_plus;

    public static bool isnext1;

    public GameObject[] hitearring;

    public ParticleSystem hit;

    private void Start()
    {
        Dool_Grid.earring_plus = 0;
        Dool_Grid.isnext1 = false;
    }

    /// <summary>
    /// The argument is 1-based. For example, a = 3 hides earring[earring_plus], shows earring[2],
    /// moves the particle onto hitearring[2] and stores 2.
    /// </summary>
    private void earring_btn(int a)
    {
        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
        this.earring[Dool_Grid.earring_plus].SetActive(false);
        this.earring[a - 1].SetActive(true);
        this.hit.gameObject.transform.position = this.hitearring[a - 1].transform.position;
        this.hit.Play();
        Dool_Grid.earring_plus = a - 1;
        Dool_Grid.isnext1 = true;
        base.StartCoroutine(this.Wait_Next(2f));
    }

    private IEnumerator Wait_Next(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // The flags are static and shared, so whichever grid's delayed check runs after the fourth
        // choice slides button_next into place and starts its ping-pong pulse.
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
