/*
 * Plays the title screen intro and holds handlers that load the shop scene or open external pages.
 * Start is a coroutine that tweens the characters and buttons in with iTween and waits between
 * stages. It then uncovers the doors and plays the title sound. All objects are found by name, so
 * each one must exist in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class main_scene : MonoBehaviour
{
	/// <summary>
	/// Because Start returns IEnumerator, Unity runs it as a coroutine. The waits add up to 14.3
	/// seconds before the title appears.
	/// </summary>
	IEnumerator Start ()
	{

		iTween.MoveTo(GameObject.Find("girl_charcter"), iTween.Hash("x",1.82f,"y",.81f,"islocal",true,"time",4f,"easeType", iTween.EaseType.linear));
				yield return new WaitForSeconds(4f);
		GameObject.Find("character_03").GetComponent<Animator>().enabled = false;
		iTween.MoveTo(GameObject.Find("crown"), iTween.Hash("x",2.35f,"y",1.7f,"islocal",true,"time",5f,"easeType", iTween.EaseType.easeInOutElastic));

		yield return new WaitForSeconds(2f);
		// Rebind resets the animator so the eyes state starts from its default values.
		GameObject.Find("character_03").GetComponent<Animator>().Rebind();
		GameObject.Find("character_03").GetComponent<Animator>().Play("eyes");
		GameObject.Find("character_03").GetComponent<Animator>().enabled = true;

		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("rate_us"), iTween.Hash("x",-3.53f,"y",-2.48f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("more_games"), iTween.Hash("x",3.18f,"y",-2.48f,"islocal",true,"time",2f,"easeType", iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(3f);
		GameObject.Find ("right_door_closed").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("left_door_closed").GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("play").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(2.1f);
		GameObject.Find ("play").GetComponent<Animator>().enabled = false;
		GameObject.Find ("play").GetComponent<Animator>().Rebind();
		GameObject.Find ("play").GetComponent<Animator>().Play("play_btn_jump");
		GameObject.Find ("play").GetComponent<Animator>().enabled = true;
		GameObject.Find ("title").GetComponent<SpriteRenderer>().enabled = true;
		torvatro.Config.play_sound("title_s",1);



	}
	
	void Update ()
	{
	}

	/// <summary>
	/// Calling this as a plain method runs nothing. Started as a coroutine, it waits one second and
	/// then loads the shop scene.
	/// </summary>
	IEnumerator play_game()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("2_shop_enter");
	}
	void rate_us()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.makeupsalon");

	}
	void more_fun()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}

}
