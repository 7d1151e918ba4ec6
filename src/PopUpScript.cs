using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class PopUpScript : MonoBehaviour
{
    public GameObject privacy_policy, exit_game, rate_game;
    private string Android_Rate_us_link;
    private string IOS_Rate_us_link;
    private string Android_MoreGame_link;
    private string IOS_MoreGames_link;
    private string Android_Privacy_policy_link;
    private string IOS_privacy_policy_link;


    public string[] In_House_Game_links;

    public AudioSource anim_sound, click_sound;
    public ParticleSystem particles;

    void Start()
    {
        Android_Rate_us_link = "https://play.google.com/store/apps/details?id=com.examplestudio.wedding.royal.makeup.salon";
        IOS_Rate_us_link = "http://itunes.com/apps/exampledev/wedding.royal.makeup.salon";
        Android_MoreGame_link = "https://play.google.com/store/apps/developer?id=Example+Studio";
        IOS_MoreGames_link = "http://itunes.com/apps/exampledev";
        Android_Privacy_policy_link = "https://examplestudio.example/privacy_policy";
        IOS_privacy_policy_link = "https://otherstudio.example/privacy_policy";

        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            if (PlayerPrefs.GetInt("privacy_policy_scene") == 0)
            {
                privacy_policy.SetActive(true);
               

                gameObject.GetComponent<Animator>().enabled = true;
                particles.Play();
            }
            else
            {
                SceneManager.LoadScene(1);
               
            }
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SceneManager.GetActiveScene().buildIndex != 0)
            {
                if (SceneManager.GetActiveScene().buildIndex == 2)
                {
                    anim_sound.Play();
                    exit_game.SetActive(true);
                    gameObject.GetComponent<Animator>().Rebind();
                gameObject.GetComponent<Animator>().enabled = true;
                    particles.Play();
                }
                else if (SceneManager.GetActiveScene().buildIndex > 2)
                {
                    anim_sound.Play();
                    rate_game.SetActive(true);
                    gameObject.GetComponent<Animator>().Rebind();
                gameObject.GetComponent<Animator>().enabled = true;
                    particles.Play();
                }
            }
        }
    }

    public void stop_animator()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }

    public void In_House_Advertisement(int n)
    {
        click_sound.Play();
        Application.OpenURL(In_House_Game_links[n - 1]);
    }

    public void rate_btn_fun()
    {
        click_sound.Play();
        #if UNITY_ANDROID
        Application.OpenURL(Android_Rate_us_link);
        #elif UNITY_IPHONE
        Application.OpenURL(IOS_Rate_us_link);
#endif
        
    }

    public void more_btn_fun()
    {
        click_sound.Play();
        #if UNITY_ANDROID
        Application.OpenURL(Android_MoreGame_link);
        #elif UNITY_IPHONE
        Application.OpenURL(IOS_MoreGames_link);
#endif
    }

    public void privacy_btn_fun()
    {
        click_sound.Play();

#if UNITY_ANDROID
        Application.OpenURL(Android_Privacy_policy_link);
        #elif UNITY_IPHONE
        Application.OpenURL(IOS_privacy_policy_link);
#endif
    }
    public void exit_game_btn_fun()
    {
        click_sound.Play();
        Application.Quit();
    }
    public void accept_btn_fun()
    {
        click_sound.Play();
        PlayerPrefs.SetInt("privacy_policy_scene", 1);
        SceneManager.LoadScene(1);
    }

    public void no_btn()
    {
        click_sound.Play();
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.GetComponent<Animator>().Rebind();
        gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
        exit_game.SetActive(false);
    }

    public void later_btn_fun()
    {
        click_sound.Play();
        SceneManager.LoadScene(2);
    }

    //  whenever click on cancle button
    public void Cancle()
    {
        rate_game.SetActive(false);
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
    }

}
