/*
 * Runs a four-stage drop game and shows a top banner ad on start. Each item tagged lipstick,
 * nailpolish, eyeshade or blusher that enters this object's trigger loses its drag script, is
 * tweened into the bag, is hidden and adds one to count. When count reaches the stage's target, a
 * star fills, the mask slides one step, the next four items get Drag_Game3 and count resets. After
 * the blusher stage a button slides in, and Next loads scene 16 through LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using ralsanix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ShoppingSceneScript : MonoBehaviour {


    public int count;
    public bool checkleft, checkright;

    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);
    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so each item has its
    /// own timeline and several can animate at once. The hit effect and hiding the indicator happen
    /// for any collider, before the tag is checked.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {


        ralsanix.elnerex.hit(GameObject.Find("shoppingbag"));
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;


        if (other.gameObject.tag == "lipstick")
        {
            // Removing the drag script and disabling the collider first keep the item from being
            // dragged again or entering the trigger twice while it animates.
            Destroy(other.gameObject.GetComponent<Drag_Game3>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            // These are chained tweens. The first takes one second to reach this object's x at a
            // fixed y, and the second starts after a one-second delay and drops the item over one
            // more second, so the two-second wait below ends as the drop finishes.
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -0.3290822f,"x",gameObject.transform.position.x, "easetype", iTween.EaseType.linear, "time", 1.0f));   
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -1.3f, "easetype", iTween.EaseType.linear, "time", 1.0f, "delay", 1.0f));
            yield return new WaitForSeconds(2f);
            // count rises only after the wait, so a stage ends when its last item has finished
            // falling, not when it is dropped.
            other.gameObject.SetActive(false);
            count++;


            // Lipstick needs five items and the other stages need four. Each finished stage moves
            // the mask's local x 0.65 further: 0.65, 1.3, 1.95, then 2.6. Lipstick() arms the nail
            // polish items, so each helper is named for the stage just finished.
            if (count == 5)
            {
                GameObject.Find("star1-fill").GetComponent<Animator>().enabled = true;
                ralsanix.elnerex.click();
                iTween.MoveTo(GameObject.Find("mask"), iTween.Hash("x", 0.65f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
                Lipstick();
            }
        }
        else if (other.gameObject.tag == "nailpolish")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag_Game3>());
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -0.3290822f, "x", gameObject.transform.position.x, "easetype", iTween.EaseType.linear, "time", 1.0f));
            // This drop target comes from the item's y at trigger time, before the first tween
            // moves it, and is applied in local space, unlike lipstick's fixed -1.3.
            iTween.MoveTo(other.gameObject, iTween.Hash("y", other.gameObject.transform.position.y - 1f, "easetype", iTween.EaseType.linear, "time", 1.0f, "delay", 1.0f, "islocal", true));
            yield return new WaitForSeconds(2f);
            other.gameObject.SetActive(false);
            count++;


            if (count == 4)
            {

                GameObject.Find("star2-fill").GetComponent<Animator>().enabled = true;
                ralsanix.elnerex.click();
                iTween.MoveTo(GameObject.Find("mask"), iTween.Hash("x", 1.3f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
                NailPolish();
            }
        }else if(other.gameObject.tag == "eyeshade")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag_Game3>());
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -0.3290822f, "x", gameObject.transform.position.x, "easetype", iTween.EaseType.linear, "time", 1.0f));
            iTween.MoveTo(other.gameObject, iTween.Hash("y", other.gameObject.transform.position.y - 0.9f, "easetype", iTween.EaseType.linear, "time", 1.0f, "delay", 1.0f, "islocal", true));
            yield return new WaitForSeconds(2f);
            other.gameObject.SetActive(false);
            count++;


            if (count == 4)
            {

                GameObject.Find("star3-fill").GetComponent<Animator>().enabled = true;
                ralsanix.elnerex.click();
                iTween.MoveTo(GameObject.Find("mask"), iTween.Hash("x", 1.95f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
                EyeShade();
            }
        }
        else if (other.gameObject.tag == "blusher")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag_Game3>());
            other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 8;
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -0.3290822f, "x", gameObject.transform.position.x, "easetype", iTween.EaseType.linear, "time", 1.0f));
            iTween.MoveTo(other.gameObject, iTween.Hash("y", other.gameObject.transform.position.y - 0.6f, "easetype", iTween.EaseType.linear, "time", 1.0f, "delay", 1.0f));
            yield return new WaitForSeconds(2f);
            other.gameObject.SetActive(false);
            count++;


            // count is not reset in this last stage, so this block can run only once.
            if (count == 4)
            {

                GameObject.Find("star4-fill").GetComponent<Animator>().enabled = true;
                ralsanix.elnerex.click();
                iTween.MoveTo(GameObject.Find("mask"), iTween.Hash("x", 2.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
                // The button slides to local x 3 three seconds after the last star fills.
                yield return new WaitForSeconds(3f);
                iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x", 3f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal",true));

            }
        }

    }

    /// <summary>
    /// Each stage helper adds Drag_Game3 to the next group's four items, which also gives them a
    /// BoxCollider through RequireComponent if they lack one. It then starts that group's animator
    /// and zeroes count.
    /// </summary>
    void Lipstick()
    {
        GameObject.Find("nailpolish-pink").AddComponent<Drag_Game3>();
        GameObject.Find("nailpolish-red").AddComponent<Drag_Game3>();
        GameObject.Find("nailpolish-green").AddComponent<Drag_Game3>();
        GameObject.Find("nailpolish-blue").AddComponent<Drag_Game3>();
        GameObject.Find("nailpolishes").GetComponent<Animator>().enabled = true;
        count = 0;
    }

    void NailPolish()
    {
        GameObject.Find("eyeshade-pink").AddComponent<Drag_Game3>();
        GameObject.Find("eyeshade-red").AddComponent<Drag_Game3>();
        GameObject.Find("eyeshade-green").AddComponent<Drag_Game3>();
        GameObject.Find("eyeshade-blue").AddComponent<Drag_Game3>();
        GameObject.Find("eyeshades").GetComponent<Animator>().enabled = true;
        count = 0;
    }

    void EyeShade()
    {
        GameObject.Find("blusher-pink").AddComponent<Drag_Game3>();
        GameObject.Find("blusher-red").AddComponent<Drag_Game3>();
        GameObject.Find("blusher-green").AddComponent<Drag_Game3>();
        GameObject.Find("blusher-blue").AddComponent<Drag_Game3>();
        GameObject.Find("blushers").GetComponent<Animator>().enabled = true;
        count = 0;
    }

    /// <summary>
    /// StartMovingLeft and StartMovingRight start the shopping-girl and hand2 animators and tween
    /// her to x -3.6 or x 3 at one unit per second. StopMovingLeft and StopMovingRight turn the
    /// animators off and stop all tweens on shopping-girl, which leaves her where she stands.
    /// </summary>
    void StartMovingLeft()
    {
        GameObject.Find("shopping-girl").GetComponent<Animator>().enabled = true;
        GameObject.Find("hand2").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("shopping-girl"), iTween.Hash("x", -3.6f, "speed", 1.0f, "easetype", iTween.EaseType.linear));
    }

    void StopMovingLeft()
    {
        GameObject.Find("shopping-girl").GetComponent<Animator>().enabled = false;
        GameObject.Find("hand2").GetComponent<Animator>().enabled = false;
        iTween.Stop(GameObject.Find("shopping-girl"));
    }

    public void StartMovingRight()
    {
        GameObject.Find("shopping-girl").GetComponent<Animator>().enabled = true;
        GameObject.Find("hand2").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("shopping-girl"), iTween.Hash("x", 3f, "speed", 1.0f, "easetype", iTween.EaseType.linear));
    }

    void StopMovingRight()
    {
        GameObject.Find("shopping-girl").GetComponent<Animator>().enabled = false;
        GameObject.Find("hand2").GetComponent<Animator>().enabled = false;
        iTween.Stop(GameObject.Find("shopping-girl"));
    }

    void Next()
    {
        ralsanix.elnerex.hit(GameObject.Find("shoppingbag"));
        ralsanix.elnerex.click();
        // SceneNumber is static, so the value set here survives into the loading scene.
        LoadingScene.SceneNumber = 16;
        SceneManager.LoadScene("LoadingScene");
    }

}
