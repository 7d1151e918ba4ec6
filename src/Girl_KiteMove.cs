using UnityEngine;

public class Girl_KiteMove : MonoBehaviour
{
    public Transform startMarker;
    public Transform endMarker;

    private float startTime;
    private float journeyLength;

    public float speed = 1.0f;

	// Use this for initialization
	void Start ()
    {
	}

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, moving the object named Girl_Kite to local x 3.3 and back in a
        // ping-pong loop.
        iTween.MoveTo(GameObject.Find("Girl_Kite"), iTween.Hash("x", 3.3f, "islocal", true, "easetype", iTween.EaseType.linear,
           "looptype", iTween.LoopType.pingPong, "speed", 0.5f));
    }
}
