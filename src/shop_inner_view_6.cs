/*
 * Plays a short walk in a second shop. The front figure is shown, then pushed away, and the side
 * figure walks in, dressed by GameManager.Instance.dress_code. Then the back figure shows the
 * jewellery callout and walks off. After about 9.3 seconds (2 + 3 + 2.3 + 2) it loads scene 28
 * through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class shop_inner_view_6 : MonoBehaviour {
	

	public Sprite[] front_dress;
	public Sprite[] upper_shirt;
	public Sprite[] lower_shirt;
	
	public Sprite[] front_up_shirt;
	public Sprite[] front_low_pent;
	
	public GameObject side;
	public GameObject back;
	
	IEnumerator Start () {
		
		
		ElneRexAds.ShowBanner (ElneRexAds.BannerPosition.TopRight);
		
		GameObject.Find("girl_front").GetComponent<Animator>().enabled = true;
		// A time of 0 places girl_front and scales girl_body at once rather than animating them.
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",9.98f,"y",-0.59f, "islocal", true,"time", 0f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("girl_body"), iTween.Hash("x",0.17f,"y",0.17f, "islocal", true,"time", 0f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		
		// girl_front is moved away to x -0.81 instead of being deactivated, and side takes over
		// the view.
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",-0.81f,"y",-0.59f, "islocal", true,"time", 0f,"easeType", iTween.EaseType.linear));
		side.SetActive(true);
		
		
		// These lookups run after side.SetActive(true). GameObject.Find skips inactive objects, so
		// moving them earlier would fail if the renderers sit under side.
		GameObject.Find("up_shirt").GetComponent<SpriteRenderer>().sprite = upper_shirt[GameManager.Instance.dress_code];
		GameObject.Find("low_shirt").GetComponent<SpriteRenderer>().sprite = lower_shirt[GameManager.Instance.dress_code];
		
		iTween.MoveTo(GameObject.Find("girl_sideview_2"), iTween.Hash("x",4.15f,"y",-0.21f, "islocal", true,"time", 3f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		
		side.SetActive(false);
		back.SetActive(true);
		torvatro.Config.play_sound("walking_s",0);
		
		// These lookups likewise come after back is activated. The back sprites use front_up_shirt
		// and front_low_pent at the same dress_code index.
		GameObject.Find("back_up_shirt").GetComponent<SpriteRenderer>().sprite = front_up_shirt[GameManager.Instance.dress_code];
		GameObject.Find("back_pent").GetComponent<SpriteRenderer>().sprite = front_low_pent[GameManager.Instance.dress_code];
		
		GameObject.Find("jewlry_callout").GetComponent<Animator>().enabled = true;
		torvatro.Config.play_sound("jewlry_s",1);
		// The 2.3 second wait gives the jewellery callout time to play before walking resumes.
		yield return new WaitForSeconds(2.3f);
		
		torvatro.Config.play_sound("walking_s",1);
		GameObject.Find("girl_backview_2").GetComponent<Animator>().enabled = true;
		// Over 2 seconds the back figure moves up to y 0.58 and scales to 0.13, matching the final
		// wait before scene 28 loads.
		iTween.MoveTo(GameObject.Find("girl_backview_2"), iTween.Hash("x",4.34f,"y",0.58f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("girl_backview_2"), iTween.Hash("x",0.13f,"y",0.13f, "islocal", true,"time", 2f,"easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		
		LoadingScene.SceneNumber = 28;
		Application.LoadLevel("LoadingScene");
		
	}


	void Update () {

		
	}
}
