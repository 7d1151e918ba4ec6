using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Loads the scene set in goToScene when the back key is pressed.
/// </summary>
public class BackButton : MonoBehaviour
{
    public string goToScene;
    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown( KeyCode.Escape))
        {
            SceneManager.LoadSceneAsync(goToScene);
        }
	}
}
