/*
 * Fades in the lipstick sprite after a collider tagged "lipstick" enters this trigger.
 * OnTriggerEnter starts wait_lip, which raises the sprite's alpha once a second and then plays the
 * "MyPart" particle system. The static istrue flag is set in Start and cleared after the first
 * play, so the particle plays once per scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Alpha_increase : MonoBehaviour
{

    public GameObject lipstick;
    public static bool istrue;

    // Use this for initialization
    void Start()
    {
        istrue = true;

    }

   

    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "lipstick")
        {
            StartCoroutine(wait_lip(0f));
        }
      


    }
    
    IEnumerator wait_lip(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // Alpha gains 0.1 a step, one step per second, ten steps in all.
        for (float i = 0; i <= 1; i += 0.1f)
        {
            // Building a new Color sets the tint back to white each step, so only the alpha
            // changes. It grows from whatever value the sprite already had, for example 0 to 0.1
            // after the first second.
            lipstick.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, lipstick.GetComponent<SpriteRenderer>().color.a + 0.1f);
            yield return new WaitForSeconds(1);
        }

        if (istrue)
        {
            GameObject.Find("MyPart").GetComponent<ParticleSystem>().Play();
            istrue = false;

        }

    }


}
