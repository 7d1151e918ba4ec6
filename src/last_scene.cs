/*
 * Plays the closing cutscene as a timed coroutine. The girl walks toward the camera, the doors
 * close, and the car "lamo" drives in. The girl then disappears and the home button appears.
 * go_home drives the car off, destroys the persistent sound and girl objects, and loads scene 100
 * through LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using torvatro;

public class last_scene : MonoBehaviour {



	IEnumerator Start () {
	
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
		// Time 0 places the girl at once, small (scale 0.2), at (0.03, 0.27) as her start point.
		iTween.MoveTo(GameObject.Find ("girl_front"), iTween.Hash ("x", 0.03f, "y", 0.27f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("girl_front"), iTween.Hash ("x", 0.2f, "y", 0.2f, "islocal", true, "time", 0f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Each sound is started with 1 and later stopped with the same name and 0, so the calls
		// must stay paired.
		torvatro.Config.play_sound ("walking_s", 1);

		GameObject.Find ("girl_front").GetComponent<Animator> ().enabled = true;
		// A 3 s walk that grows the girl from 0.2 to 0.4; the next two waits (1.5 s + 1.5 s) add
		// up to exactly this length.
		iTween.MoveTo(GameObject.Find ("girl_front"), iTween.Hash ("x", 0.24f, "y", -0.28f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("girl_front"), iTween.Hash ("x", 0.4f, "y", 0.4f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds (1.5f);
		// The closed-door sprites appear halfway through the walk, at 2.5 s into the scene.
		GameObject.Find ("right_door_closed").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("left_door_closed").GetComponent<SpriteRenderer> ().enabled = true;
		
		yield return new WaitForSeconds (1.5f);
		// At 4 s the walk tween is done, so the animation and walking sound stop.
		GameObject.Find ("girl_front").GetComponent<Animator> ().enabled = false;
		torvatro.Config.play_sound ("walking_s", 0);

		yield return new WaitForSeconds (0.5f);
		torvatro.Config.play_sound ("car_s", 1);
		// The car drives in over 3 s; the following 3 s wait lines up with its arrival.
		iTween.MoveTo (GameObject.Find ("lamo"), iTween.Hash ("x", -0.4f, "y", -1.1f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds (3f);
		torvatro.Config.play_sound ("car_s", 0);
		// The tyre animators stop when the car stops; go_home restarts them before driving off.
		GameObject.Find ("back_tyre").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("front_tyre").GetComponent<Animator> ().enabled = false;


		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find ("girl_front"), iTween.Hash ("x", 0.24f, "y", -0.28f, "islocal", true, "time", 1.5f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("girl_front"), iTween.Hash ("x", GameObject.Find ("girl_front").transform.position.x, "y", GameObject.Find ("girl_front").transform.position.y-0.5f, "islocal", true, "time", 1.5f, "easeType", iTween.EaseType.linear));
	


		yield return new WaitForSeconds (1.5f);
		// A near-zero tween time makes the girl vanish almost at once at about 10 s into the
		// scene.
		iTween.ScaleTo (GameObject.Find ("girl_front"), iTween.Hash ("x", 0f, "y", 0f, "islocal", true, "time", 0.01f, "easeType", iTween.EaseType.linear));

		// The home button becomes visible, clickable and animated only after the cutscene ends.
		GameObject.Find ("home").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("home").GetComponent<Animator> ().enabled = true;

	
}
IEnumerator go_home(){
	
		// The home button is switched off first, so it cannot start go_home a second time.
		GameObject.Find ("home").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("home").GetComponent<Animator> ().enabled = false;

		torvatro.Config.play_sound ("car_s", 1);
		// The car drives to x 11.4 over 3 s, with the tyres turning again.
		iTween.MoveTo(GameObject.Find ("lamo"), iTween.Hash ("x", 11.4f, "y", -1.1f, "islocal", true, "time", 3f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("back_tyre").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("front_tyre").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (3f);

		// bg_sound and girl_front are destroyed before the load, so they do not reach the next
		// scene.
		Destroy (GameObject.Find ("bg_sound"));
		Destroy (GameObject.Find ("girl_front"));
		
		LoadingScene.SceneNumber = 100;
		Application.LoadLevel("LoadingScene");

}
	// Update is called once per frame
	void Update () {
		
	}
}
