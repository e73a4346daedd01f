// Stand-in for the StartApp SDK: the banner calls the ad scripts make; they never add a banner, so none exists.
namespace StartApp;

public static class StartAppWrapper
{
    public enum BannerPosition { BOTTOM }

    public static bool checkIfBannerExists(BannerPosition position) { return false; }

    public static void removeBanner(BannerPosition position) { }
}
