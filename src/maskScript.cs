/*
 * When an "msk" collider enters the trigger, this turns off its mask and collider and counts it.
 * Disabling the collider keeps it from being counted twice. At 126 it slides "lipstick" out and
 * resets the count.
 */
using UnityEngine;

public class maskScript : MonoBehaviour
{
    int count;
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "msk")
        {
            col.gameObject.GetComponent<SpriteMask>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            count++;
            if(count == 126)
            {
                iTween.MoveTo(GameObject.Find("lipstick"), iTween.Hash("x", 7.06f, "easetype", iTween.EaseType.linear, "time", 1.0f));
                count = 0;
            }
            
        }
    }
}
