using UnityEngine;

/// <summary>
/// Spins the object around Z by a fixed step each frame.
/// </summary>
public class RotationZ : MonoBehaviour
{

    public float speed = 5;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is degrees per frame, not per second, so spin rate follows frame rate.
        transform.Rotate(0, 0, speed);

    }
}
