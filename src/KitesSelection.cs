/*
 * Runs the kite selection screen: an intro animation, then one pick from the Indian kite set and
 * one from the Pakistani set. Each pick is stored in PlayerPrefs. A pick method shows only its
 * kite, marks that side as picked and may write GameManager.Instance.next and win. Update polls
 * the two per-side counters every frame. At 1 it enables that side's confirm button, and once the
 * grid coroutines have set both counters to 2 it slides the next button in. next_Btn then loads
 * the competition scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class KitesSelection : MonoBehaviour
{
    /// <summary>
    /// A glow is shown whenever a kite is picked on its side; the glow and the arrow are hidden
    /// when that side is confirmed by its grid coroutine.
    /// </summary>
    public GameObject glowindian,glowpaki,arrowindian,arrowpaki;
    /// <summary>
    /// Selected_Kites_N activates index N-1, so all ten Indian methods work only if the array has
    /// at least 10 entries; otherwise the higher ones throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] IndianKites;   //GameObject array
    /// <summary>
    /// Same rule for Select_Kites_N: index N-1, needing at least 10 entries for Select_Kites_10.
    /// </summary>
    public GameObject[] PakistanKites;  //GameObject array
    /// <summary>
    /// Per side, 1 means a kite is picked and 2 means the side is confirmed. They start at the
    /// Inspector value, 0 by default, which triggers none of the Update branches.
    /// </summary>
    public int nextButtonindian,nextButtonpaki;  // integers for every next button
   
    // Use this for initialization
    void Start()
    {
        // Forces a 3:2 aspect on the main camera whatever the screen's own ratio.
        Camera.main.aspect = 1.5f;
        StartCoroutine(StartAction());
    }
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Main", LoadSceneMode.Single);
        }
        // While a side stays at 1 its button is re-enabled every frame. Once the side reaches 2
        // this stops, so the grid coroutine's disable holds.
        if(nextButtonindian==1)
        {
            GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = true;
        }
        if(nextButtonpaki==1)
        {
            GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = true;
        }
        // Both sides must be confirmed; one side at 2 and the other at 1 or 0 leaves the next
        // button where it is.
        if (nextButtonindian==2 && nextButtonpaki==2)
        {
            iTween.MoveTo(GameObject.Find("nextBtn"), iTween.Hash("x", -3.66f, "y", -0.83f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }
    /// <summary>
    /// Intro timeline measured from Start. At 2.7 s effects play and red_back and red_backp slide
    /// up to y 8.52 and 7.33. At 5.4 s they slide back to 0 and 0.33. At 8.3 s the scroll sound
    /// stops and the effects replay.
    /// </summary>
    IEnumerator StartAction()
    {
        yield return new WaitForSeconds(2.7f);
           GameObject.Find("ps").GetComponent<AudioSource>().Play();
           GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
           GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
           GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
           GameObject.Find("scrolls").GetComponent<AudioSource>().Play();
           iTween.MoveTo(GameObject.Find("red_back"), iTween.Hash("y", 8.52f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
           iTween.MoveTo(GameObject.Find("red_backp"), iTween.Hash("y", 7.33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
      
     yield return new WaitForSeconds(2.7f);
            iTween.MoveTo(GameObject.Find("red_backp"), iTween.Hash("y", 0.33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("red_back"), iTween.Hash("y", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        
        yield return new WaitForSeconds(2.9f);
            GameObject.Find("scrolls").GetComponent<AudioSource>().Stop();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    // Select Indian Kites
    public void Selected_Kites_1()
    {
        // All kites are hidden first so that only the new pick stays visible; picking again simply
        // swaps which one is shown.
        for (int x = 0; x< IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        // Indian picks 1 to 3 write next = 1, picks 4 to 6 write 2, and picks 7 to 9 write 3.
        GameManager.Instance.next = 1;
        glowindian.SetActive(true);
        nextButtonindian = 1;
        IndianKites[0].SetActive(true);
        // The stored value is the 1-based kite number, one more than the array index shown.
        PlayerPrefs.SetInt("IndianKites", 1);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
     
        // win is shared with the Pakistani picks, and whichever side is picked last decides it.
        // Picking Indian 3 and then Pakistani 4 leaves win = 1; the reverse order leaves 2.
        GameManager.Instance.win = 2;
        }
    /// <summary>
    /// Even-numbered Indian picks do not write win, so it keeps whatever an earlier pick set.
    /// </summary>
    public void Selected_Kites_2()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 1;
        IndianKites[1].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",2);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Odd-numbered Indian picks write win = 2, here before the kite is shown.
    /// </summary>
    public void Selected_Kites_3()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 1;
        GameManager.Instance.win = 2;
        IndianKites[2].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",3);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Picks 4 to 6 put next in the second group, 2.
    /// </summary>
    public void Selected_Kites_4()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 2;
        IndianKites[3].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",4);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void Selected_Kites_5()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 2;
        GameManager.Instance.win = 2;
        IndianKites[4].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",5);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes next = 2 and leaves win untouched.
    /// </summary>
    public void Selected_Kites_6()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 2;
        IndianKites[5].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",6);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Picks 7 to 9 put next in the third group, 3, and odd pick 7 also writes win = 2.
    /// </summary>
    public void Selected_Kites_7()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 3;
        GameManager.Instance.win = 2;
        IndianKites[6].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",7);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes next = 3 and leaves win untouched.
    /// </summary>
    public void Selected_Kites_8()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 3;
        IndianKites[7].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites",8);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Last Indian pick that writes next; it also writes win = 2.
    /// </summary>
    public void Selected_Kites_9()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        GameManager.Instance.next = 3;
        GameManager.Instance.win = 2;
        IndianKites[8].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites", 9);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes neither next nor win, so after picking 5 and then 10, next is still 2 from the
    /// earlier pick.
    /// </summary>
    public void Selected_Kites_10()
    {
        for (int x = 0; x < IndianKites.Length; x++)
        {
            IndianKites[x].SetActive(false);
        }
        IndianKites[9].SetActive(true);
        glowindian.SetActive(true);
        nextButtonindian = 1;
        PlayerPrefs.SetInt("IndianKites", 10);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    //Selected Pakistani kites
    public void Select_Kites_1()
    {
        // Pakistani picks never write next; only the Indian side decides it.
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[0].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",1);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Even-numbered Pakistani picks write win = 1, overriding any earlier Indian value of 2.
    /// </summary>
    public void Select_Kites_2()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        GameManager.Instance.win = 1;
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[1].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",2);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Odd-numbered Pakistani picks leave win unchanged.
    /// </summary>
    public void Select_Kites_3()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[2].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",3);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes win = 1 before showing index 3 and storing 4.
    /// </summary>
    public void Select_Kites_4()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        GameManager.Instance.win = 1;
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[3].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",4);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void Select_Kites_5()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[4].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",5);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes win = 1 before showing index 5 and storing 6.
    /// </summary>
    public void Select_Kites_6()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        GameManager.Instance.win = 1;
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[5].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",6);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void Select_Kites_7()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[6].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",7);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes win = 1 before showing index 7 and storing 8.
    /// </summary>
    public void Select_Kites_8()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        GameManager.Instance.win = 1;
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[7].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",8);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void Select_Kites_9()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[8].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites",9);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Needs PakistanKites to hold at least 10 entries, since it shows index 9.
    /// </summary>
    public void Select_Kites_10()
    {
        for (int x = 0; x < PakistanKites.Length; x++)
        {
            PakistanKites[x].SetActive(false);
        }
        GameManager.Instance.win = 1;
        glowpaki.SetActive(true);
        nextButtonpaki = 1;
        PakistanKites[9].SetActive(true);
        PlayerPrefs.SetInt("PakistanKites", 10);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// After 0.1 s it confirms the Indian side: the button is disabled and the counter becomes 2. A
    /// later Indian pick sets the counter back to 1, and Update then enables the button again.
    /// </summary>
    IEnumerator Indian_Grid_Button()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = false;
        arrowindian.SetActive(false);
        glowindian.SetActive(false);
        nextButtonindian = 2;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Same confirmation for the Pakistani side. The next button moves only when this and the
    /// Indian confirmation have both set their counters to 2.
    /// </summary>
    IEnumerator Pakistani_Grid_Button()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = false;
        arrowpaki.SetActive(false);
        glowpaki.SetActive(false);
        nextButtonpaki = 2;
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
    }
    public void next_Btn()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // The scene name is looked up as spelled here, so it must match the scene's name in the
        // build exactly.
        Application.LoadLevel("Compitition");
    }
}
