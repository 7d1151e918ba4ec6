using UnityEngine.Advertisements;

/// <summary>
/// The game's banner helper: shows the ad service's banner at the place a scene asks for, or
/// hides it. A smart banner spans the width, so it sits in the middle.
/// </summary>
public class ElneRexAds
{
    public enum BannerPosition { TopLeft, TopRight, TopSmart, BottomLeft, BottomRight, BottomSmart }

    public static void ShowBanner(BannerPosition position)
    {
        Advertisement.Banner.SetPosition(Place(position));
        Advertisement.Banner.Show();
    }

    public static void Hide_Banner()
    {
        Advertisement.Banner.Hide();
    }

    static UnityEngine.Advertisements.BannerPosition Place(BannerPosition position)
    {
        switch (position)
        {
            case BannerPosition.TopLeft: return UnityEngine.Advertisements.BannerPosition.TOP_LEFT;
            case BannerPosition.TopRight: return UnityEngine.Advertisements.BannerPosition.TOP_RIGHT;
            case BannerPosition.TopSmart: return UnityEngine.Advertisements.BannerPosition.TOP_CENTER;
            case BannerPosition.BottomLeft: return UnityEngine.Advertisements.BannerPosition.BOTTOM_LEFT;
            case BannerPosition.BottomRight: return UnityEngine.Advertisements.BannerPosition.BOTTOM_RIGHT;
            default: return UnityEngine.Advertisements.BannerPosition.BOTTOM_CENTER;
        }
    }
}
