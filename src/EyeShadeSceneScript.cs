/*
 * Runs a timed, click-by-click production sequence: powder is filled, a lever is pulled and the
 * bowl is mixed, then four colour rounds each move an item along a conveyor, fill it and cap it.
 * Each step's coroutine turns off the tk2dButton and glow that started it, waits for its tweens,
 * then turns on the next button and glow, so the click order is set by which button is currently
 * enabled. The count field is shared by EyeShadeClick, FillerButtonClick and CapAdderClick to
 * choose the colour, and only CapAdderClick advances it. After the fourth cap, an object named
 * "button" slides in, and Next loads the loading scene with scene number 12.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class EyeShadeSceneScript : MonoBehaviour 
{
    /// <summary>
    /// Assigned in the Inspector and used directly, unlike most scene objects here, which are
    /// fetched by name with GameObject.Find at each use.
    /// </summary>
    public GameObject lever;
    /// <summary>
    /// Shown when a colour round may begin (after the bowl step and after caps 1 to 3) and hidden
    /// again by EyeShadeClick.
    /// </summary>
    public GameObject selection;
    public GameObject eyeshadepink;
    public GameObject eyeshadered;
    public GameObject eyeshadeblue;
    public GameObject eyeshadegreen;
    /// <summary>
    /// One-based round index: 1 pink, 2 red, 3 green, 4 blue. It is raised only in CapAdderClick
    /// cases 1 to 3, so it stops at 4. A value outside 1 to 4 matches no case in any switch.
    /// </summary>
    int count = 1;

    /// <summary>
    /// Pans the background to x -4.78 and back to 4.78, then arms the powder button with its glow,
    /// the only step that is enabled at start.
    /// </summary>
    void Start ()
    {
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
        // The 2.0 second delay equals the first tween's duration, so the return pan starts as the
        // first one ends, and the whole pan takes 4 seconds.
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f, "delay", 2.0f));
        GameObject.Find("powder-machine-button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("powder-button-glow").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("powder-button-glow").GetComponent<Animator>().enabled = true;
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
    }
		
	void Update () 
	{
		
	}

    /// <summary>
    /// Turns its own button off first, so a repeat click during the 4 second wait cannot start a
    /// second run.
    /// </summary>
    IEnumerator PowderButtonClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("powder-machine-button"));
        ralsanix.elnerex.click();
        GameObject.Find("powder-machine-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("powder-button-glow").GetComponent<Animator>().enabled = false;
        GameObject.Find("powder-button-glow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("dropping-powder").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 4.0f, "islocal", true));
        // Matches the 4 second powder scale, so the particles stop and the lever unlocks only once
        // the powder has reached full size.
        yield return new WaitForSeconds(4.0f);
        GameObject.Find("dropping-powder").GetComponent<ParticleSystem>().Stop();
        lever.GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Hides the indicator that PowderButtonClick showed, rotates the lever to z -60 over 1 second
    /// and starts the glitter animation.
    /// </summary>
    IEnumerator LeverClick()
    {
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
        ralsanix.elnerex.hit(lever);
        ralsanix.elnerex.click();
        lever.GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(lever, iTween.Hash("z", -60, "easetype", iTween.EaseType.linear, "time", 1.0f));
        GameObject.Find("glitter").GetComponent<Animator>().enabled = true;
        // Waits 2 seconds, one second longer than the lever rotation, before the bowl button is
        // armed.
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Shrinks the powder over 4 seconds and the glitter over 2 while the liquid grows over 4, so
    /// the liquid appears to replace them.
    /// </summary>
    IEnumerator BowlButtonClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("bowl-button"));
        ralsanix.elnerex.click();
        GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = false;
        GameObject.Find("glitter").GetComponent<Animator>().enabled = false;
        iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 4.0f, "islocal", true));
        iTween.ScaleTo(GameObject.Find("glitter"), iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.linear, "time", 2.0f, "islocal", true));
        iTween.ScaleTo(GameObject.Find("liquid"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 4.0f, "islocal", true));
        // The 5 second wait covers the longest tween here (4 seconds) with one second to spare
        // before the liquid animation stops.
        yield return new WaitForSeconds(5.0f);
        GameObject.Find("liquid").GetComponent<Animator>().enabled = false;
        // Pans to x 1.30, the same position CapAdderClick returns to before each later round.
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.30f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
        selection.SetActive(true);
    }

    /// <summary>
    /// Starts the round chosen by count. Each case moves that colour's item to its own local x
    /// (pink -3.72, red -1.856, green -0.007, blue 1.875) and, after the 2 second move, arms that
    /// colour's button and glow. Cases 2 to 4 show the "cap" sprite again, which CapAdderClick hid
    /// in the round before; case 1 leaves it as the scene set it.
    /// </summary>
    IEnumerator EyeShadeClick ()
    {
        ralsanix.elnerex.hit(GameObject.Find("eyeshade"));
        ralsanix.elnerex.click();
        selection.SetActive(false);
        switch(count)
        {
            case 1:
                StartCoroutine(Move(eyeshadepink, -3.72f));
                // Equals the 2 second tween in Move, so the fill button is armed only once the
                // item has stopped.
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = true;
                break;
            case 2:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
                StartCoroutine(Move(eyeshadered, -1.856f));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = true;
                break;
            case 3:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
                StartCoroutine(Move(eyeshadegreen, -0.007f));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = true;
                break;
            case 4:
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
                StartCoroutine(Move(eyeshadeblue, 1.875f));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = true;
                break;
        }
    }

    /// <summary>
    /// Moves obj to local x over 2 seconds; no y is given, so only x changes. The roller and line
    /// animators run only for those 2 seconds. Overlapping calls share the same two animators, so
    /// the first call to finish turns them off for both.
    /// </summary>
    IEnumerator Move (GameObject obj,float x)
    {
        GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = true;
        GameObject.Find("lines").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(obj, iTween.Hash("x", x, "easetype", iTween.EaseType.linear, "time", 2.0f, "islocal", true));
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = false;
        GameObject.Find("lines").GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Starts FillerClick with the value count has at the moment of the click. A later change to
    /// count does not affect the run already started.
    /// </summary>
    void FillerButtonClick()
    {
        StartCoroutine(FillerClick(count));
    }

    /// <summary>
    /// In each case, turns off that colour's button and glow, drops its stick to local y -5 over 1
    /// second and shows the fill sprite. It then grows the fill to full scale 0.4 seconds later.
    /// After 4 more seconds it moves the item on to x 5.97 (pink travels from -3.72) and pans the
    /// background back to -4.78.
    /// </summary>
    IEnumerator FillerClick (int n)
    {
        switch (n)
        {
            case 1:
                ralsanix.elnerex.hit(GameObject.Find("pink-button"));
                ralsanix.elnerex.click();
                GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = false;
                iTween.MoveTo(GameObject.Find("pink-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled = true;
                // The 0.4 second pause lets the stick travel part of its 1 second drop before the
                // fill begins to grow.
                yield return new WaitForSeconds(0.4f);
                iTween.ScaleTo(GameObject.Find("pink"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(4.0f);
                StartCoroutine(Move(eyeshadepink, 5.97f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                break;
            case 2:
                ralsanix.elnerex.hit(GameObject.Find("red-button"));
                ralsanix.elnerex.click();
                GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = false;
                iTween.MoveTo(GameObject.Find("red-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.4f);
                iTween.ScaleTo(GameObject.Find("red"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(4.0f);
                StartCoroutine(Move(eyeshadered, 5.97f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                break;
            case 3:
                ralsanix.elnerex.hit(GameObject.Find("green-button"));
                ralsanix.elnerex.click();
                GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = false;
                iTween.MoveTo(GameObject.Find("green-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.4f);
                iTween.ScaleTo(GameObject.Find("green"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(4.0f);
                StartCoroutine(Move(eyeshadegreen, 5.97f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                break;
            case 4:
                ralsanix.elnerex.hit(GameObject.Find("blue-button"));
                ralsanix.elnerex.click();
                GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = false;
                iTween.MoveTo(GameObject.Find("blue-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.4f);
                iTween.ScaleTo(GameObject.Find("blue"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(4.0f);
                StartCoroutine(Move(eyeshadeblue, 5.97f));
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                break;
        }
        // Waits out the 2 second Move started in the case above. From the click, the cap adder is
        // armed after 0.4 + 4 + 2 = 6.4 seconds.
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("cap-adder-button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cap-adder-glow").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("cap-adder-glow").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// For the current colour, lowers the cap adder to local y 0.88 over 1 second. After 2 seconds
    /// it swaps the plain "cap" sprite for the coloured one and raises the adder back to 3.07. One
    /// second later it sends the item to x 11.0, and after another second it ends the round.
    /// </summary>
    IEnumerator CapAdderClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("cap-adder-button"));
        ralsanix.elnerex.click();
        GameObject.Find("cap-adder-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cap-adder-glow").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("cap-adder-glow").GetComponent<Animator>().enabled = false;
        switch(count)
        {
            case 1:
                // The 2 second wait after this 1 second drop keeps the adder down for a second
                // before the cap sprites swap.
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("pink-cap").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(1.0f);
                StartCoroutine(Move(eyeshadepink, 11.0f));
                yield return new WaitForSeconds(1.0f);
                // Pans back to x 1.30 while the capped item is still in its 2 second move, which
                // ends one second after this pan starts.
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.30f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                // Advancing count only after the cap is shown makes the next EyeShadeClick and
                // FillerClick act on the next colour. Showing selection afterwards opens that next
                // round.
                count = count + 1;
                selection.SetActive(true);
                break;
                case 2:
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red-cap").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(1.0f);
                StartCoroutine(Move(eyeshadered, 11.0f));
                yield return new WaitForSeconds(1.0f);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.30f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                count = count + 1;
                selection.SetActive(true);
                break;
                case 3:
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green-cap").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(1.0f);
                StartCoroutine(Move(eyeshadegreen, 11.0f));
                yield return new WaitForSeconds(1.0f);
                iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.30f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
                count = count + 1;
                selection.SetActive(true);
                break;
                // The last round neither raises count nor shows selection, so no fifth round can
                // start.
                case 4:
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(2.0f);
                GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("blue-cap").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                yield return new WaitForSeconds(1.0f);
                StartCoroutine(Move(eyeshadeblue, 11.0f));
                // Waits 3 seconds, one second past the end of the 2 second move, then slides the
                // object named "button" to local x 8.0 over 1 second.
                yield return new WaitForSeconds(3.0f);
                iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x", 8.0f, "easetype", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
                break;
        }
    }

    /// <summary>
    /// Sets the static LoadingScene.SceneNumber to 12 before the scene named LoadingScene is
    /// loaded, so the value is in place when that load begins.
    /// </summary>
    void Next()
    {
        ralsanix.elnerex.hit(GameObject.Find("next"));
        ralsanix.elnerex.click();
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
    }
}
