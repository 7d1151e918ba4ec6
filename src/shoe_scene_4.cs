/*
 * Plays a timed intro in which girl_sideview_2 walks across while the disk animates, wearing the
 * shirt sprites chosen by GameManager.Instance.dress_code, and then reveals the OK button. The
 * other methods turn the disk animation on or off, put one shoe sprite on both feet, and move on
 * to scene 24 through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class shoe_scene_4 : MonoBehaviour {
	

	public Sprite[] shoes;
	public Sprite[] upper_shirt;
	public Sprite[] lower_shirt;

	
	IEnumerator Start () {
		
		
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopLeft);
		
		GameObject.Find("disk").GetComponent<Animator>().enabled = true;
		// dress_code indexes upper_shirt and lower_shirt directly, so each array needs an entry
		// for every dress_code value.
		GameObject.Find("up_shirt").GetComponent<SpriteRenderer>().sprite =upper_shirt[GameManager.Instance.dress_code];
		GameObject.Find("low_shirt").GetComponent<SpriteRenderer>().sprite =lower_shirt[GameManager.Instance.dress_code];
		
		yield return new WaitForSeconds(2.0f);
		torvatro.Config.play_sound("walking_s",1);
		
		// The 2 second move matches the 2 second wait after it, so the disk and walk animators
		// stop as the girl reaches local (2.72, 0.08).
		iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x",2.72f,"y",0.08f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("disk").GetComponent<Animator>().enabled = false;
		
		
		GameObject.Find("girl_sideview_2").GetComponent<Animator>().enabled = false;
		torvatro.Config.play_sound("walking_s",0);
		
		yield return new WaitForSeconds(2f);		
		// The button is switched on only here, about 6 seconds into the scene (2 + 2 + 2).
		GameObject.Find("ok_btn").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("ok_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("ok_btn").GetComponent<tk2dButton>().enabled = true;		
	
		
	}


	void Update () {

		
	}

	
	void rotate_grid()
	{
		GameObject.Find("disk").GetComponent<Animator>().enabled = true;	
	}
	
	void stop_rotate()
	{
		GameObject.Find("disk").GetComponent<Animator>().enabled = false;	
		
	}
	void shoe_change(int i)
	{
		torvatro.Config.action_particle("hit_1",1);
		// The same shoes[i] goes on both feet, and i must be a valid index into shoes.
		GameObject.Find("left_shoe").GetComponent<SpriteRenderer>().sprite = shoes[i];
		GameObject.Find("right_shoe").GetComponent<SpriteRenderer>().sprite = shoes[i];
		
		
		
	}
	void next_scene()
	{
		// SceneNumber is assigned through the type, so the value stays set after this scene is
		// replaced by LoadingScene.
		LoadingScene.SceneNumber = 24;
		Application.LoadLevel("LoadingScene");
	}
}
