using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public AudioSource sound;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {
        // Sound plays only while the first mouse button or touch is held down.
        if(Input.GetMouseButtonDown(0))
        {
            sound.Play();
        }
        else if(Input.GetMouseButtonUp(0))
        {
            sound.Stop();
        }
    }
}
