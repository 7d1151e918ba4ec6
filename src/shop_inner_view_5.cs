/*
 * Dresses the front, side and back figures from GameManager.Instance.dress_code, then plays a walk
 * in several views. The front figure walks and shrinks, the side figure walks while the camera
 * pans, and the back figure shows the makeup callout before walking off. After about 10.3 seconds
 * (2 + 0.3 + 3 + 3 + 2) it loads scene 25 through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class shop_inner_view_5 : MonoBehaviour {
	

	public Sprite[] front_dress;
	public Sprite[] upper_dress;
	public Sprite[] lower_dress;

	public Sprite[] front_uppershirt;
	public Sprite[] front_lowershirt;
	
	public GameObject front;
	public GameObject side;
	
	IEnumerator Start () {
		
		
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopRight);
		
		// All five sprite arrays are indexed by the same dress_code, so each needs an entry for
		// every dress_code value.
		GameObject.Find("front_dress_1").GetComponent<SpriteRenderer>().sprite = front_dress[GameManager.Instance.dress_code];

		GameObject.Find("up_shirt").GetComponent<SpriteRenderer>().sprite = upper_dress[GameManager.Instance.dress_code];
		GameObject.Find("low_shirt").GetComponent<SpriteRenderer>().sprite = lower_dress[GameManager.Instance.dress_code];

		
		GameObject.Find("back_up_shirt").GetComponent<SpriteRenderer>().sprite = front_uppershirt[GameManager.Instance.dress_code];
		GameObject.Find("back_low_shirt ").GetComponent<SpriteRenderer>().sprite = front_lowershirt[GameManager.Instance.dress_code];
		
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",15.5f,"y",-0.21f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x",0.16f,"y",0.16f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		
		// Hiding front swaps the view; girl_sideview_2 is then placed at its start point with a
		// time of 0, which makes the move effectively immediate.
		front.SetActive(false);
		iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x",14.52f,"y",-0.27f, "islocal", true,"time", 0f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		
		iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x",9f,"y",-0.27f, "islocal", true,"time", 3f,"easeType", iTween.EaseType.linear));
		// Only x is given for the camera, so its y stays as it is. Both moves last 3 seconds, so
		// the camera follows the girl to x 9.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",10.02f, "islocal", true,"time", 3f,"easeType", iTween.EaseType.linear));		
		yield return new WaitForSeconds(3f);
		
		// side goes off at the moment the walk ends, and the back view is snapped into place next,
		// with no gap between them.
		side.SetActive(false);
		torvatro.Config.play_sound("walking_s",0);
		
		iTween.MoveTo(GameObject.Find("girl_backview_2"), iTween.Hash("x",9.32f,"y",-0.06f, "islocal", true,"time", 0f,"easeType", iTween.EaseType.linear));
		GameObject.Find("makeup_callout").GetComponent<Animator>().enabled = true;
		torvatro.Config.play_sound("makeup_s",1);
		
		
		yield return new WaitForSeconds(3f);
		
		torvatro.Config.play_sound("walking_s",1);
		GameObject.Find("girl_backview_2").GetComponent<Animator>().enabled = true;
		// Over 2 seconds the back figure rises from y -0.06 to 0.72 and scales to 0.14, and the 2
		// second wait lets this finish before the level changes.
		iTween.MoveTo(GameObject.Find("girl_backview_2"), iTween.Hash("x",9.36f,"y",0.72f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("girl_backview_2"), iTween.Hash("x",0.14f,"y",0.14f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		
		LoadingScene.SceneNumber = 25;
		Application.LoadLevel("LoadingScene");
		
	}


	void Update () {

		
	}
}
