/*
 * Drives a makeup scene. Three tool handlers show rightpanel with one sub-panel and tween "girl"
 * between a close-up pose (scale 1, y -7) and a full pose (scale 0.35, y 0). Item handlers take a
 * 1-based index into the sprite arrays. EnableMask and EnableMask1 switch on the colliders and
 * SpriteMasks of "msk" or "msk1" tagged objects, and the trigger scripts switch each one off
 * again. Next sets SceneNumber 101 and loads "LoadingScene".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using ralsanix;

public class MakeUpScript : MonoBehaviour {

    public GameObject rightpanel;
    public GameObject lipstickspanel;
    public GameObject crownspanel;
    public GameObject eyeshadespanel;
    public GameObject crown;

    /// <summary>
    /// These arrays are read with index n - 1, so each needs at least as many entries as the
    /// largest n a button passes.
    /// </summary>
    public Sprite[] crown_Sprites;
    public Sprite[] lips_Sprites;
    public Sprite[] eyeshade_Sprites;
    /// <summary>
    /// colors is indexed in step with lips_Sprites. Entry k of colors pairs with entry k of
    /// lips_Sprites.
    /// </summary>
    public Sprite[] colors;
    // Use this for initialization
    void Start () {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);

    }
	
	// Update is called once per frame
	void Update () {

    }
    /// <summary>
    /// Swaps the shopping-girl renderer for the princess renderer and tweens to the full pose.
    /// </summary>
    public void DressClick() {

        elnerex.hit(GameObject.Find("dress"));
        elnerex.hit(GameObject.Find("princess"));
        elnerex.click();
        GameObject.Find("shopping-girl").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("princess").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("girl"), iTween.Hash("x", 0.35f, "y", 0.35f, "easetype", iTween.EaseType.linear, "time", 1.0f));
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "time", 1.0f));


    }
    /// <summary>
    /// Only the lipsticks sub-panel stays active. The tweens use absolute targets, so repeated
    /// clicks settle in the same close-up pose.
    /// </summary>
    public void LipstickClick() {

        elnerex.hit(GameObject.Find("lipstick1"));
        elnerex.click();
        rightpanel.SetActive(true);
        lipstickspanel.SetActive(true);
        eyeshadespanel.SetActive(false);
        crownspanel.SetActive(false);
        iTween.ScaleTo(GameObject.Find("girl"), iTween.Hash("x", 1f,"y", 1f,"easetype", iTween.EaseType.linear,"time", 1.0f));
        iTween.MoveTo(GameObject.Find("girl"),iTween.Hash("y", -7f,"easetype", iTween.EaseType.linear,"time", 1.0f));
    }
    public void EyeshadeClick() {
        elnerex.hit(GameObject.Find("eyeshade"));
        elnerex.click();
        rightpanel.SetActive(true);
        eyeshadespanel.SetActive(true);
        crownspanel.SetActive(false);
        lipstickspanel.SetActive(false);
        iTween.ScaleTo(GameObject.Find("girl"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1.0f));
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("y", -7f, "easetype", iTween.EaseType.linear, "time", 1.0f));

    }
   public void CrownClick() {

        elnerex.hit(GameObject.Find("crown"));
        elnerex.click();

        rightpanel.SetActive(true);
        crownspanel.SetActive(true);
        eyeshadespanel.SetActive(false);
        lipstickspanel.SetActive(false);
        iTween.ScaleTo(GameObject.Find("girl"), iTween.Hash("x", 0.35f, "y", 0.35f, "easetype", iTween.EaseType.linear, "time", 1.0f));
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "time", 1.0f));
        // The delay is 3 s and the girl tweens last 1 s. So "button" starts sliding to local x 2
        // about 2 s after she reaches the full pose.
        iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x", 2f, "easetype", iTween.EaseType.linear, "time", 1.0f,"islocal",true,"delay",3.0f));

    }
    /// <summary>
    /// n is 1-based: n = 1 picks crown_Sprites[0]. An n of 0, or one greater than the array length,
    /// throws IndexOutOfRangeException.
    /// </summary>
    public void crowns_image_click(int n)
    {
         elnerex.hit(rightpanel); 
        elnerex.click();
         // The renderer is enabled here, so the crown stays hidden until the first pick.
         crown.GetComponent<SpriteRenderer>().enabled = true;
       
        crown.GetComponent<SpriteRenderer>().sprite = crown_Sprites[n-1];

    }
     public void lipstick_image_click(int n)
    {
        elnerex.hit(rightpanel);
        elnerex.click();
        GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = lips_Sprites[n - 1];
        // The same index sets "pink" to the color that matches the chosen lips.
        GameObject.Find("pink").GetComponent<SpriteRenderer>().sprite = colors[n - 1];
        // This brings the lipstick to x 2. maskScript moves it back out to x 7.06 after 126 masks
        // are cleared.
        iTween.MoveTo(GameObject.Find("lipstick"), iTween.Hash("x", 2f, "easetype", iTween.EaseType.linear, "time", 1.0f));
    }
    public void eyeshade_image_click(int n)
    {
        elnerex.hit(rightpanel);
        elnerex.click();
        GameObject.Find("eyeshade").GetComponent<SpriteRenderer>().sprite = eyeshade_Sprites[n - 1];
        // mask1Script moves the brush out to x 7 after 149 "msk1" masks are cleared.
        iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 2f, "easetype", iTween.EaseType.linear, "time", 1.0f));


    }
    /// <summary>
    /// Every "msk" object needs a BoxCollider and a SpriteMask, or GetComponent returns null and
    /// the loop throws.
    /// </summary>
    public  void EnableMask()
    {   
        GameObject[] masks = GameObject.FindGameObjectsWithTag("msk");
        foreach (GameObject mask in masks)
        {
            mask.GetComponent<BoxCollider>().enabled = true;
            mask.GetComponent<SpriteMask>().enabled = true;
        }
        }
    public void EnableMask1()
    {
        GameObject[] masks = GameObject.FindGameObjectsWithTag("msk1");
        foreach (GameObject mask in masks)
        {
            mask.GetComponent<BoxCollider>().enabled = true;
            mask.GetComponent<SpriteMask>().enabled = true;
        }
    }

    /// <summary>
    /// 101 is the scene number handed to the loading scene.
    /// </summary>
    void Next()
    {
        elnerex.hit(GameObject.Find("next"));
        elnerex.click();
        LoadingScene.SceneNumber = 101;
        SceneManager.LoadScene("LoadingScene");



    }
}
