// Stand-in for the ad service (not the ad SDK's code): it shows no ads, pays and rewards nothing,
// and only records whether a banner is showing and where.
namespace UnityEngine.Advertisements
{
    public enum BannerPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

    public static class Advertisement
    {
        public static class Banner
        {
            public static bool isShowing { get; private set; }
            public static BannerPosition position { get; private set; }
            public static void SetPosition(BannerPosition p) { position = p; }
            public static void Show() { isShowing = true; }
            public static void Hide() { isShowing = false; }
            internal static void Reset() { isShowing = false; position = BannerPosition.BOTTOM_CENTER; }
        }
    }
}
