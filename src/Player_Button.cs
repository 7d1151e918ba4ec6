/*
 * Sets up a kite-flying round. Two seconds after start, it pulses the ready button and springs the
 * two control panels into place. The ready handler then starts looping flights for the girl's and
 * boy's kites and threads. It also keeps player and character health values and scales two UI bars
 * to their fraction of 100. The static health and ishealth flags are reset to false on each Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Player_Button : MonoBehaviour
{
    public GameObject Button_Control;

    public GameObject Hold_Control;

    public GameObject radybtn;

    public GameObject girlthread;

    public GameObject girlkite;

    public GameObject boythread;

    public GameObject boykite;

    public float Playerhealth;

    public Image crrentHealthbar;

    public GameObject currenthealthbaroff;

    public static bool health;

    public float Characterhealth;

    public Image CharactertHealthbar;

    public GameObject Characterhealthbaroff;

    public static bool ishealth;

    public ParticleSystem parti;

    public ParticleSystem parti1;

    public ParticleSystem parti2;

    public ParticleSystem parti3;

    public ParticleSystem parti4;

    public ParticleSystem parti5;

    public ParticleSystem parti6;

    public AudioSource audio;

    /// <summary>
    /// Both maxima are 100; they are the divisors that turn health into a bar fraction.
    /// </summary>
    private float maxHitpoint = 100f;

    private float charcterHitpoint = 100f;

    private void Start()
    {
        base.StartCoroutine(this.Move_MainButtn(2f));
        Player_Button.health = false;
        Player_Button.ishealth = false;
    }

    /// <summary>
    /// The spring ease makes both panels overshoot and settle at their local positions over one
    /// second.
    /// </summary>
    private IEnumerator Move_MainButtn(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        iTween.ScaleTo(this.radybtn, iTween.Hash(new object[]
        {
            "x",
            0.8f,
            "y",
            0.8f,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            1f
        }));
        iTween.MoveTo(this.Button_Control, iTween.Hash(new object[]
        {
            "x",
            0.1075072f,
            "y",
            -1.49f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.spring,
            "time",
            1f
        }));
        iTween.MoveTo(this.Hold_Control, iTween.Hash(new object[]
        {
            "x",
            1.12f,
            "y",
            -1.49f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.spring,
            "time",
            1f
        }));
    }

    /// <summary>
    /// Ready handler: the girl's kite and thread loop with a 2-second ping-pong and the boy's with
    /// a 1-second one, so the two kites bob at different rates, each thread swinging to z 0 and
    /// back with its kite.
    /// </summary>
    private void Ready_Button()
    {
        this.audio.Play();
        this.parti.Play();
        iTween.MoveTo(this.girlkite, iTween.Hash(new object[]
        {
            "x",
            1.971f,
            "y",
            2.352f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            2f
        }));
        iTween.RotateTo(this.girlthread, iTween.Hash(new object[]
        {
            "z",
            0f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            2f
        }));
        iTween.MoveTo(this.boykite, iTween.Hash(new object[]
        {
            "x",
            -2.49f,
            "y",
            2.57f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            1f
        }));
        iTween.RotateTo(this.boythread, iTween.Hash(new object[]
        {
            "z",
            0f,
            "islocal",
            true,
            "easetype",
            iTween.EaseType.linear,
            "looptype",
            iTween.LoopType.pingPong,
            "time",
            1f
        }));
        // Returns the ready button to full size after the pulse started by Move_MainButtn.
        iTween.ScaleTo(this.radybtn, iTween.Hash(new object[]
        {
            "x",
            1f,
            "y",
            1f,
            "easetype",
            iTween.EaseType.linear,
            "time",
            1f
        }));
        // Disabling the collider stops further clicks on the button, so the flight loops are
        // started only once.
        this.radybtn.GetComponent<BoxCollider>().enabled = false;
    }

    private void UpdateHealthbar()
    {
        // Health divided by 100 becomes the bar's x scale; for example, 25 gives 0.25. The value
        // is not clamped, so health below 0 or above 100 gives a negative or over-full bar.
        float x = this.Playerhealth / this.maxHitpoint;
        this.crrentHealthbar.rectTransform.localScale = new Vector3(x, 1f, 1f);
    }

    private void UpdateCharacterHealthbar()
    {
        // Same mapping for the character bar, dividing by charcterHitpoint.
        float x = this.Characterhealth / this.charcterHitpoint;
        this.CharactertHealthbar.rectTransform.localScale = new Vector3(x, 1f, 1f);
    }
}
