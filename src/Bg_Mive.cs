/*
 * Moves this object from joystick input each frame. Start adds a Rigidbody with no gravity and the
 * set drag. Each Update stores the clamped stick reading in MoveVector, then sets the velocity
 * from the sign of the stick's x.
 */
using UnityEngine;
public class Bg_Mive : MonoBehaviour
{
    public VirtualJoystick Joystick;
    private Rigidbody thisrigidbody;
    public float joystickx;
    public float joysticky;
    public float MoveSpeed = 0.5f;
    public float drag = 0.5f;
    public float TerminalRotationSpeed = -1f;
    public Vector3 MoveVector { get; set; }
    // Use this for initialization
    void Start()
    {
        //set up rigidbody
        thisrigidbody = gameObject.AddComponent<Rigidbody>();
        thisrigidbody.useGravity = false;
        thisrigidbody.maxAngularVelocity = TerminalRotationSpeed;
        thisrigidbody.drag = drag;
    }

    // Update is called once per frame
    void Update()
    {
        MoveVector = poolinput();
        Move();
    }

    void Move()
    {
        joystickx = Joystick.temporaryVector.x;

        // A negative x sets velocity along local up and a positive x along local right, both at
        // 0.5. At exactly 0 the velocity is left as it was, so only drag slows the object.
        if (joystickx < 0)
        {
            thisrigidbody.velocity = transform.up * 0.5f;
        }

        else if (joystickx > 0)
        {
            thisrigidbody.velocity = transform.right * 0.5f;
        }
    }

    Vector3 poolinput()
    {
        Vector3 MoveVector = Vector3.zero;
        MoveVector.x = Joystick.Horizontal();
        MoveVector.y = Joystick.Vertical();
        // Clamps input to unit length: (1,1) has length about 1.41 and becomes about (0.71,0.71),
        // while shorter input stays as it is.
        if (MoveVector.magnitude > 1f) { MoveVector.Normalize(); }
        return MoveVector;
    }

}
