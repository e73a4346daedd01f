/// <summary>
/// Static wrappers over the MoPub plugin, with the default banner and rewarded-video ad unit ids
/// kept as writable fields.
/// </summary>
public static class MoPubAds {

    public static string _bannerAdUnitId = "mopub-banner";
    public static string _interstitialOnVideo = "mopub-rewarded-video";

    public static bool showBanner(string adUnitId)
    {
        return MoPub.ShowBanner(adUnitId);
    }

    public static void hideBanner(string adUnitId)
    {
        MoPub.HideBanner(adUnitId);
    }

    /// <summary>
    /// Shows a ready interstitial and returns true; otherwise it requests one for a later call and
    /// returns false, so nothing shows until a load has finished.
    /// </summary>
    public static bool show_RealMopubAd(string adUnitId)
    {
        if (MoPub.IsInterstitialReady(adUnitId))
        {
            MoPub.ShowInterstitialAd(adUnitId);
            return true;
        }
        MoPub.RequestInterstitialAd(adUnitId);
        return false;
    }

    public static void requestRewardVideo(string adUnitId)
    {
        MoPub.RequestRewardedVideo(adUnitId);
    }

    public static void showRewardVideo(string adUnitId)
    {
        MoPub.ShowRewardedVideo(adUnitId);
    }
}
