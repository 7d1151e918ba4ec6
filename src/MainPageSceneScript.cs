using UnityEngine;

public class MainPageSceneScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Goes straight to the selection scene by name, bypassing LoadingScene.
    /// </summary>
    void PlayButtonClick()
    {
        ralsanix.elnerex.hit(GameObject.Find("play"));
        ralsanix.elnerex.click();
        UnityEngine.SceneManagement.SceneManager.LoadScene("3.MainSelectionScene");
    }
}
