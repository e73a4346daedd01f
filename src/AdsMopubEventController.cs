/*
 * Keeps isAvailable_VideoAd in step with MoPub's rewarded video: it is set when the video loads
 * and cleared when its reward arrives, which also calls give_Reward on
 * AdsMainManagerController.instance.
 */
using UnityEngine;

public class AdsMopubEventController : MonoBehaviour {

    public static AdsMopubEventController instance;

    public bool isAvailable_VideoAd { get; set; }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }

    void Start()
    {
        // Handlers are attached before the request, so a load reported during the request itself
        // still sets the flag; OnDisable detaches them again.
        MoPubManager.OnRewardedVideoLoadedEvent += onRewardedVideoLoaded;
        MoPubManager.OnRewardedVideoReceivedRewardEvent += onRewardedVideoReceivedReward;
        MoPubAds.requestRewardVideo(MoPubAds._interstitialOnVideo);
    }

    void OnDisable()
    {
        MoPubManager.OnRewardedVideoLoadedEvent -= onRewardedVideoLoaded;
        MoPubManager.OnRewardedVideoReceivedRewardEvent -= onRewardedVideoReceivedReward;
    }

    void onRewardedVideoLoaded(string adUnitId)
    {
        isAvailable_VideoAd = true;
    }

    void onRewardedVideoReceivedReward(string adUnitId)
    {
        isAvailable_VideoAd = false;
        AdsMainManagerController.instance.give_Reward();
    }
}
