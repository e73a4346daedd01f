/*
 * Loads and shows an Audience Network rewarded video as a scene-persistent singleton, moving
 * through three placement IDs on load failure. The ID comes from the two failure flags, and a
 * successful load clears them and sets isLoaded. Completion calls the main manager's give_Reward.
 * Because isLoaded was cleared at show time, that call asks this controller to load again, so no
 * reload happens here after showing. Start loads whether or not the ads purchase flag is set.
 */
using UnityEngine;
using AudienceNetwork;


public class AdsFB_RewardVideoController : MonoBehaviour {

    public static AdsFB_RewardVideoController instance;
    
    private RewardedVideoAd rewardedVideoAd;

    public bool isLoaded { get; set; }

    bool check1 = false, check2 = false;
    string videoID = string.Empty;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }

    void Start()
    {
        isLoaded = false;
        LoadRewardedVideo();
    }

    public void LoadRewardedVideo()
    {
        loadrewardedvideo();
    }

    /// <summary>
    /// Each call replaces the field with a new ad object and registers all six callbacks on it.
    /// Only the failure handler disposes the previous object before calling here.
    /// </summary>
    private void loadrewardedvideo()
    {
        get_FBVideoid();
        rewardedVideoAd = new RewardedVideoAd(videoID);
        rewardedVideoAd.Register(gameObject);
        rewardedVideoAd.RewardedVideoAdDidLoad = rewardedVideoAdDidLoad;
        rewardedVideoAd.RewardedVideoAdDidFailWithError = rewardedVideoAdDidFailWithError;
        rewardedVideoAd.RewardedVideoAdWillLogImpression = rewardedVideoAdWillLogImpression;
        rewardedVideoAd.RewardedVideoAdDidClick = rewardedVideoAdDidClick;
        rewardedVideoAd.RewardedVideoAdComplete = rewardedVideoAdComplete;
        rewardedVideoAd.RewardedVideoAdDidClose = rewardedVideoAdDidClose;
        rewardedVideoAd.LoadAd();
    }

    /// <summary>
    /// With neither flag set the custom ID is used, with only check1 set the plain ID, and with
    /// both set the catch-all ID.
    /// </summary>
    void get_FBVideoid()
    {
        if (!check1)
        {
            videoID = PelderixAdSdk.AdIDs.FBVideoID_Custom;

        } else if (!check2)
        {
            videoID = PelderixAdSdk.AdIDs.FBVideoID;
        }
        else
        {
            videoID = PelderixAdSdk.AdIDs.FBVideoID_All;
        }
    }

    public void ShowRewardedVideo()
    {
        if (isLoaded)
        {
            // Cleared first: the reward reloads at once.
            isLoaded = false;
            rewardedVideoAd.Show();
        }
    }

    void OnDestroy()
    {
        if (rewardedVideoAd != null)
        {
            rewardedVideoAd.Dispose();
        }
    }
    
    void rewardedVideoAdDidLoad()
    {
        Debug.Log("RewardedVideo ad loaded.");
        isLoaded = true;
        check1 = false;
        check2 = false;
    }

    /// <summary>
    /// Each failure sets the next flag and reloads, so one cycle tries at most three times; a
    /// successful load clears the flags.
    /// </summary>
    void rewardedVideoAdDidFailWithError(string error)
    {
        Debug.Log("RewardedVideo ad failed to load with error: " + error);
        isLoaded = false;
        if (!check1)
        {
            check1 = true;
            rewardedVideoAd.Dispose();
            loadrewardedvideo();
            
        } else if (!check2)
        {
            check2 = true;
            rewardedVideoAd.Dispose();
            loadrewardedvideo();
        }
    }

    static void rewardedVideoAdWillLogImpression()
    {
        Debug.Log("RewardedVideo ad logged impression.");
    }

    static void rewardedVideoAdDidClick()
    {
        Debug.Log("RewardedVideo ad clicked.");
    }

    /// <summary>
    /// Although static, it reaches the manager through that class's static instance, which must
    /// exist by the time a video completes.
    /// </summary>
    static void rewardedVideoAdComplete()
    {
        AdsMainManagerController.instance.give_Reward();
        Debug.Log("RewardedVideo ad complete");
    }

    static void rewardedVideoAdDidClose()
    {
		Debug.Log ("RewardedVideo ad Close");
    }

}
