/*
 * Steps the boy's kite to the right, one of four fixed positions per call to Right_Btn. Each step
 * tweens the kite's local x and rotates the thread to a fixed z angle over one second. The fourth
 * step also shrinks the thread's y scale to 0.5. The step count is a static field reset in Start.
 */
using UnityEngine;

public class Right_Button : MonoBehaviour
{
    public GameObject boykite;

    public GameObject boythread;

    /// <summary>
    /// Static, so every instance shares one count.
    /// </summary>
    public static int right;

    private void Start()
    {
        Right_Button.right = 0;
    }

    private void Update()
    {
    }

    private void Right_Btn()
    {
        // The counter rises before the checks, so the first call runs step 1. From the fifth call
        // on, no branch matches and nothing moves, though the counter keeps rising.
        Right_Button.right++;
        if (Right_Button.right == 1)
        {
            // Kite x goes -2.14, -1.68, -1.41, -1.07 across steps 1 to 4, moving right each time.
            // The thread angle goes -7.17, -16.25, -22.48, -26.94 degrees, tilting further.
            iTween.MoveTo(this.boykite, iTween.Hash(new object[]
            {
                "x",
                -2.14f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
            // RotateTo targets an absolute local z, so each step ends at its listed angle wherever
            // the previous tween had got to.
            iTween.RotateTo(this.boythread, iTween.Hash(new object[]
            {
                "z",
                -7.17f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
        }
        if (Right_Button.right == 2)
        {
            iTween.MoveTo(this.boykite, iTween.Hash(new object[]
            {
                "x",
                -1.68f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
            iTween.RotateTo(this.boythread, iTween.Hash(new object[]
            {
                "z",
                -16.25f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
        }
        if (Right_Button.right == 3)
        {
            iTween.MoveTo(this.boykite, iTween.Hash(new object[]
            {
                "x",
                -1.41f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
            iTween.RotateTo(this.boythread, iTween.Hash(new object[]
            {
                "z",
                -22.48f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
        }
        if (Right_Button.right == 4)
        {
            iTween.MoveTo(this.boykite, iTween.Hash(new object[]
            {
                "x",
                -1.07f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
            iTween.RotateTo(this.boythread, iTween.Hash(new object[]
            {
                "z",
                -26.94f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
            // Only the fourth step shortens the thread; nothing here restores the y scale.
            iTween.ScaleTo(this.boythread, iTween.Hash(new object[]
            {
                "y",
                0.5f,
                "islocal",
                true,
                "easetype",
                iTween.EaseType.linear,
                "time",
                1f
            }));
        }
    }
}
