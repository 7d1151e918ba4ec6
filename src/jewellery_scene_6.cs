/*
 * Runs a jewellery dress-up screen with four categories: earrings, crown, brooch and necklace.
 * Each category follows the same cycle. A *_come coroutine slides that category's scroll into view
 * and parks the other three. A public change_* method, given an index, puts the chosen sprite on
 * the girl, zooms her in, and clears the disk and table away. The matching *_finish coroutine
 * zooms her back out, dims the category button and brings the disk and table back. Every finish
 * adds one to count, and Update swaps the disk for the home button once count reaches 4. All
 * objects are looked up by name through GameObject.Find on each call, so the scene must hold them
 * under exactly those names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using torvatro;

public class jewellery_scene_6 : MonoBehaviour
{
    /// <summary>
    /// Each sprite array is indexed by the int passed to its change_* method; an index outside
    /// 0..Length-1 throws IndexOutOfRangeException before the sprite is assigned, after the zoom
    /// and done-button steps have already run.
    /// </summary>
    public Sprite[] earings;
    public Sprite[] crowns;
    public Sprite[] brooches;
    public Sprite[] necklace;
    /// <summary>
    /// Number of finished categories, raised by one in each *_finish coroutine and never reset
    /// here; Update compares it for equality with 4, so four finishes are needed and a fifth would
    /// stop the check from matching.
    /// </summary>
    int count = 0;

    void Start()
    {
        // The banner is hidden on entering this scene; last_scene shows one again.
        ElneRexAds.Hide_Banner();

        // The girl's animator is switched off so she stands still while being dressed.
        GameObject.Find("girl_front").GetComponent<Animator>().enabled = false;
        // A time of 0 places the girl at her resting pose (2.3, -1.1) at once; every *_finish
        // tween returns her to this same point.
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.3f, "y", -1.1f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
        // Only girl_body is scaled here, while the *_finish coroutines scale girl_front back to 1.
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 0.3f, "y", 0.3f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
        // The disk slides in over 2 s to (-4.39, -2.31), its shown position, which each *_finish
        // restores.
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -4.39f, "y", -2.31f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.easeInOutElastic));
    }

    void Update()
    {
        // Runs every frame, so once count is 4 these steps are issued again on each later frame,
        // restarting the disk tween each time.
        if (count == 4)
        {
            GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = false;
            // Sends the disk to the same out-of-view point (-6.99, -5.55) that the change_*
            // methods use.
            iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -6.99f, "y", -5.55f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));
            // The home button is made visible, animated and clickable together; all three
            // components must be enabled for it to appear and respond.
            GameObject.Find("home_btn").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("home_btn").GetComponent<Animator>().enabled = true;
            GameObject.Find("home_btn").GetComponent<tk2dButton>().enabled = true;
        }
    }

    void go_home()
    {
        // The target scene number is stored in the static field before the load is requested.
        LoadingScene.SceneNumber = 27;
        Application.LoadLevel("LoadingScene");
    }
    IEnumerator earing_come()
    {
        // Local x 162 is the slot for the one active scroll; every other scroll is sent to x 1061,
        // and *_finish returns its own scroll there.
        iTween.MoveTo(GameObject.Find("earing_scroll"), iTween.Hash("x", 162f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

        // The other three scrolls are parked so that only one category's list is in view at a
        // time.
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("brooches_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("necklace_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

        // Waits for the 1 s slide to end before starting the content animation.
        yield return new WaitForSeconds(1f);
        // The content animator runs for 3 s and is then switched off, so the whole coroutine lasts
        // 4 s.
        GameObject.Find("Contentearing").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("Contentearing").GetComponent<Animator>().enabled = false;
    }
    IEnumerator crown_come()
    {
        // Same 1 s slide and 1 s + 3 s content timing as earing_come, with the crown scroll as the
        // active one.
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 162f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

        iTween.MoveTo(GameObject.Find("earing_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("brooches_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("necklace_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

     
        yield return new WaitForSeconds(1f);

        // Crown content animator runs from second 1 to second 4 of this coroutine.
        GameObject.Find("Contentcrown").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("Contentcrown").GetComponent<Animator>().enabled = false;
    }
    IEnumerator brooches_come()
    {
        // Brooch scroll moves to the active slot while the other three are parked at x 1061.
        iTween.MoveTo(GameObject.Find("brooches_scroll"), iTween.Hash("x", 162f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("earing_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("necklace_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));


        yield return new WaitForSeconds(1f);
        // Brooch content animator runs for 3 s after the slide ends, then is switched off.
        GameObject.Find("Contentbrooch").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("Contentbrooch").GetComponent<Animator>().enabled = false;
    }
    IEnumerator necklace_come()
    {
        // Necklace scroll moves to the active slot while the other three are parked at x 1061.
        iTween.MoveTo(GameObject.Find("necklace_scroll"), iTween.Hash("x", 162f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));

        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("brooches_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        iTween.MoveTo(GameObject.Find("earing_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));


        yield return new WaitForSeconds(1f);
        // Necklace content animator runs for 3 s after the slide ends, then is switched off.
        GameObject.Find("Contentnecklace").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("Contentnecklace").GetComponent<Animator>().enabled = false;
    }
    public void change_earings(int i)
    {
        // All four change_* methods start with the same click sound and particle effect.
        torvatro.Config.play_sound("click_1", 1);
        torvatro.Config.action_particle("hit_jewl", 1);

        // The table and disk are cleared away while the girl is zoomed in; the matching *_finish
        // brings them back.
        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -6.99f, "y", -5.55f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));


        // Zooms in over 2 s, to scale 4 at (3.5, -8.7), where the earrings are shown.
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 3.5f, "y", -8.7f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 4f, "y", 4f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        // The done button becomes clickable, visible and animated here; earing_finish switches all
        // three back off.
        GameObject.Find("done_btn").GetComponent<tk2dButton>().enabled = true;


        GameObject.Find("done_btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("done_btn").GetComponent<Animator>().enabled = true;
        // Both ears get the same sprite from the same index, so one choice sets the pair.
        GameObject.Find("right_earing").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("left_aring").GetComponent<SpriteRenderer>().enabled = true;
        // Calling this again with another index only swaps the sprite, so the last choice is the
        // one kept.
        GameObject.Find("right_earing").GetComponent<SpriteRenderer>().sprite = earings[i];
        GameObject.Find("left_aring").GetComponent<SpriteRenderer>().sprite = earings[i];

    }
    IEnumerator earing_finish()
    {
        // Counted first, before any wait, so count is raised the moment the coroutine starts.
        count += 1;
        GameObject.Find("done_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("done_btn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("done_btn").GetComponent<Animator>().enabled = false;
        // Disabling the category button and dimming it to half alpha marks the category as done.
        GameObject.Find("earing_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("earing_btn").GetComponent<SpriteRenderer>().color = new Color(1F, 1F, 1F, 0.5F);
        // Returns this category's scroll to the parked x 1061.
        iTween.MoveTo(GameObject.Find("earing_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        // The zoom-out starts only after the 1 s scroll tween has finished.
        yield return new WaitForSeconds(1f);
        // Back to the resting pose set in Start, over 1 s.
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.3f, "y", -1.1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        // 1.1 s covers the 1 s zoom-out, so the table reappears just after the girl is back.
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = true;
        // The disk returns to its shown position, taking 1.2 s here versus 1 s in the other
        // finishes.
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -4.39f, "y", -2.31f, "islocal", true, "time", 1.2f, "easeType", iTween.EaseType.easeInOutElastic));
       

    }
    public void change_crown(int j)
    {
        torvatro.Config.play_sound("click_1", 1);
        torvatro.Config.action_particle("hit_jewl", 1);

        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -6.99f, "y", -5.55f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));


        // The crown zoom is smaller, at scale 2.5 at (2.05, -5.99) over 2 s.
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.05f, "y", -5.99f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.5f, "y", 2.5f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        GameObject.Find("crown_done").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("crown_done").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("crown_done").GetComponent<Animator>().enabled = true;
        GameObject.Find("crown").GetComponent<SpriteRenderer>().enabled = true;
        // Only one crown renderer exists, so each call replaces the previous crown.
        GameObject.Find("crown").GetComponent<SpriteRenderer>().sprite = crowns[j];
    }
    IEnumerator crown_finish()
    {
        // Same sequence as earing_finish, but with the crown_done and crown_btn objects.
        count += 1;
        GameObject.Find("crown_done").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("crown_done").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("crown_done").GetComponent<Animator>().enabled = false;
        GameObject.Find("crown_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("crown_btn").GetComponent<SpriteRenderer>().color = new Color(1F, 1F, 1F, 0.5F);
        iTween.MoveTo(GameObject.Find("crown_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.3f, "y", -1.1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        // Waits 1.2 s, so the table comes back 0.2 s after the 1 s zoom-out ends.
        yield return new WaitForSeconds(1.2f);
        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -4.39f, "y", -2.31f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));
    }
    public void change_brooches(int k)
    {
        torvatro.Config.play_sound("click_1", 1);
        torvatro.Config.action_particle("hit_jewl", 1);

        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -6.99f, "y", -5.55f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));


        // Brooch and necklace share the same zoom target, scale 4 at (3.57, -4.88).
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 3.57f, "y", -4.88f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 4f, "y", 4f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        GameObject.Find("brooch_done").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("brooch_done").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("brooch_done").GetComponent<Animator>().enabled = true;
        GameObject.Find("brooch").GetComponent<SpriteRenderer>().enabled = true;
        // Assigns the brooch sprite by index k.
        GameObject.Find("brooch").GetComponent<SpriteRenderer>().sprite = brooches[k];
    }
    IEnumerator brooch_finish()
    {
        // Same sequence as crown_finish, but with the brooch_done and brooches_btn objects.
        count += 1;
        GameObject.Find("brooch_done").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("brooch_done").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("brooch_done").GetComponent<Animator>().enabled = false;
        GameObject.Find("brooches_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("brooches_btn").GetComponent<SpriteRenderer>().color = new Color(1F, 1F, 1F, 0.5F);
        iTween.MoveTo(GameObject.Find("brooches_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.3f, "y", -1.1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        // Same 1.2 s wait as crown_finish before restoring the table and disk.
        yield return new WaitForSeconds(1.2f);
        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -4.39f, "y", -2.31f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));
    }
    public void change_necklace(int n)
    {
        torvatro.Config.play_sound("click_1", 1);
        torvatro.Config.action_particle("hit_jewl", 1);

        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -6.99f, "y", -5.55f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));


        // Same zoom target as change_brooches.
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 3.57f, "y", -4.88f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 4f, "y", 4f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        GameObject.Find("necklace_done").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("necklace_done").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("necklace_done").GetComponent<Animator>().enabled = true;
        GameObject.Find("necklace").GetComponent<SpriteRenderer>().enabled = true;
        // Assigns the necklace sprite by index n.
        GameObject.Find("necklace").GetComponent<SpriteRenderer>().sprite = necklace[n];

    }
    IEnumerator necklace_finish()
    {
        // Same sequence as the other finishes; if this is the fourth finish, count reaches 4 and
        // Update shows the home button.
        count += 1;
        GameObject.Find("necklace_done").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("necklace_done").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("necklace_done").GetComponent<Animator>().enabled = false;
        GameObject.Find("necklace_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("necklace_btn").GetComponent<SpriteRenderer>().color = new Color(1F, 1F, 1F, 0.5F);
        iTween.MoveTo(GameObject.Find("necklace_scroll"), iTween.Hash("x", 1061f, "y", -220f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInCirc));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", 2.3f, "y", -1.1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front"), iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        // Waits 1.2 s before restoring the table and disk.
        yield return new WaitForSeconds(1.2f);
        GameObject.Find("table").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x", -4.39f, "y", -2.31f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic));
    }
}
