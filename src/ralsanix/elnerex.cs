/*
 * Static helpers that wrap common scene actions in one-line calls. They cover linear iTween moves,
 * rotations and scales, looping shakes, turning a BoxCollider, tk2dButton or SpriteRenderer on or
 * off, setting sorting order, and playing fixed sound and particle objects. Most operations have
 * two overloads: one takes a GameObject, and the other takes a name that GameObject.Find resolves
 * on each call. No state is kept between calls. Shared effects such as Hit_03 and the click sounds
 * are looked up by exact name each time, so they must exist and be active in the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralsanix
{
    public class elnerex
    {
        //Movement Functions


        //Move
        public static void move(string str,float val_1,float val_2,float t)
        {
            // GameObject.Find searches only active objects and returns null when no name matches,
            // so a wrong or inactive name throws a NullReferenceException here. Both axes are
            // world-space targets reached over t seconds at constant speed, and z keeps its
            // current value.
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time",t));
        }

        /// <summary>
        /// obj.gameObject on a GameObject is the object itself, so the GameObject overloads act on
        /// obj directly and skip the name lookup.
        /// </summary>
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }

        //Move_X

        public static void move_x(string str, float val, float t)
        {
            // Only x is tweened, and y and z keep their current values; move_y below does the same
            // for y alone.
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        //Move_Y

        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        //Rotation Functions



        //Rotate
        // TO ROTATE OBJECT 
        public static void rotate(string str, float val, float t)
        {
            // RotateTo targets an absolute z angle in degrees, so rotate(obj, 90, 1) turns to 90
            // whatever the current angle is, rather than adding 90.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        //To Rotate By
        public static void rotate_by(string str,float val)
        {
             // RotateBy adds to the current rotation instead of targeting an angle. With a speed
             // instead of a time and a loop type of loop, it repeats without end until the
             // object's tweens are stopped.
             iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }
        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }


        //Scaling Functions


        //scale
        public static void scale(string str, float val_1, float val_2, float t)
        {
            // Targets are absolute local scale values on x and y, and z scale is kept.
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time",t));
        }

        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }

        //scale_x
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        //scale_y
        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }



        // shake
        public static void shake(string str, float val_1, float val_2, float t)
        {
            // The shake helpers are looping RotateTo tweens. Each cycle restarts from the starting
            // rotation and turns to the given angle, so the object snaps back at every loop
            // instead of swinging both ways.
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t,"looptype", iTween.LoopType.loop));
        }

        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        //shake_x
        public static void shake_x(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        //shake_y
        public static void shake_y(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        //shake_z
        public static void shake_z(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }



        //Collider Functions



        //Col On
        public static void col_on(string str)
        {
            // These toggles need the component on the object; GetComponent returns null when it is
            // absent, and the assignment then throws.
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        public static void col_on(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = true;
        }


        //Col Off
        public static void col_off(string str)
        {
            // A disabled BoxCollider no longer receives mouse events such as Drag_Game3's and no
            // longer makes trigger contacts, so this also stops an object from being dragged.
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        public static void col_off(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = false;
        }



        //Button Functions



        //Button Off
        public static void but_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }

        public static void but_off(GameObject obj)
        {
            obj.GetComponent<tk2dButton>().enabled = false;
        }


        //Button On
        public static void but_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }

        public static void but_on(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = true;
        }



        //SpriteRenderer Functions



        //Sprite On
        public static void sprite_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        public static void sprite_on(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }


        //Sprite Off
        public static void sprite_off(string str)
        {
            // The sprite toggles only switch drawing; the object stays active and its colliders
            // keep working.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        public static void sprite_off(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }




        //Layer Functions



        //Layer
        public static void layer(string str, int n)
        {
            // A higher sortingOrder draws in front within the same sorting layer; Drag_Game3 and
            // ShoppingSceneScript set 8 the same way on items being moved.
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }

        public static void layer(GameObject obj, int n)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }




        //Particles and Sounds Function


        public static IEnumerator particles_1()
        {
            // particles_1 and particles_2 are iterators, so calling them alone runs nothing; they
            // run only when passed to StartCoroutine on some MonoBehaviour. Each plays a sound and
            // a particle set at once, then plays the shared "last_2 (1)" system two seconds later.
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        public static IEnumerator particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Unlike the two above, this plays its sound and "last_2 (1)" together with no wait, so it
        /// is a plain method.
        /// </summary>
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Each voice helper plays the AudioSource on the object of that exact name, so spaces and
        /// capitals must match the scene.
        /// </summary>
        public static void amazing()
        {
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }

        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }

        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }

        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }

        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }

        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }

        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }

        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Plays one of 18 click sounds at random. Range with int arguments excludes the maximum,
        /// so elnerex is 1 to 18 and every branch can be reached. The object names differ in case
        /// and separator and must match the scene exactly.
        /// </summary>
        public static void click()
        {
            int elnerex = UnityEngine.Random.Range(1, 19);
            if (elnerex == 1)
            {
                GameObject.Find("click-1").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 2)
            {
                GameObject.Find("click-2").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 3)
            {
                GameObject.Find("click-3").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 4)
            {
                GameObject.Find("click-4").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 5)
            {
                GameObject.Find("click-5").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 6)
            {
                GameObject.Find("click-6").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 7)
            {
                GameObject.Find("click-7").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 8)
            {
                GameObject.Find("click-8").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 9)
            {
                GameObject.Find("click-9").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 10)
            {
                GameObject.Find("click-10").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 11)
            {
                GameObject.Find("click-11").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 12)
            {
                GameObject.Find("Click-12").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 13)
            {
                GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 14)
            {
                GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 15)
            {
                GameObject.Find("click_3").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 16)
            {
                GameObject.Find("click_4").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 17)
            {
                GameObject.Find("click_5").GetComponent<AudioSource>().Play();
            }

            else if (elnerex == 18)
            {
                GameObject.Find("click_6").GetComponent<AudioSource>().Play();
            }
        }

        public static void hit(string ob)
        {
            // Hit_03 is a single shared particle system. Each call moves it onto the target's
            // position and plays it there, so every caller sees the same effect at a new spot.
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }

        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }

        public static void pop_up(string str)
        {
            // pop_up pulses x and y scale between the current value and 0.8, taking half a second
            // each way, without end. pop_Stop tweens the scale to 1 over 0.1 seconds, so the pair
            // assumes a resting scale of 1.
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }

        public static void pop_up(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }

        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
        }
        public static void pop_Stop(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
        }


        public static void move_path(GameObject obj, string path_name, float t)
        {
            // iTweenPath.GetPath looks up a path by name, and the object follows its points in
            // order over t seconds.
            iTween.MoveTo(obj.gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }


        public static void move_path(string obj, string path_name, float t)
        {
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }


        public static void move_to(GameObject ob, GameObject ob2, float t)
        {
            // ob2's position is read once, when the call is made, so if ob2 moves later the tween
            // still ends at its old spot.
            iTween.MoveTo(ob, iTween.Hash("position", ob2.gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }


        public static void move_to(string ob, string ob2, float t)
        {
            // Both objects are found by name, and the destination is the second object's position
            // at call time.
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("position", GameObject.Find(ob2).gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }

        public static IEnumerator call_out_fun(GameObject obj)
        {
            // This is also a coroutine that needs StartCoroutine. The object springs to y 1 over
            // one second and rests for one more second, since the two-second wait covers the
            // tween, then springs to y 4.
            iTween.MoveTo(obj, iTween.Hash("y", 1f, "easetype", iTween.EaseType.spring, "time", 1f));
            yield return new WaitForSeconds(2);
            iTween.MoveTo(obj, iTween.Hash("y", 4f, "easetype", iTween.EaseType.spring, "time", 1f));
        }


    }
}
