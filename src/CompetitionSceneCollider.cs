/*
 * Reacts when a trigger collider enters by checking its name against six thread object names. On a
 * match it disables that object's BoxCollider and plays three spiral particle systems and the "ps"
 * sound.
 */
using UnityEngine;

public class CompetitionSceneCollider : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Collider");
        if (other.gameObject.name == "threadsp" || other.gameObject.name == "threads (2)p" || other.gameObject.name == "threads (3)p" || other.gameObject.name == "threads (4)p" || other.gameObject.name == "threads (5)p" || other.gameObject.name == "threads (6)p")
        {
            // With its BoxCollider disabled, the same thread cannot enter again, so the effect
            // plays once for each thread.
            other.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
        }
    }
}
