/*
 * Runs a selection screen where the shared progress value count2 unlocks one product button at a
 * time. Clicking that button advances count2 and hands off to a loading scene along with a target
 * scene number, so the order is lipstick, nail polish, eye shade, then blusher.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;

public class CosmeticFactorySelectionSceneScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
		
        // Only the branch that matches count2 enables its glow animation and its button. Any value
        // outside 0–3 enables neither.
        if (GameManager.Instance.count2 == 0)
		{
			GameObject.Find("Lipstick-glow").GetComponent<Animator>().enabled = true;
			GameObject.Find("Lipstick").GetComponent<tk2dButton>().enabled = true;
		}
		else if (GameManager.Instance.count2 == 1)
		{
			GameObject.Find("Nail-Polish-glow").GetComponent<Animator>().enabled = true;
			GameObject.Find("Nail-Polish").GetComponent<tk2dButton>().enabled = true;
		}
		else if (GameManager.Instance.count2 == 2)
		{
			GameObject.Find("Eye-Shade-glow").GetComponent<Animator>().enabled = true;
			GameObject.Find("Eye-Shade").GetComponent<tk2dButton>().enabled = true;
		}
		else if (GameManager.Instance.count2 == 3)
		{
			GameObject.Find("Blusher-glow").GetComponent<Animator>().enabled = true;
			GameObject.Find("Blusher").GetComponent<tk2dButton>().enabled = true;
		}


    }

    // Update is called once per frame
    void Update()
    {
        
    }

	void LipstickClick()
	{
		elnerex.click();
		elnerex.hit(GameObject.Find ("Lipstick"));
		// With count2 set to 1, the next visit unlocks nail polish. SceneNumber tells the loading
		// scene which scene to open.
		GameManager.Instance.count2 = 1;
		LoadingScene.SceneNumber = 17;
		SceneManager.LoadScene("LoadingScene");
	}
	
	void NailpolishClick()
	{
		elnerex.click();
		elnerex.hit(GameObject.Find ("Nail-Polish"));
		GameManager.Instance.count2 = 2;
		
		LoadingScene.SceneNumber = 20;
		SceneManager.LoadScene("LoadingScene");
		
		
	}
	
	void EyeshadeClick()
	{
		elnerex.click();
		elnerex.hit(GameObject.Find ("Eye-Shade"));
		GameManager.Instance.count2 = 3;
		LoadingScene.SceneNumber = 18;
		SceneManager.LoadScene("LoadingScene");
		SceneManager.LoadScene("3.EyeShadeScene");
	}
	
	void BlusherClick()
	{
		elnerex.click();
		elnerex.hit(GameObject.Find ("Blusher"));
		// The value 4 matches no branch in Start, so after the blusher no button is unlocked.
		GameManager.Instance.count2 = 4;
		LoadingScene.SceneNumber = 19;
			SceneManager.LoadScene("LoadingScene");	
	}
}
