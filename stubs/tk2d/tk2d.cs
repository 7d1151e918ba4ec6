// Stand-in for 2D Toolkit (not its code): the button that sends its message to a target object
// when clicked, and the camera settings that the scripts set.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    /// <summary>
    /// A click: while enabled, the target gets the message (a coroutine message starts it). A
    /// button whose collider is turned off can't be hit, as in 2D Toolkit.
    /// </summary>
    public void Click()
    {
        var hit = GetComponent<Collider>();
        if (hit != null && !hit.enabled) return;
        if (enabled && gameObject.activeInHierarchy && targetObject != null) targetObject.SendMessage(messageName);
    }
}

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode { None, StretchToFit }
    public AutoScaleMode autoScaleMode;
}

public class tk2dCamera : MonoBehaviour
{
    public float ZoomFactor = 1;
    public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();
}
