/*
 * Runs the eyelash animation and mascara sound while the mascara brush touches an eyelash, and
 * stops both when they part.
 */
using UnityEngine;

public class mascara_collider : MonoBehaviour {
	/// <summary>
	/// Runs on every physics step during the overlap, so both calls repeat for as long as contact
	/// lasts.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if(transform.name=="mascara_brush")
		{
			
			if(col.gameObject.transform.name=="eye_lash_left")
			{
				torvatro.Config.play_sound("maskara_s",1);
				Debug.Log("mascara_collider");
				GameObject.Find("eye_lash_left").GetComponent<Animator>().enabled=true;
			}
			if(col.gameObject.transform.name=="eye_lash_right")
			{
				torvatro.Config.play_sound("maskara_s",1);
				GameObject.Find("eye_lash_right").GetComponent<Animator>().enabled=true;
			}


		}
	}

	/// <summary>
	/// Reverses the stay handler for the lash that was left: it passes 0 to play_sound and disables
	/// that lash's animator.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if(transform.name=="mascara_brush")
		{
			
			if(col.gameObject.transform.name=="eye_lash_left")
			{
				torvatro.Config.play_sound("maskara_s",0);
				Debug.Log("mascara_collider");
				GameObject.Find("eye_lash_left").GetComponent<Animator>().enabled=false;
			}
			if(col.gameObject.transform.name=="eye_lash_right")
			{
				torvatro.Config.play_sound("maskara_s",0);
				GameObject.Find("eye_lash_right").GetComponent<Animator>().enabled=false;
			}
			
			
		}
	}
}
