/*
 * Drives a five-round lipstick assembly sequence in a Unity scene, where the int count picks which
 * of five lipstick objects is being worked on. Each stage is a coroutine that plays a click
 * feedback, disables its own button, runs iTween tweens paced by WaitForSeconds, and then enables
 * the button or glow of the next stage, so the intended order is lever, selection, filler, shaper,
 * cap adder. The shared Move coroutine carries a lipstick along the conveyor to a local x stop
 * while the roller and line animators run. CapAdderClick advances count and reopens selection for
 * rounds 1 to 4; round 5 instead slides out the object named button, and Next loads the loading
 * scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Random=UnityEngine.Random;
using UnityEngine.Advertisements;

/// <summary>
/// Scene objects are looked up by name with GameObject.Find at each step, so every name used here
/// must belong to an active object in the loaded scene; otherwise Find returns null and the chained
/// GetComponent call throws a NullReferenceException.
/// </summary>
public class LipstickScript : MonoBehaviour
{
    /// <summary>
    /// The five lipstick fields are the items passed to Move, one per value of count. selection is
    /// switched on after the oil fill and after rounds 1 to 4, and switched off when a lipstick
    /// click starts.
    /// </summary>
    public GameObject selection,lever,lipstickblue,lipstickred,lipstickpink,lipstickpurple,lipstickgreen;
    /// <summary>
    /// Round number from 1 to 5; each switch below maps 1 to blue, 2 to red, 3 to pink, 4 to purple
    /// and 5 to green. It rises only in CapAdderClick and stops at 5, since case 5 there does not
    /// increment it.
    /// </summary>
    public int count=1;

    // Start is called before the first frame update
    void Start()
    {
        // The background pans to world x -4.78 over 2 seconds, then the second tween, delayed by 2
        // seconds, starts as the first ends and pans it to 4.78 over another 2, so the whole sweep
        // takes about 4 seconds.
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2,"delay",2));
        // The indicator stays visible and animated until LeverClick hides it.
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("indicator").GetComponent<Animator>().enabled=true;
        // Nothing in this class hides the banner again.
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The lever's button is disabled here and never re-enabled in this class, so the oil fill runs
    /// once per scene load.
    /// </summary>
    IEnumerator LeverClick()
    {
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("indicator").GetComponent<Animator>().enabled=false;
        ralsanix.elnerex.hit(lever);
        ralsanix.elnerex.click();
        // iTween calls return at once, so the 1 second rotation runs alongside the oil scaling
        // below; only the WaitForSeconds lines pace the sequence.
        iTween.RotateTo(lever,iTween.Hash("z",-60,"easetype", iTween.EaseType.linear, "time", 1));
        lever.GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("coconut-oil-in-pipe").GetComponent<SpriteRenderer>().enabled=true;
        // The oil grows to local y scale 1 over 4 seconds, and the 4 second wait matches it, so
        // the pipe sprite is hidden and selection shown only once the fill has finished.
        iTween.ScaleTo(GameObject.Find("coconut-oil"),iTween.Hash("y",1,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
        yield return new WaitForSeconds(4);
        GameObject.Find("coconut-oil-in-pipe").GetComponent<SpriteRenderer>().enabled=false;
        selection.SetActive(true);
    }

    /// <summary>
    /// Uses count to choose which lipstick enters the line. Hiding selection first keeps a second
    /// pick from sending another lipstick in the same round until CapAdderClick shows it again. A
    /// count outside 1 to 5 matches no case, so only the hide happens.
    /// </summary>
    IEnumerator LipstickClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("lipstick"));
        ralsanix.elnerex.click();
        selection.SetActive(false);
        switch (count)
        {
            // Round 1 does not turn on the cap sprite, unlike rounds 2 to 5. Blue travels 2
            // seconds to local x -4.96, and the 2 second wait matches Move, so the blue button and
            // glow appear just as it stops.
            case 1:
                StartCoroutine(Move(lipstickblue,-4.96f));
                yield return new WaitForSeconds(2);
                GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled=true;
                break;
            case 2:
                // From round 2 on, the shared cap sprite is shown again, because CapAdderClick hid
                // it when it swapped in the previous colour's cap.
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=true;
                // Each colour has its own first stop: red -4.1, pink -3.14, purple -2.13 and green
                // -1.17, against blue at -4.96.
                StartCoroutine(Move(lipstickred,-4.1f));
                yield return new WaitForSeconds(2);
                GameObject.Find("red-button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled=true;
                break;
            case 3:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=true;
                StartCoroutine(Move(lipstickpink,-3.14f));
                yield return new WaitForSeconds(2);
                GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled=true;
                break;
            case 4:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=true;
                StartCoroutine(Move(lipstickpurple,-2.13f));
                yield return new WaitForSeconds(2);
                GameObject.Find("purple-button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("purple-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("purple-outer-glow").GetComponent<Animator>().enabled=true;
                break;
            case 5:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=true;
                StartCoroutine(Move(lipstickgreen,-1.17f));
                yield return new WaitForSeconds(2);
                GameObject.Find("green-button").GetComponent<tk2dButton>().enabled=true;
                GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled=true;
                break;
        }
        
    }

    /// <summary>
    /// Moves obj to local x over 2 seconds with the conveyor roller and line animators running,
    /// then stops them. Callers start it with StartCoroutine and do not yield on it, so they add
    /// their own WaitForSeconds to line up with the 2 second travel. The animators are shared, so
    /// when two calls overlap, the first to finish stops them for both.
    /// </summary>
    IEnumerator Move(GameObject obj,float x)
    {

        GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled=true;
        GameObject.Find("lines").GetComponent<Animator>().enabled=true;
        iTween.MoveTo(obj,iTween.Hash("x",x,"easetype", iTween.EaseType.linear, "time", 2,"islocal",true));
        yield return new WaitForSeconds(2);

        GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled=false;
        GameObject.Find("lines").GetComponent<Animator>().enabled=false;
    }
    /// <summary>
    /// Takes no argument and passes count along, so the filling is chosen by the round in progress
    /// when the button is pressed.
    /// </summary>
    void FillerButtonClick()
    {
        StartCoroutine(FillerClick(count));
    }
    /// <summary>
    /// Fills the lipstick for round n in timed steps. The stick lowers to local y -2.5 in 1 second,
    /// the fill sprite then stretches to y scale 2 over 4 seconds, and the stick rises back in 1
    /// second. The lipstick then rides to the shaper stop at x 2.16 while the background pans to x
    /// -2. Each wait equals the tween before it, so the steps do not overlap.
    /// </summary>
    IEnumerator FillerClick(int n)
    {
        
        switch (n)
        {
            case 1:
                ralsanix.elnerex.hit(GameObject.Find("blue-button"));
                ralsanix.elnerex.click();
                GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled=false;
                GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled=false;
                iTween.MoveTo(GameObject.Find("blue-stick"),iTween.Hash("y",-2.5f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                // The fill sprite is shown while the stick is still lowering, and its scaling only
                // starts after the 1 second wait.
                GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled=true;
                yield return new WaitForSeconds(1);
                iTween.ScaleTo(GameObject.Find("blue"),iTween.Hash("y",2.00f,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
                yield return new WaitForSeconds(4);
                iTween.MoveTo(GameObject.Find("blue-stick"),iTween.Hash("y",-1.3f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                StartCoroutine(Move(lipstickblue,2.16f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -2.00f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 2:
                ralsanix.elnerex.hit(GameObject.Find("red-button"));
                ralsanix.elnerex.click();
                GameObject.Find("red-button").GetComponent<tk2dButton>().enabled=false;
                GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled=false;
                iTween.MoveTo(GameObject.Find("red-stick"),iTween.Hash("y",-2.5f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                GameObject.Find("red").GetComponent<SpriteRenderer>().enabled=true;
                yield return new WaitForSeconds(1);
                iTween.ScaleTo(GameObject.Find("red"),iTween.Hash("y",2.00f,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
                yield return new WaitForSeconds(4);
                // The red stick returns to y -1.1, while the other colours return to -1.3.
                iTween.MoveTo(GameObject.Find("red-stick"),iTween.Hash("y",-1.1f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                StartCoroutine(Move(lipstickred,2.16f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -2.00f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 3:
                ralsanix.elnerex.hit(GameObject.Find("pink-button"));
                ralsanix.elnerex.click();
                GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled=false;
                GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled=false;
                iTween.MoveTo(GameObject.Find("pink-stick"),iTween.Hash("y",-2.5f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled=true;
                yield return new WaitForSeconds(1);
                iTween.ScaleTo(GameObject.Find("pink"),iTween.Hash("y",2.00f,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
                yield return new WaitForSeconds(4);
                iTween.MoveTo(GameObject.Find("pink-stick"),iTween.Hash("y",-1.3f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                StartCoroutine(Move(lipstickpink,2.16f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -2.00f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 4:
                ralsanix.elnerex.hit(GameObject.Find("purple-button"));
                ralsanix.elnerex.click();
                GameObject.Find("purple-button").GetComponent<tk2dButton>().enabled=false;
                GameObject.Find("purple-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("purple-outer-glow").GetComponent<Animator>().enabled=false;
                iTween.MoveTo(GameObject.Find("purple-stick"),iTween.Hash("y",-2.5f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                GameObject.Find("purple").GetComponent<SpriteRenderer>().enabled=true;
                yield return new WaitForSeconds(1);
                iTween.ScaleTo(GameObject.Find("purple"),iTween.Hash("y",2.00f,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
                yield return new WaitForSeconds(4);
                iTween.MoveTo(GameObject.Find("purple-stick"),iTween.Hash("y",-1.3f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                StartCoroutine(Move(lipstickpurple,2.16f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -2.00f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 5:
                ralsanix.elnerex.hit(GameObject.Find("green-button"));
                ralsanix.elnerex.click();
                GameObject.Find("green-button").GetComponent<tk2dButton>().enabled=false;
                GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled=false;
                iTween.MoveTo(GameObject.Find("green-stick"),iTween.Hash("y",-2.5f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                GameObject.Find("green").GetComponent<SpriteRenderer>().enabled=true;
                yield return new WaitForSeconds(1);
                iTween.ScaleTo(GameObject.Find("green"),iTween.Hash("y",2.00f,"easetype", iTween.EaseType.linear, "time", 4,"islocal",true));
                yield return new WaitForSeconds(4);
                iTween.MoveTo(GameObject.Find("green-stick"),iTween.Hash("y",-1.3f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                StartCoroutine(Move(lipstickgreen,2.16f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -2.00f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
        }
        // This 2 second wait covers the last conveyor move and background pan. Worked total for a
        // matched case: 1 + 4 + 1 + 2 = 8 seconds from press to shaper glow. An n outside 1 to 5
        // skips the switch but still enables the shaper after 2 seconds.
        yield return new WaitForSeconds(2);
        GameObject.Find("shaper-button").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("shaper-outer-glow").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("shaper-outer-glow").GetComponent<Animator>().enabled=true;
    }
    /// <summary>
    /// Presses the shaper onto the current lipstick. It drops to local y 1.26 in 1 second; after a
    /// 2 second wait the plain fill sprite is swapped for its shaped one. The shaper then lifts to
    /// 2.439, and the lipstick moves on to x 6 as the background pans back to -4.78.
    /// </summary>
    IEnumerator ShaperClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("shaper-button"));
        ralsanix.elnerex.click();
        GameObject.Find("shaper-button").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("shaper-outer-glow").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("shaper-outer-glow").GetComponent<Animator>().enabled=false;
        switch (count)
        {
            case 1:
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",1.26f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                // The wait is 1 second longer than the drop, so the sprite swap happens with the
                // shaper already resting down.
                yield return new WaitForSeconds(2);
                GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("blue-shaped").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",2.439f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickblue,6.00f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 2:
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",1.26f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("red").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("red-shaped").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",2.439f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickred,6.00f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 3:
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",1.26f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("pink-shaped").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",2.439f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickpink,6.00f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 4:
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",1.26f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("purple").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("purple-shaped").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",2.439f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickpurple,6.00f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
            case 5:
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",1.26f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("green").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("green-shaped").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("shaper"),iTween.Hash("y",2.439f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);
                
                StartCoroutine(Move(lipstickgreen,6.00f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                break;
        }
        // After the 2 second conveyor move the cap adder button is enabled. A count outside 1 to 5
        // also reaches this line, after the bare wait.
        yield return new WaitForSeconds(2);
        GameObject.Find("cap-adder").GetComponent<tk2dButton>().enabled=true;
    }

    /// <summary>
    /// Caps the lipstick and closes the round. The adder moves down to local y 1.33, the shared cap
    /// sprite is hidden and the coloured cap shown, the adder returns to 2.96, and the lipstick
    /// leaves to x 11. The adder's button is disabled here, and only ShaperClick turns it back on.
    /// </summary>
    IEnumerator CapAdderClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("cap-adder"));
        ralsanix.elnerex.click();
        GameObject.Find("cap-adder").GetComponent<tk2dButton>().enabled=false;
        switch (count)
        {
            case 1:
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",1.33f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("blue-cap").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",2.96f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                // Only 1 second of the 2 second move is waited, so the background pan to x 3.27,
                // the count increment and the reopened selection all happen while the lipstick is
                // still travelling.
                StartCoroutine(Move(lipstickblue,11.00f));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 3.27f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                // Advancing count here is what makes the next LipstickClick, FillerClick,
                // ShaperClick and CapAdderClick pick the next colour; for example, after blue,
                // count 2 sends red to -4.1.
                count++;
                selection.SetActive(true);
                break;
            case 2:
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",1.33f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("red-cap").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",2.96f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickred,11.00f));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 3.27f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                count++;
                selection.SetActive(true);
                break;
            case 3:
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",1.33f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("pink-cap").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",2.96f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickpink,11.00f));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 3.27f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                count++;
                selection.SetActive(true);
                break;
            case 4:
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",1.33f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("purple-cap").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",2.96f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickpurple,11.00f));
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 3.27f, "y", 0.00f, "easetype", iTween.EaseType.linear, "time", 2));
                count++;
                selection.SetActive(true);
                break;
            case 5:
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",1.33f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(2);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("green-cap").GetComponent<SpriteRenderer>().enabled=true;
                iTween.MoveTo(GameObject.Find("cap-adder"),iTween.Hash("y",2.96f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                yield return new WaitForSeconds(1);

                StartCoroutine(Move(lipstickgreen,11.00f));
                yield return new WaitForSeconds(3);
                // The last round waits 3 seconds, past the end of the 2 second move, and leaves
                // count at 5 with selection still hidden. Instead, the object named button slides
                // to local x 8 over 1 second.
                iTween.MoveTo(GameObject.Find("button"),iTween.Hash("x",8f,"easetype", iTween.EaseType.linear, "time", 1,"islocal",true));
                break;
        }

    }

    /// <summary>
    /// LoadingScene.SceneNumber is set before LoadScene is called, so the value 12 is already
    /// stored when the loading scene starts and reads it.
    /// </summary>
    void Next()
    {
        ralsanix.elnerex.hit(GameObject.Find("next"));
        ralsanix.elnerex.click();
        LoadingScene.SceneNumber=12;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
