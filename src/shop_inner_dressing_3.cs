/*
 * Runs a dressing-room scene as timed coroutines. Start walks the girl through front, side and
 * back views into the booth, then zooms in and shows the next, back and ok buttons. While the
 * booth is open, move_next and move_back slide entries of selection around the shared index, and
 * selected_dress puts the chosen clothing sprites on every view and records the choice in
 * GameManager. dress_selected closes the booth, walks the girl out along a second set of views and
 * loads LoadingScene with scene number 23. Which controls the player can use at each stage depends
 * on the tk2dButton and SpriteRenderer flags, which are toggled through name lookups.
 */
using UnityEngine;
using System.Collections;

public class shop_inner_dressing_3 : MonoBehaviour {

    /// <summary>
    /// Items shown one at a time in the booth; move_next and move_back index it from 1 up to 8, so
    /// it needs at least nine slots.
    /// </summary>
    public GameObject[] selection; 
    [SerializeField]
    Sprite[] frok;
    public Sprite[] uppershirt;
    public Sprite[] lowershirt;
    /// <summary>
    /// selected_dress also puts these front sprites on the back-view shirt and trousers, while the
    /// side views take uppershirt and lowershirt.
    /// </summary>
    public Sprite[] front_upshirt;
    public Sprite[] front_lowshirt;

    public GameObject front1;
    public GameObject front2;
    public GameObject side;
    public GameObject side2;
    public GameObject back;

    /// <summary>
    /// Slot of the currently centred item, shared by move_next and move_back; it starts at 1, the
    /// value at which move_back disables back_btn.
    /// </summary>
    int index = 1;
	// Use this for initialization
	IEnumerator Start () {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
        torvatro.Config.play_sound("walking_s", 1);
        iTween.MoveTo(GameObject.Find("front_2"), iTween.Hash("x", 13.52f,"y",0.03f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_front_2"), iTween.Hash("x", 1.27f, "y", 1.27f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        front1.SetActive(false);
        side.SetActive(true);
        // The side walk takes 7 s and the camera pan 5 s, so the 7 s wait covers the longer of the
        // two.
        iTween.MoveTo(GameObject.Find("girl_sideview"),iTween.Hash ("x", -3.44f, "y", -0.7f, "islocal", true, "time", 7f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "time", 5f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(7f);
        back.SetActive(true);
        side.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        // The back-view animator is only switched on after the back object has been active for
        // half a second.
        GameObject.Find("girl_backview").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("girl_backview"), iTween.Hash("x", -3.36f, "y", 0.55f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_backview"), iTween.Hash("x", 0.13f, "y", 0.13f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.1f);

        torvatro.Config.play_sound("walking_s", 0);
        torvatro.Config.play_sound("door_s", 1);
        // The closed door is shown before the back view is swapped for front2, so the girl appears
        // to enter the booth.
        GameObject.Find("dressing_door_close").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        back.SetActive(false);
        front2.SetActive(true);
        GameObject.Find("dress_callout").GetComponent<Animator>().enabled = true;
        torvatro.Config.play_sound("dress_s", 1);
        GameObject.Find("left_curtain_closed").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("right_curtain_closed").GetComponent<SpriteRenderer>().enabled = false; 
        // Both button sprites become visible, but only next is clickable, because index is still 1
        // and there is nothing to go back to.
        GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("back_btn").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.4f);
        // A time-0 tween snaps the camera into place at 1.6 zoom to frame the booth;
        // dress_selected restores zoom 1 and the origin.
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.6f;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.24f, "y", 0.51f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));

        // The ok button is enabled last, so a choice can only be confirmed once the booth is fully
        // set up.
        GameObject.Find("ok_btn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ok_btn").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("ok_btn").GetComponent<Animator>().enabled = true;
    }
    /// <summary>
    /// Undoes the booth setup from Start, closes the curtains, reopens the door and walks the girl
    /// out across the second set of views before loading the next scene.
    /// </summary>
    IEnumerator dress_selected()
    {
        // Disabling ok first means a second press cannot start this sequence again while it runs.
        GameObject.Find("ok_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ok_btn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("ok_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "y", 0f, "islocal", true, "time", 1f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("left_curtain_closed").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("right_curtain_closed").GetComponent<SpriteRenderer>().enabled = true;
        // Navigation is switched off here, so no item can be moved while the girl leaves.
        GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("next_btn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("back_btn").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        torvatro.Config.play_sound("door_s", 1);
        GameObject.Find("dressing_door_close").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        torvatro.Config.play_sound("walking_s", 1);
        GameObject.Find("girl_front").GetComponent<Animator>().enabled = true;

        iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x", -2.53f, "y", -0.21f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x", 0.16f, "y", 0.16f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));

        yield return new WaitForSeconds(2f);
        GameObject.Find("girl_front").GetComponent<Animator>().enabled = false;
        // A time-0 move places girl_sideview_2 at its start point before front2 is hidden, so the
        // side walk begins from there.
        iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x", -3.55f, "y", -0.37f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
        front2.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x", -7.7f, "y", -0.37f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -7.18f, "y",0f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("girl_sideview_2").GetComponent<Animator>().enabled = false;
        // The back view is also snapped into position before side2 is deactivated and its own walk
        // begins.
        iTween.MoveTo(GameObject.Find("girl_backview_2"), iTween.Hash("x", -7.49f, "y", 0.2f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
        side2.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("girl_backview_2"), iTween.Hash("x", -7.67f, "y", 0.76f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("girl_backview_2"), iTween.Hash("x", 0.13f, "y", 0.13f, "islocal", true, "time", 2f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        // The scene number is assigned before the level load is requested.
        LoadingScene.SceneNumber = 23;
        Application.LoadLevel("LoadingScene");
    }
	// Update is called once per frame
	void Update () {
        
	}
    void move_next()
    {        
        // Slides the current item out to the left, then brings the next one to centre, e.g. from
        // index 1 item 1 goes to x -1.53, index becomes 2 and item 2 moves to x 0.27.
        iTween.MoveTo(selection[index], iTween.Hash("x", -1.53f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.easeInCirc));
        selection[index].GetComponent<tk2dButton>().enabled = false;
        index++;
        iTween.MoveTo(selection[index], iTween.Hash("x", 0.27f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.easeInCirc));

        print("Video" + index);
        // The centred item's button is only enabled when no object named "Video" plus the index
        // (e.g. "Video3") exists in the scene.
        if(GameObject.Find("Video" + index)==null)
        {
            selection[index].GetComponent<tk2dButton>().enabled = true;
        }
        // Reaching 8 disables next and dims it to half alpha.
        if (index == 8)
        {
            GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled = true;
        }
        // After the first step forward (index 2), back becomes usable and fully opaque.
        if (index <= 2)
        {
            GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,1f);

        }
    }
    void move_back()
    {        
        // Slides the current item out to the right (x 1.99) before index drops, the mirror of
        // move_next.
        iTween.MoveTo(selection[index], iTween.Hash("x", 1.99f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.easeInCirc));
        selection[index].GetComponent<tk2dButton>().enabled = false;
        index--;
        // Back at the first item, back is disabled and dimmed, and next is restored.
        if (index == 1)
        {
            GameObject.Find("back_btn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("back_btn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
        }
        // After any step back, index is at most 7, so next is re-enabled, e.g. going from 8 to 7
        // undoes the dimming done in move_next.
        if (index <= 7)
        {
            GameObject.Find("next_btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("next_btn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
        }
        iTween.MoveTo(selection[index], iTween.Hash("x", 0.27f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.easeInCirc));
        print(index);
        // Uses the same "Video" name check as move_next to decide whether the newly centred item
        // is clickable.
        if (GameObject.Find("Video" + index) == null)
        {
            selection[index].GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// i must be a valid index into front_upshirt, front_lowshirt, uppershirt and lowershirt,
    /// because it is used on all four without any check.
    /// </summary>
    void selected_dress(int i)
    {
        torvatro.Config.action_particle("hit_1", 1);
        GameObject.Find("front_up_shirt").GetComponent<SpriteRenderer>().sprite = front_upshirt[i];
        GameObject.Find("front_low_shirt").GetComponent<SpriteRenderer>().sprite = front_lowshirt[i];
        GameObject.Find("back_up_shirt").GetComponent<SpriteRenderer>().sprite = front_upshirt[i];
        GameObject.Find("back_pent").GetComponent<SpriteRenderer>().sprite = front_lowshirt[i];        
        GameObject.Find("side_upper_shirt").GetComponent<SpriteRenderer>().sprite =  uppershirt[i];
        GameObject.Find("side_lower_shirt").GetComponent<SpriteRenderer>().sprite = lowershirt[i];
        // The chosen index is kept in GameManager, so it is still available after this scene is
        // unloaded.
        GameManager.Instance.dress_code = i;
    }
}
