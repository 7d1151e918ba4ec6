using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{
    public GameObject ExitPopBg;

    public GameObject playOfMainPage, rateOfMainPage, moreFunOfMainPage;

    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;

    public string RateUs_Android;
    public string MoreFun_Android;
    public string RateUs_iOS;
    public string MoreFun_iOS;

    public Color[] arrayOfColors = new Color[7];

    // Start is called before the first frame update

    void Start()
    {
        ExitPopBg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {


            // GetKey stays true every frame Escape is held, so this check keeps the popup from
            // re-rolling its colour and re-hiding buttons once it is open.
            if (!ExitPopBg.activeSelf)
            {

                // The int overload of Random.Range excludes the maximum, so any index from 0 to
                // Length-1 can come out; an empty array would throw.
                ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];

                Debug.Log("Exit Button Pressed");

                ExitPopBg.SetActive(true);

                // Main-page buttons are optional; null ones are skipped here and in NoButton.
                if (playOfMainPage != null)
                {
                    playOfMainPage.SetActive(false);
                }


                if (rateOfMainPage != null)
                {

                    rateOfMainPage.SetActive(false);
                }


                if (moreFunOfMainPage != null)
                {

                    moreFunOfMainPage.SetActive(false);
                }

            }
        }
    }

    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit();
    }


    public void NoButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        // Tint goes back to white while hidden; the next open picks a new random colour.
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);

        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }


        if (rateOfMainPage != null)
        {

            rateOfMainPage.SetActive(true);
        }


        if (moreFunOfMainPage != null)
        {

            moreFunOfMainPage.SetActive(true);
        }
    }


    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);


#if UNITY_ANDROID
        Application.OpenURL(RateUs_Android);
#elif UNITY_IPHONE
        Application.OpenURL(RateUs_iOS);
#endif
    }

    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);


#if UNITY_ANDROID
        Application.OpenURL(MoreFun_Android);
#elif UNITY_IPHONE
        Application.OpenURL(MoreFun_iOS);
#endif
    }

}
