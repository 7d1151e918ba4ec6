/*
 * Runs a fixed entrance sequence: the car drives in and stops, the doors vanish, and obj1 and
 * charObject play for 5.1 seconds. Then the car drives out and the game loads scene 22 through
 * LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class shop_enter_2 : MonoBehaviour {

	public GameObject obj1;
	
	IEnumerator Start () {
		
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopRight);
		
		iTween.MoveTo(GameObject.Find("lamo"), iTween.Hash("x",-0.4f,"y",-1.1f, "islocal", true,"time", 3f,"easeType", iTween.EaseType.linear));
		// Waiting the full 3 seconds of the drive-in means the tyres stop only when the car has
		// arrived at local (-0.4, -1.1).
		yield return new WaitForSeconds(3f);
		
		torvatro.Config.play_sound("car_s",0);
		
		GameObject.Find("back_tyre").GetComponent<Animator>().enabled = false;
		GameObject.Find("front_tyre").GetComponent<Animator>().enabled = false;
		
		// obj1 must be assigned in the Inspector, because nothing here finds it.
		obj1.SetActive(true);
		torvatro.Config.play_sound("walking_s",1);
		GameObject.Find("right_door").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("left_door").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("charObject").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(5.1f);
		// The walking sound was started with 1 and is now called with 0, 5.1 seconds later.
		torvatro.Config.play_sound("walking_s",0);

		
		
		// The 3 second wait below matches the drive-out, so the car has left before the level
		// loads.
		iTween.MoveTo(GameObject.Find("lamo"), iTween.Hash("x",12.48f,"y",-1.1f, "islocal", true,"time", 3f,"easeType", iTween.EaseType.linear));
		torvatro.Config.play_sound("car_s",1);
		
		// The tyres spin again for the drive-out to x 12.48, with the same y as the drive-in.
		GameObject.Find("back_tyre").GetComponent<Animator>().enabled = true;
		GameObject.Find("front_tyre").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(3f);
		LoadingScene.SceneNumber = 22;
		Application.LoadLevel("LoadingScene");

		
	}


	void Update () {

		
	}
}
