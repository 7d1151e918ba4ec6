/*
 * Runs the final scene. It shows a banner and plays a particle effect while hiding a hand hint on
 * each tap. On a home press it records one unlock in `PlayerPrefs` when `KiteMotor._level` is set,
 * then returns through the loading scene after 1 s.
 */
using UnityEngine;
using System.Collections.Generic;

namespace brilarix
{
	public class lastScene : MonoBehaviour 
	{
		/// <summary>
		/// Static, so it survives scene loads. Each visit with `_level` true advances to the next
		/// `lock` key; past 4, no key is written.
		/// </summary>
		public static int lockcounter = 0;
		public ParticleSystem part1;
		public ParticleSystem part2;
		public List<GameObject> listofgirlthing=new List<GameObject>();
		public List<GameObject> listofboything=new List<GameObject>();

		// Use this for initialization
		void Start () 
		{
			Camera.main.aspect=1.5f;
			ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopLeft);
			for (int i=0;i<listofgirlthing.Count;i++)
			{
				if(i<=3)
				{
					continue;
				}
				if(i==4)
				{

				}
			}
			for (int i=0;i<listofboything.Count;i++)
			{
				if (i <= 3) {
				}
			}
		}
		public void anarfun1()
		{
			part1.Play ();
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		}
		public void anarfun2()
		{
			part2.Play ();
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
		/// <summary>
		/// A first winning visit gives 1 and writes `lock1`. With `_level` false the counter stays
		/// put and the current key is written again.
		/// </summary>
		public void home_btn(){
			if(KiteMotor._level==true)
			{
				lockcounter++;
			}
			if (lockcounter == 1) {
				PlayerPrefs.SetInt ("lock1", 1);
			} else if (lockcounter == 2) {
				PlayerPrefs.SetInt ("lock2", 1);
			} else if (lockcounter == 3) {
				PlayerPrefs.SetInt ("lock3", 1);
			} else if (lockcounter == 4) {
				PlayerPrefs.SetInt ("lock4", 1);
			}
			GameObject.Find ("btnpart").GetComponent<ParticleSystem>().Play();
			// The 1 s delay lets `btnpart` play before the scene changes.
			Invoke ("home_go",1f);
		}
		void home_go(){
			// Set before loading, so the value is in place when the loading scene starts.
			LoadingScene.SceneNumber = 100;
			Application.LoadLevel("LoadingScene");
		}
	}
}
