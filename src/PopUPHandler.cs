/*
 * Shows one popup at a time. `StartShowPopUop` sets a sprite and plays a named sound according to
 * a code, slides `Mask` for 2.5 s, and schedules `ResetPopUP` for the same 2.5 s. The static
 * `istrue` flag ignores further requests until that reset runs.
 */
using UnityEngine;

public class PopUPHandler : MonoBehaviour
{
    /// <summary>
    /// Null until `Start` runs.
    /// </summary>
    public static PopUPHandler Instance;

    public GameObject Mask;
    public GameObject _SampleSprite;
    public Sprite Win1Compettion;
    public Sprite Win2Compettion;
    public Sprite Win3Compettion;
    public Sprite Win4Compettion;
    public Sprite Pick4Item;
    public Sprite Pick3Item;

    public bool _IsShowPopUp;
	public bool _IsShowPopUp1;
	public bool _IsShowPopUp2;

	/// <summary>
	/// Busy flag, true from the start of a popup until `ResetPopUP`.
	/// </summary>
	public static bool istrue;
    // Use this for initialization
    void Start()
    {
		istrue=false;
        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Codes 1, 4, 5 and 9 pick win images, and 2, 3 and 10 pick item images (10 matches 3). Any
    /// other code changes no sprite or sound but still slides `Mask` and sets the flag.
    /// </summary>
    public void StartShowPopUop(int Val)
    {
		if(!istrue) {
			if (Val == 1) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Win1Compettion;
				GameObject.Find ("Win1").GetComponent<AudioSource> ().Play ();
			} else if (Val == 2) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Pick4Item;
				GameObject.Find ("Pick4Sound").GetComponent<AudioSource> ().Play ();
			} else if (Val == 3) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Pick3Item;
				GameObject.Find ("Pick3Sound").GetComponent<AudioSource> ().Play ();
			} else if (Val == 4) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Win2Compettion;
				GameObject.Find ("Win2").GetComponent<AudioSource> ().Play ();
			} else if (Val == 5) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Win3Compettion;
				GameObject.Find ("Win3").GetComponent<AudioSource> ().Play ();
			} else if (Val == 9) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Win4Compettion;
				GameObject.Find ("Win4").GetComponent<AudioSource> ().Play ();
			} else if (Val == 10) {
				_SampleSprite.GetComponent<SpriteRenderer> ().sprite = Pick3Item;
				GameObject.Find ("Pick3Sound").GetComponent<AudioSource> ().Play ();
			} 
			
			// The tween length equals the `Invoke` delay, so the reset lands as the slide ends.
			iTween.MoveTo (Mask, iTween.Hash ("x", 1.5f, "time", 2.5f,
		        "islocal", true, "easetype", iTween.EaseType.linear));


		    Invoke ("ResetPopUP", 2.5f);

			istrue= true;
		}
    }

    void ResetPopUP()
    {
        iTween.Stop(Mask);

        // Shifts `Mask` back 6.76 world units on x from wherever it stopped and fixes y and z,
        // while the tween itself moved in local space.
        Mask.transform.position = new Vector3(Mask.transform.position.x - 6.76f, 3.029887f, 0.05f);
        
		istrue = false;
    }
}
