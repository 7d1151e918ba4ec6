/*
 * After 5 s it freezes the two option animations. Choosing the normal option stores the passed
 * value in a static field, plays a sound and, 1 s later, loads LoadingScene with scene number 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Charki_Button : MonoBehaviour {
    /// <summary>
    /// Static, so the chosen value survives the scene load started in nextscene.
    /// </summary>
    public static int IsNormal_Value;
    public static int IsSpecial_Value;
    public GameObject normal;
    public GameObject special;

    public AudioSource audio;

    public static bool  charkhi;
    // Use this for initialization
    void Start () {
         charkhi = true;
        // Forces the tk2d camera's resolution override to stretch to fit the screen.
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode
                                     = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        StartCoroutine(Stop_Animator(5.0F));
    }

    IEnumerator Stop_Animator(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        normal.GetComponent<Animator>().enabled = false;
        special.GetComponent<Animator>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
	
	}



    public void Normal_Selection(int Normal_value)
    {
        audio.Play();
        IsNormal_Value = Normal_value;
        charkhi = true;
        StartCoroutine(nextscene(1F));
    }
   



    IEnumerator nextscene(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }
}
