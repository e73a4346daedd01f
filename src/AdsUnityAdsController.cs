/*
 * Starts Unity Ads with the game id and shows its interstitial or rewarded placement only when
 * that placement is ready, returning whether anything was shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsUnityAdsController : MonoBehaviour {

    public static AdsUnityAdsController instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }

    void Start()
    {
        Advertisement.Initialize(PelderixAdSdk.AdIDs.UnityGameID);
    }

    public bool is_unityrewardvideo_Available()
    {
        return Advertisement.IsReady(PelderixAdSdk.AdIDs.UnityVideoID);
    }

    public bool show_interstitial()
    {
        if (!Advertisement.IsReady(PelderixAdSdk.AdIDs.UnityInterID))
            return false;
        // The interstitial passes no callback, so its result is not watched.
        Advertisement.Show(PelderixAdSdk.AdIDs.UnityInterID, null);
        return true;
    }

    public bool show_rewardvideo()
    {
        if (!is_unityrewardvideo_Available())
            return false;
        Advertisement.Show(PelderixAdSdk.AdIDs.UnityVideoID, result_rewardvideo);
        return true;
    }

    /// <summary>
    /// Only ShowResult.Finished leads to give_Reward on AdsMainManagerController.instance; any
    /// other result gives nothing.
    /// </summary>
    void result_rewardvideo(ShowResult result)
    {
        if (result == ShowResult.Finished)
            AdsMainManagerController.instance.give_Reward();
    }
}
