/*
 * Fades in the eyeshade sprite after a collider tagged "eyeshade" enters this trigger.
 * wait_eyeshade waits one second, then adds 0.1 alpha every second and plays the "MyPart"
 * particles. Because istrue is static and reset in Start, those particles play only once per scene
 * load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Eye_shadealpha : MonoBehaviour
{

    public GameObject eyeshade;
    public static bool istrue;

    // Use this for initialization
    void Start()
    {
        istrue = true;
    }

 
    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "eyeshade")
        {
            StartCoroutine(wait_eyeshade(1f));
        }
       

    }

    
    IEnumerator wait_eyeshade(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        for (float i = 0; i <= 1; i += 0.1f)
        {
            // The RGB stays white and only the alpha rises from its current value.
            eyeshade.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, eyeshade.GetComponent<SpriteRenderer>().color.a + 0.1f);
            yield return new WaitForSeconds(1);
        }
        if (istrue)
        {
            GameObject.Find("MyPart").GetComponent<ParticleSystem>().Play();
            istrue = false;

        }
    }


}
