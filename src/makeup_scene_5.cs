/*
 * Drives a makeup step with four tools: lipstick, lenses, mascara and blush. Each tool goes
 * through the same cycle. A _come coroutine slides that tool's scroll on screen and the others
 * off. A change_ method applies the chosen sprite index and zooms in on the girl. The matching
 * exit or finish coroutine zooms back out, greys the tool's button and increments count. Update
 * watches count and, at 4, sends the disk away and shows the ok button, from which next_scene
 * moves on through the loading scene.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class makeup_scene_5 : MonoBehaviour
{
	/// <summary>
	/// Indexed by the i passed to change_lipstick, as is lipstick_color, so the two arrays must
	/// have matching entries at each index.
	/// </summary>
	public Sprite[] lipstick;
	/// <summary>
	/// eyelash_right, eyelash_left and mascara_brush are all indexed by the same k in
	/// change_eyelashes, so each must be long enough for every k offered.
	/// </summary>
	public Sprite[] eyelash_right;
	public Sprite[] eyelash_left;
	/// <summary>
	/// blush_right and blush_left share the index m in change_blush.
	/// </summary>
	public Sprite[] blush_right;
	public Sprite[] blush_left;
	/// <summary>
	/// Indexed by GameManager.Instance.dress_code in Start, as is front_lower_pent. A code past the
	/// end of either array throws there, before instance is set.
	/// </summary>
	public Sprite[] front_upper_shirt;
	public Sprite[] front_lower_pent;
	public Sprite[] lipstick_color;
	/// <summary>
	/// Indexed by j in change_lens.
	/// </summary>
	public Sprite[] lenses;
	public Sprite[] mascara_brush;
	/// <summary>
	/// Static, so the lipstick color sprite chosen last stays reachable through the class after
	/// this scene is unloaded.
	/// </summary>
	public static Sprite lipo;
	/// <summary>
	/// Assigned in Start, so it is null until this component has started.
	/// </summary>
	public static makeup_scene_5 instance;
	/// <summary>
	/// Number of tools finished. Each exit or finish coroutine adds one, and Update acts when the
	/// value equals 4.
	/// </summary>
	private int count=0;
	
	/// <summary>
	/// Dresses the front view from the shared dress code. It also brings the disk to (-4.33,
	/// -2.36), the same spot the finish coroutines return it to.
	/// </summary>
	void Start ()
	{
		ElneRexAds.Hide_Banner();
		GameObject.Find("front_upshirt").GetComponent<SpriteRenderer>().sprite = front_upper_shirt[GameManager.Instance.dress_code];
		GameObject.Find("front_pent").GetComponent<SpriteRenderer>().sprite = front_lower_pent[GameManager.Instance.dress_code];
		instance = this;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-4.33f,"y",-2.36f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		
	}
	void next_scene()
	{
		// The static is set before LoadLevel, so it already holds 26 when the load begins.
		LoadingScene.SceneNumber=26;
		Application.LoadLevel("LoadingScene");
	}
	void Update ()
	{
		// The test is for exactly 4 and runs every frame. Once count is 4, the disk tween and the
		// ok button enabling repeat on each Update until the scene changes.
		if (count==4) {
			iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-6.99f,"y",-5.55f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInOutElastic));
			GameObject.Find("ok_btn").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("ok_btn").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("ok_btn").GetComponent<Animator>().enabled=true;

		}
	}
	/// <summary>
	/// Brings the lipstick scroll to x 162 and parks the other three at x 1061, all at y -220, over
	/// one second. The content animator then runs for three seconds, four seconds in all. The other
	/// _come coroutines follow the same pattern.
	/// </summary>
	IEnumerator lipstick_come()
	{
		iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x",162f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("eye_lash_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		
		yield return new WaitForSeconds(1f);
		// Enabled only after the one-second slide ends, then stopped again three seconds later.
		GameObject.Find ("Contentlip").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(3f);
		GameObject.Find ("Contentlip").GetComponent<Animator> ().enabled = false;
		
	}
	IEnumerator lens_come()
	{
		iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x",162f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("eye_lash_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Contentlens").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(3f);
		GameObject.Find ("Contentlens").GetComponent<Animator> ().enabled = false;
		
	}
	IEnumerator mascara_come()
	{
		// The mascara tool uses the eye_lash_scroll and Contenteye objects.
		iTween.MoveTo(GameObject.Find("eye_lash_scroll"), iTween.Hash("x",162f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Contenteye").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(3f);
		GameObject.Find ("Contenteye").GetComponent<Animator> ().enabled = false;
		
	}
	IEnumerator blush_come()
	{
		iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x",162f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("eye_lash_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Contentblush").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds(3f);
		GameObject.Find ("Contentblush").GetComponent<Animator> ().enabled = false;
		
	}
	/// <summary>
	/// Undoes change_lipstick. It hides the done button, disables the lipstick button's tk2dButton
	/// and fades it to half alpha, and sends the lipstick off to x 15.9.
	/// </summary>
	IEnumerator lipstick_exit()
	{
		count++;
		GameObject.Find ("done_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("done_btn").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("done_btn").GetComponent<Animator>().enabled=false;
		iTween.MoveTo(GameObject.Find("lipstick_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		GameObject.Find ("lipstick_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("lipstick_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
		iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x",15.9f,"y",1.3f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		// After one second the girl returns to (2.3, -1.1) at scale 1 over one second, which
		// reverses the zoom.
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",2.3f,"y",-1.1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",1f,"y",1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));	
		// The wait of 1.05 seconds is the one-second zoom-out plus 0.05 seconds, so the table
		// reappears only after the girl is back in place.
		yield return new WaitForSeconds(1.05f);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-4.33f,"y",-2.36f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));

	}
	/// <summary>
	/// Follows the same sequence as lipstick_exit, for the mascara tool and its buttons.
	/// </summary>
	IEnumerator eyelash_finish()
	{
		count++;
		GameObject.Find ("eyelash_done").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("eyelash_done").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("eyelash_done").GetComponent<Animator>().enabled=false;
		GameObject.Find ("mascara_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("mascara_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
		iTween.MoveTo(GameObject.Find("mascara_obj"), iTween.Hash("x",15.9f,"y",1.3f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",2.3f,"y",-1.1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",1f,"y",1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.05f);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-4.33f,"y",-2.36f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));

	}
	/// <summary>
	/// Follows the same sequence for blush; the blush brush is sent to x 15.9.
	/// </summary>
	IEnumerator blush_finish()
	{
		count++;
		GameObject.Find ("blush_done").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("blush_done").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("blush_done").GetComponent<Animator>().enabled=false;
		GameObject.Find ("blush_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("blush_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
		iTween.MoveTo(GameObject.Find("blush_brush"), iTween.Hash("x",15.9f,"y",1.3f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",2.3f,"y",-1.1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",1f,"y",1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.05f);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-4.33f,"y",-2.36f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));

	}
	/// <summary>
	/// Moves the lens scroll away instead of a tool object, since change_lens brings no tool on
	/// screen.
	/// </summary>
	IEnumerator lens_finish()
	{
		count++;
		GameObject.Find ("lens_done").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("lens_done").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("lens_done").GetComponent<Animator>().enabled=false;
		GameObject.Find ("lense_btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("lense_btn").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.5f);
		iTween.MoveTo(GameObject.Find("lens_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",2.3f,"y",-1.1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",1f,"y",1f,"islocal",true,"time",1f,"easeType", iTween.EaseType.linear));	
		yield return new WaitForSeconds(1.05f);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-4.33f,"y",-2.36f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		
	}
	/// <summary>
	/// Applies lipstick choice i. It hides the table, sends the disk to (-6.99, -5.55) and zooms
	/// the girl to scale 10 at (7.4, -20.8) over two seconds. The lipstick slides in over 2.5
	/// seconds and the done button is shown.
	/// </summary>
	public void change_lipstick(int i)
	{
		torvatro.Config.play_sound("click_s",1);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=false;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-6.99f,"y",-5.55f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",7.4f,"y",-20.8f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",10f,"y",10f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));	
		iTween.MoveTo(GameObject.Find("lipstick_obj"), iTween.Hash("x",3.4f,"y",1.3f,"islocal",true,"time",2.5f,"easeType", iTween.EaseType.easeInOutElastic));
		GameObject.Find ("done_btn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("done_btn").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("done_btn").GetComponent<Animator>().enabled=true;
		// i must be valid for both lipstick and lipstick_color. Otherwise an
		// IndexOutOfRangeException is thrown after the tweens and the button have already started.
		GameObject.Find("lipstick_col").GetComponent<SpriteRenderer>().sprite=lipstick[i];
		lipo=lipstick_color[i];
		
	}
	/// <summary>
	/// The lens zoom is smaller, scale 6 at (5.1, -13.7). No tool moves in, and the lens scroll
	/// stays on screen until lens_finish.
	/// </summary>
	public void change_lens(int j)
	{
		torvatro.Config.play_sound("click_s",1);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=false;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-6.99f,"y",-5.55f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",5.1f,"y",-13.7f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",6f,"y",6f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));	
		GameObject.Find ("lens_done").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("lens_done").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("lens_done").GetComponent<Animator>().enabled=true;
		GameObject.Find("lens").GetComponent<SpriteRenderer>().sprite=lenses[j];

	}
	/// <summary>
	/// Eyelashes and blush share one zoom, scale 7 at (5.1, -16.4). The brush arrives at (3.12,
	/// -1.92) after 2.5 seconds, half a second after the zoom ends, while the scroll leaves at
	/// once.
	/// </summary>
	public void change_eyelashes(int k)
	{
		torvatro.Config.play_sound("click_s",1);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=false;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-6.99f,"y",-5.55f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",5.1f,"y",-16.4f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",7f,"y",7f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));	
		iTween.MoveTo(GameObject.Find("mascara_obj"), iTween.Hash("x",3.12f,"y",-1.92f,"islocal",true,"time",2.5f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("eye_lash_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		GameObject.Find ("eyelash_done").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("eyelash_done").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("eyelash_done").GetComponent<Animator>().enabled=true;
		// The brush and both lash sprites take the same k, so one pick changes all three.
		GameObject.Find("mascara_brush").GetComponent<SpriteRenderer>().sprite=mascara_brush[k];
		GameObject.Find("eye_lash_left").GetComponent<SpriteRenderer>().sprite=eyelash_left[k];
		GameObject.Find("eye_lash_right").GetComponent<SpriteRenderer>().sprite=eyelash_right[k];
	}
	/// <summary>
	/// Mirrors change_eyelashes, using the blush brush, the blush scroll and blush_done.
	/// </summary>
	public void change_blush(int m)
	{
		torvatro.Config.play_sound("click_s",1);
		GameObject.Find("table").GetComponent<SpriteRenderer>().enabled=false;
		iTween.MoveTo(GameObject.Find("disk"), iTween.Hash("x",-6.99f,"y",-5.55f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("girl_front"), iTween.Hash("x",5.1f,"y",-16.4f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find("girl_front"), iTween.Hash("x",7f,"y",7f,"islocal",true,"time",2f,"easeType", iTween.EaseType.linear));	
		iTween.MoveTo(GameObject.Find("blush_brush"), iTween.Hash("x",3.12f,"y",-1.92f,"islocal",true,"time",2.5f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("blush_scroll"), iTween.Hash("x",1061f,"y",-220f,"islocal",true,"time",1f,"easeType", iTween.EaseType.easeInCirc));
		GameObject.Find ("blush_done").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("blush_done").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("blush_done").GetComponent<Animator>().enabled=true;
		GameObject.Find("blush_left").GetComponent<SpriteRenderer>().sprite=blush_left[m];
		GameObject.Find("blush_right").GetComponent<SpriteRenderer>().sprite=blush_right[m];
	}
}
