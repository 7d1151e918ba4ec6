/*
 * Static helpers that find a scene object by name and then toggle a component, start an iTween
 * move, scale or rotation, swap a sprite, set the sorting order, or play and stop audio and
 * particles. Each call repeats the lookup, and Find only returns active objects, so a missing name
 * or component ends in an exception. The move helpers pass islocal, so their x and y are relative
 * to the parent.
 */
using System;
using UnityEngine;


namespace torvatro
{
	public class Config : MonoBehaviour
	{
		/// <summary>
		/// flag true enables the component and false disables it. box_collider_bool, btn_bool and
		/// sprite_renderer_bool follow the same pattern.
		/// </summary>
		public static void animation_bool(String ob, bool flag)
		{
			GameObject go =  GameObject.Find (ob);
			Animator ani = go.GetComponent<Animator> ();
			ani.enabled = flag;
		}
		public static void box_collider_bool(String ob, bool flag)
		{
			GameObject go =  GameObject.Find (ob);
			BoxCollider box = go.GetComponent<BoxCollider> ();
			box.enabled = flag;
		}
		public static void btn_bool(String ob, bool flag)
		{
			GameObject go =  GameObject.Find (ob);
			tk2dButton button = go.GetComponent<tk2dButton> ();
			button.enabled = flag;
		}
		public static void move_obj(String ob,float x,float y,float time)
		{
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
		}
		/// <summary>
		/// looptype loop jumps back to the start position after each pass instead of reversing.
		/// </summary>
		public static void move_obj_loop(String ob,float x,float y,float time)
		{
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true,"looptype","loop"));
		}
		public static void move_obj_y(String ob,float y,float time)
		{
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
		}
		public static void move_obj_x(String ob,float x,float time)
		{
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("x",x,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
		}

		public static void move_gameObject(GameObject ob,float x,float y,float time)
		{
			iTween.MoveTo(ob,iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
		}

		public static void scale_obj_y(String ob,float y,float time)
		{
			iTween.ScaleTo(GameObject.Find(ob),iTween.Hash("y",y,"easeType",iTween.EaseType.linear,"time",time));
		}

		public static void scale_obj(String ob,float x, float y,float time)
		{
			iTween.ScaleTo(GameObject.Find(ob),iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time));
		}

		public static void scale_obj_loop(String ob,float x, float y,float time)
		{
			iTween.ScaleTo(GameObject.Find(ob),iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"looptype","loop"));
		}

		public static void change_parent(String ob,String parent){
			GameObject.Find(ob).transform.parent = GameObject.Find(parent).transform;
		}
		public static void z_rotate(String ob,float rotate_z,float time)
		{
			iTween.RotateTo(GameObject.Find(ob),iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time));
		}

		public static void sprite_renderer_bool(String ob, bool flag)
		{
			GameObject go =  GameObject.Find (ob);
			SpriteRenderer Sr = go.GetComponent<SpriteRenderer> ();
			Sr.enabled = flag;
		}

		/// <summary>
		/// Only 1 plays and only 0 stops; any other value does nothing. play_sound below differs:
		/// every value other than 1 stops.
		/// </summary>
		public static void action_particle(String ob,int i){


			if (i == 1) {
				GameObject.Find (ob).GetComponent<ParticleSystem> ().Play();
			}
			if (i == 0) {
				GameObject.Find (ob).GetComponent<ParticleSystem> ().Stop();
			}
		}

		public static void play_sound(String ob,int i){


			if (i == 1) {
				GameObject.Find (ob).GetComponent<AudioSource> ().Play();
			} else {
				GameObject.Find (ob).GetComponent<AudioSource> ().Stop();
			} 
		}


		public static void add_drag(String ob)
		{	 
		      GameObject.Find(ob).AddComponent<Drag_Game3>();
		}

		/// <summary>
		/// Destroy takes effect at the end of the current frame, so the component still exists for
		/// the rest of this frame.
		/// </summary>
		public static void _destroy_drag(String ob)
		{	 
			Destroy(GameObject.Find(ob).GetComponent<Drag_Game3>());

		}

		/// <summary>
		/// The Vector2 becomes a Vector3 with z set to 0. For example, (3, 4) becomes local (3, 4,
		/// 0), and any earlier local z is lost.
		/// </summary>
		public static void _set_position(String ob, float x, float y)
		{	
			GameObject.Find (ob).transform.localPosition = new Vector2 (x, y);

		}

		public static void _change_sprite(string ob,Sprite sp)
		{
			GameObject.Find(ob).GetComponent<SpriteRenderer>().sprite=sp;
		}

		public static void z_rotate_local(String ob,float rotate_z,float time)
		{
			iTween.RotateTo(GameObject.Find(ob),iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time, "islocal",true));
		}

		/// <summary>
		/// pingpong swings the local z angle from its start to rotate_z and back, over and over.
		/// </summary>
		public static void z_rotate_local_pingpong(String ob,float rotate_z,float time)
		{
			iTween.RotateTo(GameObject.Find(ob),iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time, "islocal",true,"looptype","pingpong"));
		}

		/// <summary>
		/// Sets the sorting order within the sprite's sorting layer; a higher number draws on top.
		/// </summary>
		public static void _change_layer(string ob,int order)
		{
			SpriteRenderer ren=GameObject.Find(ob).GetComponent<SpriteRenderer>();
			ren.sortingOrder=order;
		}

	}
}
