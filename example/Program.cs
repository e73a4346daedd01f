using UnityEngine;

// Plays the engine's part: every ad script on one object, Awake as each is added, then Start.
public static class Program {

    public static GameObject BuildScene()
    {
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<AdsMainManagerController>();
        ads.AddComponent<AdsChartboostController>();
        ads.AddComponent<AdsFBInterstitialController>();
        ads.AddComponent<AdsFB_BannerController>();
        ads.AddComponent<AdsFB_RewardVideoController>();
        ads.AddComponent<AdsManagerMainMenu>();
        ads.AddComponent<AdsUnityAdsController>();
        ads.AddComponent<AdsStartappAdController>();
        ads.AddComponent<AdsMopubEventController>();
        ads.SendMessage("Start");
        return ads;
    }

    static void Main()
    {
        BuildScene();
    }
}
