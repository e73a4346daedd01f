/*
 * Wraps the Chartboost SDK as a scene-persistent singleton that caches and shows interstitials and
 * rewarded videos at the default location. Awake creates the SDK with the app and signature IDs.
 * Start then turns on auto-caching, hooks the reward callback and caches ads, so it depends on
 * Awake having run first, which Unity ensures. A finished rewarded video is passed to the main
 * manager's reward method. Once the ads purchase flag is set, interstitial caching is skipped,
 * while rewarded videos are still cached.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;

public class AdsChartboostController : MonoBehaviour {

    public static AdsChartboostController instance;

    void Awake() {
        instance = this;
        DontDestroyOnLoad(instance);
        Chartboost.CreateWithAppId (PelderixAdSdk.AdIDs.ChartAppID, PelderixAdSdk.AdIDs.ChartSignID);
    }

    // Use this for initialization
    void Start () {
        Chartboost.setAutoCacheAds(true);
        SetupDelegates();
        cacherewardedvideo();
        if(Elnovexlocal.Ads_purchase) return ;
        casheinstertital();
    }

    void latestart() {
        
    }

    void SetupDelegates() {
        // The handler is added in Start and removed in OnDisable. Re-enabling the object does not
        // add it back, because Unity runs Start only once per object.
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable() {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    void didCompleteRewardedVideo(CBLocation location, int reward) {
        AdsMainManagerController.instance.give_Reward ();
    }

    public void casheinstertital()
    {
        if(!Chartboost.hasInterstitial(CBLocation.Default) )
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
        
    }

    public void showinstertitial()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }
    
    public void cacherewardedvideo(){
        if(!Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Chartboost.cacheRewardedVideo(CBLocation.Default);
        }
    }
    
    public void showrewardedvideo()
    {
        Chartboost.showRewardedVideo(CBLocation.Default);
    }

    public bool is_Chartboost_interestAvailable()
    {
        if (Chartboost.hasInterstitial (CBLocation.Default))
            return true;
        else
            return false;
    }
    
    public bool is_Chartboost_VideoAvailable()
    {
        if (Chartboost.hasRewardedVideo (CBLocation.Default))
            return true;
        else
            return false;
    }
}
