/*
 * Switches on the animator and the "maskara_s" sound of blush_right or blush_left while this
 * object overlaps it, and switches both off when the overlap ends.
 */
using UnityEngine;

public class blush_collider : MonoBehaviour {

	/// <summary>
	/// Unity calls this on every physics step for as long as the overlap lasts, so the enable calls
	/// repeat each step. Nothing happens unless this object's name is exactly "blush_brush".
	/// </summary>
	private void OnTriggerStay(Collider col)
	{
		if (this.gameObject.transform.name == "blush_brush") {	
			if (col.gameObject.transform.name == "blush_right") {	
				torvatro.Config.play_sound ("maskara_s", 1);
				Animator anim = GameObject.Find ("blush_right").GetComponent<Animator> ();

				anim.enabled = true;

			}

			if (col.gameObject.transform.name == "blush_left") {	
				torvatro.Config.play_sound ("maskara_s", 1);	
				Animator anim = GameObject.Find ("blush_left").GetComponent<Animator> ();
				anim.enabled = true;
			}
		}
	}

	private void OnTriggerExit(Collider col)
	{
		if (this.gameObject.transform.name == "blush_brush") {	
			if (col.gameObject.transform.name == "blush_right") {	
				torvatro.Config.play_sound ("maskara_s", 0);

				Animator anim = GameObject.Find ("blush_right").GetComponent<Animator> ();
				anim.enabled = false;
			}
			if (col.gameObject.transform.name == "blush_left") {	
				torvatro.Config.play_sound ("maskara_s", 0);
				Animator anim = GameObject.Find ("blush_left").GetComponent<Animator> ();
				anim.enabled = false;
			}
		}
	}



}
