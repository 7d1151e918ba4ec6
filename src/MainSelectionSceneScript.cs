/*
 * Unlocks one stop of a four-step chain and advances the chain when that stop is clicked. Start
 * reads GameManager.Instance.count1 and, for values 0 to 3, enables the glow Animator and
 * tk2dButton of exactly one object. Each click handler writes the next count1 value, so the
 * following stop is the one Start enables. It then sets the static LoadingScene.SceneNumber and
 * loads "LoadingScene".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using ralsanix;

public class MainSelectionSceneScript: MonoBehaviour {


    // Use this for initialization
    void Start () {
       

        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);

        // Any value outside 0 to 3 matches no branch and leaves every button as the scene has it.
        // For example, count1 is 4 after PrincessCastleClick.
        if (GameManager.Instance.count1 == 0)
        {
            // GameObject.Find returns null when no active object has this name. The GetComponent
            // call would then throw, so these scene object names must match exactly.
            GameObject.Find("cosmetic-factory-glow").GetComponent<Animator>().enabled = true;
            GameObject.Find("cosmetic-factory").GetComponent<tk2dButton>().enabled = true;

        }
        else if (GameManager.Instance.count1 == 1)
        {
            GameObject.Find("shopping-glow").GetComponent<Animator>().enabled = true;
            GameObject.Find("shopping").GetComponent<tk2dButton>().enabled = true;
        }
        else if (GameManager.Instance.count1 == 2)
        {
            GameObject.Find("makeup-glow").GetComponent<Animator>().enabled = true;
            GameObject.Find("makeup").GetComponent<tk2dButton>().enabled = true;
        }
        else if (GameManager.Instance.count1 == 3)
        {
            GameObject.Find("princess-castle-glow").GetComponent<Animator>().enabled = true;
            GameObject.Find("princess-castle").GetComponent<tk2dButton>().enabled = true;
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void CosmeticFactoryClick() {
        elnerex.hit(GameObject.Find("cosmetic-factory"));
        elnerex.click();
        // Setting 1 here means the next Start enables the shopping button.
        GameManager.Instance.count1 = 1;
        // SceneNumber is assigned before LoadScene so the value is already in place when the
        // loading scene runs.
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
    }
    void ShoppingClick() {
        elnerex.hit(GameObject.Find("shopping"));
        elnerex.click();
        GameManager.Instance.count1 = 2;
        LoadingScene.SceneNumber = 13;
        SceneManager.LoadScene("LoadingScene");
    }
    void MakeupClick() {
        elnerex.hit(GameObject.Find("makeup"));
        elnerex.click();
        GameManager.Instance.count1 = 3;
        LoadingScene.SceneNumber = 14;
        SceneManager.LoadScene("LoadingScene");
    }
    void PrincessCastleClick() {
        elnerex.hit(GameObject.Find("princess-castle"));
        elnerex.click();
        // A value of 4 matches no branch in Start.
        GameManager.Instance.count1 = 4;
        LoadingScene.SceneNumber = 15;
        SceneManager.LoadScene("LoadingScene");
    }
}
