/// <summary>
/// Shared purchase flag, false until set; when it is set, AdsManagerMainMenu skips loading its
/// banner and interstitial.
/// </summary>
public static class Elnovexlocal {
    public static bool Ads_purchase = false;
}
