/*
 * Runs a scripted scanning sequence for an invoice scene, using iTween to animate scene objects it
 * finds by name with GameObject.Find. When a collider on an object named "head" enters this
 * object's trigger, a coroutine sweeps the "scanner" across, counts 0 to 13 in the text field,
 * returns the scanner and slides "invoice-button" in. InvoiceButtonClick then lowers "invoice" and
 * brings in "button", and Next sets LoadingScene.SceneNumber before loading "LoadingScene".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InvoiceSceneScript1 : MonoBehaviour {
	public Text txt;
	// Use this for initialization
	void Start () {
		
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomLeft);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pause only this
	/// sequence, not the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){
		if(other.gameObject.name == "head"){
			
			ralsanix.elnerex.hit(this.gameObject);
			
			ralsanix.elnerex.click();

			
			GameObject.Find("scanner-light").GetComponent<SpriteRenderer>().enabled = true;		

			// Disabling this collider stops later trigger events, so the sequence runs only once.
			this.gameObject.GetComponent<BoxCollider>().enabled = false;		

			Destroy(GameObject.Find("scanner").GetComponent<Drag_Game3>());

			yield return new WaitForSeconds(1f);

			// A time of 0 applies the -50 z rotation at once, while the move takes 1 second.
			iTween.RotateTo (GameObject.Find ("scanner"), iTween.Hash ("z",-50f , "easetype", iTween.EaseType.linear, "time",0f,"islocal",true));
			iTween.MoveTo(GameObject.Find("scanner"), iTween.Hash("x", 0.9f,"y" , -1.5f , "easetype", iTween.EaseType.linear, "time", 1f,"islocal",true));

			yield return new WaitForSeconds(1f);

			// This 2-second sweep runs alongside the loop below, which takes about 1.4 seconds (14
			// steps of 0.1 s) to show 0 through 13.
			iTween.MoveTo(GameObject.Find("scanner"), iTween.Hash("x", -2.25f,"y" , -1.5f , "easetype", iTween.EaseType.linear, "time", 2f,"islocal",true));

			GameObject.Find("scanner").GetComponent<SpriteRenderer>().sortingOrder = 2;
			for(int i=0;i<14;i++){
				txt.text = i.ToString();
		    	yield return new WaitForSeconds(.1f);			
			}

			GameObject.Find("scanner-light").GetComponent<SpriteRenderer>().enabled = false;

			// The rotation back to 0 and the move to (2.98, -0.73) each take 1 second, which the
			// 2-second wait below covers.
			iTween.RotateTo (GameObject.Find ("scanner"), iTween.Hash ("z",0f , "easetype", iTween.EaseType.linear, "time",1f,"islocal",true));
			iTween.MoveTo(GameObject.Find("scanner"), iTween.Hash("x", 2.98f,"y" , -0.73f , "easetype", iTween.EaseType.linear, "time", 1f,"islocal",true));

			yield return new WaitForSeconds(2f);

			GameObject.Find("scanner-light").GetComponent<SpriteRenderer>().enabled = false;			

			iTween.MoveTo(GameObject.Find("invoice-button"), iTween.Hash("x", 0f,"y" , 0.5f , "easetype", iTween.EaseType.linear, "time", 1f,"islocal",true));
		}

	}

	IEnumerator InvoiceButtonClick(){

		ralsanix.elnerex.hit(GameObject.Find("invoice-button"));

		ralsanix.elnerex.click();


		// Once inactive, "invoice-button" can no longer be found by GameObject.Find, so later
		// lookups of it return null.
		GameObject.Find("invoice-button").SetActive(false);


		// The invoice's 2-second drop ends before the 3-second wait does, so "button" starts
		// moving only after the invoice has stopped.
		iTween.MoveTo(GameObject.Find("invoice"), iTween.Hash("y" , -0.53f , "easetype", iTween.EaseType.linear, "time", 2f,"islocal",true));			

		yield return new WaitForSeconds(3f);

		iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x" , 3f,  "easetype", iTween.EaseType.linear, "time", 1f,"islocal",true));
	}

	void ScannerClickDown(){

		iTween.RotateTo (GameObject.Find ("scanner"), iTween.Hash ("z",-50f , "easetype", iTween.EaseType.linear, "time",1f,"islocal",true));

		GameObject.Find("scanner-light").GetComponent<SpriteRenderer>().enabled = true;			
	}

	void ScannerClickUp(){
		GameObject.Find("scanner-light").GetComponent<SpriteRenderer>().enabled = false;						
	}

	void Next(){

		ralsanix.elnerex.hit(GameObject.Find("next"));

		ralsanix.elnerex.click();

		// SceneNumber is set before the load call, so it is already in place when "LoadingScene"
		// is loaded.
		LoadingScene.SceneNumber = 101;

		SceneManager.LoadScene ("LoadingScene");
	}
}
