/*
 * Static helpers that get a scene object, either by name through GameObject.Find or as a
 * GameObject argument, and then change one component on it or start one iTween animation. Find
 * only returns active objects, so the string overloads throw if the name is inactive, missing or
 * lacks the component. The GameObject overloads skip the lookup. Tweens use world coordinates and
 * a linear ease unless a bounce ease is named. Each tween call hands the work to iTween, which
 * animates over later frames while the method returns at once. No state is kept between calls.
 */
using UnityEngine;
using UnityEngine.UI;

namespace evdavex
{
	public class Welmedex_Garririo : MonoBehaviour {
		/// <summary>
		/// Each enable_/disable_ pair below differs only in the bool it writes to enabled. A
		/// disabled Animator stops updating and holds its current pose.
		/// </summary>
		public static void enable_animator(string anim){
			Animator Anim = GameObject.Find (anim).GetComponent<Animator> ();
			Anim.enabled = true;
		}

		public static void enable_animator(GameObject anim){
			Animator Anim = anim.GetComponent<Animator> ();
			Anim.enabled = true;
		}

		public static void disable_animator(string anim){
			Animator Anim = GameObject.Find (anim).GetComponent<Animator> ();
			Anim.enabled = false;
		}

		public static void disable_animator(GameObject anim){
			Animator Anim = anim.GetComponent<Animator> ();
			Anim.enabled = false;
		}
		/// <summary>
		/// Moves the object up and down forever, between its y at call time and 0.2 units above it.
		/// At speed 0.5 units per second each 0.2 leg takes about 0.4 seconds, and pingpong
		/// reverses direction at each end.
		/// </summary>
		public static void indicator_movement_y(string indicator)
		{
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("y",GameObject.Find(indicator).transform.position.y+0.2f,
				"speed",0.5f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		public static void indicator_movement_x(string indicator)
		{
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("X",GameObject.Find(indicator).transform.position.x+0.2f,
				"speed",0.5f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		/// <summary>
		/// x and y are absolute world targets here, not offsets. iTween works out the duration as
		/// distance divided by speed. looptype loop jumps back to the start after each pass instead
		/// of reversing.
		/// </summary>
		public static void indicator_movement_xy(string indicator,float x,float y,float speed)
		{
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("X",x,"y",y,
				"speed",speed,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}

		public static void disable_Rnderer(string obj)
		{
			SpriteRenderer sp = GameObject.Find (obj).GetComponent<SpriteRenderer>();
			sp.enabled = false;
		}

		public static void enable_Rnderer(string obj)
		{
			SpriteRenderer sp = GameObject.Find (obj).GetComponent<SpriteRenderer>();
			sp.enabled = true;
		}
		public static void enable_Rnderer(GameObject obj)
		{
			SpriteRenderer sp =  obj.GetComponent<SpriteRenderer>();
			sp.enabled = true;
		}
		public static void disable_Rnderer(GameObject obj)
		{
			SpriteRenderer sp =  obj.GetComponent<SpriteRenderer>();
			sp.enabled = false;
		}

		public static void enable_button(string obj){
			tk2dButton btn = GameObject.Find (obj).GetComponent<tk2dButton> ();
			btn.enabled = true;
		}
		public static void enable_button(GameObject obj){
			tk2dButton btn = obj.GetComponent<tk2dButton> ();
			btn.enabled = true;
		}


		public static void disable_button(string obj){
			tk2dButton btn = GameObject.Find (obj).GetComponent<tk2dButton> ();
			btn.enabled = false;
		}
		public static void disable_button(GameObject obj){
			tk2dButton btn = obj.GetComponent<tk2dButton> ();
			btn.enabled = false;
		}

		public static void disable_boxcollider(string obj){
			BoxCollider col = GameObject.Find (obj).GetComponent<BoxCollider> ();
			col.enabled = false;
		}
		public static void disable_boxcollider(GameObject obj){
			BoxCollider col = obj.GetComponent<BoxCollider> ();
			col.enabled = false;
		}

		public static void enable_boxcollider(string obj){
			BoxCollider col = GameObject.Find (obj).GetComponent<BoxCollider> ();
			col.enabled = true;
		}
		public static void enable_boxcollider(GameObject obj){
			BoxCollider col = obj.GetComponent<BoxCollider> ();
			col.enabled = true;
		}

		/// <summary>
		/// Only x is passed, so iTween keeps y and z. The move lasts time seconds, in world space.
		/// </summary>
		public static void HorizontalItween(string name,float pos,float time)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"time",time,"easetype", iTween.EaseType.linear));
		}

		public static void HorizontalItween(GameObject obj,float pos,float time)
		{
			iTween.MoveTo(obj,iTween.Hash("x",pos,"time",time,"easetype", iTween.EaseType.linear));
		}

		/// <summary>
		/// No time or speed is passed, so iTween's default duration applies. easeOutBounce settles
		/// at pos with a series of shrinking bounces.
		/// </summary>
		public static void HorizontalItween_bounce(string name,float pos)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"easetype", iTween.EaseType.easeOutBounce));
		}

		public static void VerticalItween(string name,float pos,float time)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("y",pos,"time",time,"easetype", iTween.EaseType.linear));
		}
		public static void VerticalItween(GameObject obj,float pos,float time)
		{
			iTween.MoveTo(obj,iTween.Hash("y",pos,"time",time,"easetype", iTween.EaseType.linear));
		}

		public static void VerticalItween_bounce(string name,float pos)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("y",pos,"easetype", iTween.EaseType.easeOutBounce));
		}

		public static void HorizontalItweenLooped(string name,float pos,float speed)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"speed",speed,"easetype", iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop));
		}

		/// <summary>
		/// The object follows the node list stored under the given path name, covering the whole
		/// path in time seconds.
		/// </summary>
		public static void PathItween(string name,string  path,float time)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("path",iTweenPath.GetPath(path),"time",time,"easetype", iTween.EaseType.linear));
		}

		public static void ItweenXY(string name,float x,float y,float time)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",x,"y",y,"time",time,"easetype", iTween.EaseType.linear));
		}

		public static void ItweenXY(GameObject obj,float x,float y,float time)
		{
			iTween.MoveTo(obj,iTween.Hash("x",x,"y",y,"time",time,"easetype", iTween.EaseType.linear));
		}

		/// <summary>
		/// Assigning transform.parent keeps the child's world position, rotation and scale. Unity
		/// adjusts its local values to fit the new parent.
		/// </summary>
		public static void change_Parent(string child,string parent)
		{
			GameObject.Find(child).transform.parent=GameObject.Find(parent).transform;
		}
		public static void change_Parent(string child,GameObject parent)
		{
			GameObject.Find(child).transform.parent=parent.transform;
		}

		public static void change_Parent(GameObject obj,string parent)
		{
			obj.transform.parent=GameObject.Find(parent).transform;
		}

		/// <summary>
		/// Changes the SpriteRenderer sorting order, not the GameObject layer. Within one sorting
		/// layer a higher number draws on top; for example, 5 draws over 2.
		/// </summary>
		public static void change_Layer(string child,int layer)
		{
			SpriteRenderer ren= GameObject.Find(child).GetComponent<SpriteRenderer>();
			ren.sortingOrder=layer;
		}
		/// <summary>
		/// Both x and y scale go to the same size, and z is left as it is.
		/// </summary>
		public static void Scale_xy(string name,float size,float time)
		{
			iTween.ScaleTo(GameObject.Find(name),iTween.Hash("x",size,"y",size,"time",time,"easetype", iTween.EaseType.linear));
		}
		public static void Scale_xy(GameObject obj,float size,float time)
		{
			iTween.ScaleTo(obj,iTween.Hash("x",size,"y",size,"time",time,"easetype", iTween.EaseType.linear));
		}

		/// <summary>
		/// iTween's RotateBy multiplies the amount by 360, so rot 0.5 turns the object by 180
		/// degrees and rot 2 by 720. speed sets the rate of the turn, not its length.
		/// </summary>
		public static void tyre_rotation(string tyre_name, float speed, float rot)
		{
			iTween.RotateBy(GameObject.Find(tyre_name), iTween.Hash("z",rot,"speed",speed,"easetype", iTween.EaseType.linear));
		}

		public static void Scale_y(string name,float size,float time)
		{
			iTween.ScaleTo(GameObject.Find(name),iTween.Hash("y",size,"time",time,"easetype", iTween.EaseType.linear));
		}
		public static void Scale_y(GameObject obj,float size,float time)
		{
			iTween.ScaleTo(obj,iTween.Hash("y",size,"time",time,"easetype", iTween.EaseType.linear));
		}
		public static void Scale_x(string name,float size,float time)
		{
			iTween.ScaleTo(GameObject.Find(name),iTween.Hash("x",size,"time",time,"easetype", iTween.EaseType.linear));
		}
		public static void Scale_x(GameObject obj,float size,float time)
		{
			iTween.ScaleTo(obj,iTween.Hash("x",size,"time",time,"easetype", iTween.EaseType.linear));
		}
		/// <summary>
		/// Turns to an absolute z angle in degrees, in world space. RotateTo below does the same
		/// thing.
		/// </summary>
		public static void rotation(string name,float pos,float time)
		{
			iTween.RotateTo(GameObject.Find(name),iTween.Hash("z",pos,"time",time,"easetype", iTween.EaseType.linear));
		}

		/// <summary>
		/// Only sets the flip to true. No helper in this class clears it.
		/// </summary>
		public static void flipX(string name)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().flipX=true;
		}
		public static void flipY(string name)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().flipY=true;
		}

		public static void RotateTo(string name,float pos,float time)
		{
			iTween.RotateTo(GameObject.Find(name),iTween.Hash("z",pos,"time",time,"easetype", iTween.EaseType.linear));
		}
		/// <summary>
		/// Always targets the object named "next", using the default duration and a bounce ease
		/// like HorizontalItween_bounce.
		/// </summary>
		public static void nextItween(float pos)
		{
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",pos,"easetype",iTween.EaseType.easeOutBounce));
		}

		public static void enable_gravity(string name)
		{
			GameObject.Find(name).GetComponent<Rigidbody>().useGravity=true;
		}

		/// <summary>
		/// Each call adds another Drag_Game3, so calling it twice leaves two components on the
		/// object.
		/// </summary>
		public static void AddDrag(string name)
		{
			GameObject.Find(name).AddComponent<Drag_Game3>();
		}

		/// <summary>
		/// Destroy removes the component at the end of the current frame, not at once. GetComponent
		/// returns a single component, so with duplicates each call removes only one.
		/// </summary>
		public static void DestroyDrag(GameObject obj)
		{
			Destroy(obj.GetComponent<Drag_Game3>());
		}

		public static void DestroyDrag(string obj)
		{
			Destroy(GameObject.Find(obj).GetComponent<Drag_Game3>());
		}

		public static void DestroyBoxCollider(GameObject obj)
		{
			Destroy(obj.GetComponent<BoxCollider>());
		}




		/// <summary>
		/// The name refers to a GameObject that carries the AudioSource, not to an audio clip.
		/// </summary>
		public static void play_sound(string name)
		{
			AudioSource aud= GameObject.Find(name).GetComponent<AudioSource>();
			aud.Play();
		}

		public static void stop_sound(string name)
		{
			AudioSource aud= GameObject.Find(name).GetComponent<AudioSource>();
			aud.Stop();
		}
			
		public static void play_particle(string name)
		{
			ParticleSystem ps= GameObject.Find(name).GetComponent<ParticleSystem>();
			ps.Play();
		}
		public static void stop_particle(string name)
		{
			ParticleSystem ps= GameObject.Find(name).GetComponent<ParticleSystem>();
			ps.Stop();
		}


		/// <summary>
		/// fillAmount only shows an effect when the Image type is Filled. 0 hides the whole image
		/// and 1 shows all of it.
		/// </summary>
		public static void zero_fill_amount(string name)
		{
			Image img= GameObject.Find(name).GetComponent<Image>();
			img.fillAmount=0f;
		}

		public static void one_fill_amount(string name)
		{
			Image img= GameObject.Find(name).GetComponent<Image>();
			img.fillAmount=1f;
		}

		/// <summary>
		/// grey sets the level of all three channels and alpha the opacity. For example, (1, 0.5) is
		/// untinted at half opacity.
		/// </summary>
		public static void sprite_color(string name,float grey,float alpha)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().color=new Color(grey,grey,grey,alpha);
		}

		/// <summary>
		/// Color32 converts to Color by dividing each byte by 255. For example, (255, 128, 0, 255)
		/// becomes about (1, 0.502, 0, 1).
		/// </summary>
		public static void change_color(string name,Color32 color_)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().color=color_;
		}

		public static void change_sprite(string name,Sprite sp)
		{
			GameObject.Find(name).GetComponent<SpriteRenderer>().sprite=sp;
		}

		public static void Set_Position(GameObject obj,float x,float y,float z)
		{
			obj.transform.position=new Vector3(x,y,z);
		}

		public static void Set_Position( string name,float x,float y,float z)
		{
			GameObject.Find(name).transform.position=new Vector3(x,y,z);
		}

		/// <summary>
		/// looptype loop makes the shake repeat for as long as the tween runs.
		/// </summary>
		public static void Shake_Rotation(string name,float rot)
		{
			iTween.ShakeRotation(GameObject.Find(name),iTween.Hash("z",rot,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}

		/// <summary>
		/// Needs active objects named button_sound and compl_sound, plus eight particle objects c_1
		/// through c_8, since i runs from 1 to 8 inclusive. If one is missing, Find returns null,
		/// the call throws, and the remaining calls are skipped.
		/// </summary>
		public static void compl_sound_particle()
		{	
			play_sound("button_sound");
			play_sound("compl_sound");
			for (int i=1; i<=8; i++)
			{
				play_particle("c_"+i);
			}
		}
	 }
}
