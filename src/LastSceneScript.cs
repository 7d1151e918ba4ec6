/*
 * Plays the closing scene as a chain of button steps. Start enables the play button's glow
 * animation. PlayButtonClick turns off the play button and its glow, swings "door" 90 degrees
 * about y, starts the "princess" animator and, a second later, enables the "crown1" button and its
 * glow. CrownButtonClick moves "crown" into place and then slides "home" in. Home sets
 * LoadingScene.SceneNumber to 100 and loads "LoadingScene".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LastSceneScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("play-button-glow").GetComponent<Animator>().enabled = true;				
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator PlayButtonClick(){

		ralsanix.elnerex.hit(GameObject.Find("play"));

		ralsanix.elnerex.click();

		GameObject.Find("play-button-glow").GetComponent<Animator>().enabled = false;		
		GameObject.Find("play-button-glow").GetComponent<SpriteRenderer>().enabled = false;				


		// Disabling the tk2dButton here keeps the sequence from being started a second time.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled= false;

		iTween.RotateTo(GameObject.Find("door"), iTween.Hash("y", 90f, "easetype", iTween.EaseType.linear, "time", .5, "islocal", true));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("princess").GetComponent<Animator>().enabled=true;

		yield return new WaitForSeconds(1f);

		// In this class, "crown1" becomes clickable only here, after the door and princess steps.
		GameObject.Find("crown1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("crown-button-glow").GetComponent<Animator>().enabled = true;				
	}

	IEnumerator CrownButtonClick(){

		ralsanix.elnerex.hit(GameObject.Find("crown1"));

		ralsanix.elnerex.click();

		GameObject.Find("crown-button-glow").GetComponent<Animator>().enabled = false;	
		GameObject.Find("crown-button-glow").GetComponent<SpriteRenderer>().enabled = false;					

		yield return new WaitForSeconds(1f);

		GameObject.Find("crown1").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(GameObject.Find("crown"), iTween.Hash("x", -0.255f,"y",1.027f, "easetype", iTween.EaseType.linear, "time", 2f,"islocal",true));

		// The 3-second wait outlasts the 2-second crown move, so "home" appears only after the
		// crown has stopped.
		yield return new WaitForSeconds(3f);

		iTween.MoveTo(GameObject.Find("home"), iTween.Hash("y", -1.68,  "easetype", iTween.EaseType.linear, "time", 0.5f,"islocal",true));

	}


	void Home(){

		LoadingScene.SceneNumber = 100;
		SceneManager.LoadScene ("LoadingScene");
	}
}
