/*
 * Fades in the blush sprite after a collider tagged "spanch" enters this trigger. wait_spanch
 * waits one second, raises the alpha step by step and then plays the "MyPart" particles. The
 * static istrue flag, reset in Start, limits those particles to the first finished fade per scene
 * load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class blushr_alpha : MonoBehaviour
{

    public GameObject blushr;
    public static bool istrue;
    // Use this for initialization
    void Start()
    {
        istrue = true;

    }

   

    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "spanch")
        {

            StartCoroutine(wait_spanch(1f));
        }


    }
    
    IEnumerator wait_spanch(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

        // Alpha adds 0.1 a step, one step per second, ten steps in all.
        for (float i = 0; i <= 1; i += 0.1f)
        {
            // Only the alpha changes; the color is rebuilt as white each step from the current
            // alpha.
            blushr.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, blushr.GetComponent<SpriteRenderer>().color.a + 0.1f);
            yield return new WaitForSeconds(1);

        }
        if (istrue)
        {
            GameObject.Find("MyPart").GetComponent<ParticleSystem>().Play();
            istrue = false;

        }
    }
}
