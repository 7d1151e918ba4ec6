using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class ShowAdsBanner : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // The banner is requested once, when this object starts.
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomRight);

    }

    // Update is called once per frame
    void Update()
    {
        

        
    }


}
