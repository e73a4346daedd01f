/*
 * Chooses which ad network shows a banner, interstitial or rewarded video by walking a configured
 * order, with MoPub as the fallback. Each placement has an id: 1, 2 and 3 for the selection, GP
 * and exit interstitials, 4 for rewarded video and 5 for banners. show_inorder asks the network
 * configured at orders 1 to 4 for that id and stops at the first one that reports a show.
 * Per-network helpers check the owning controller's readiness first. A completed video calls
 * give_Reward, which logs analytics, raises videocomplete and requests the next videos.
 */
using System;
using UnityEngine;
using GreatAcrobat;
using AudienceNetwork;
using UI_Panels;
using Analytics;
using Facebook.Unity;
using Social;

public class AdsMainManagerController : MonoBehaviour {

    public static AdsMainManagerController instance;

     // Ads completing event start
     public static event EventHandler crossbtn;
     /// <summary>
     /// Subscribers receive null for both sender and arguments.
     /// </summary>
     public void raise_fullinster_crossbtn_Event()
     {
         if (crossbtn != null)
         {
             crossbtn(null, null);
         }
     }
     // Ads completing event start
     public static event EventHandler videocomplete;

  
	/// <summary>
	/// An unknown name, including the "no_namefound" returned when no entry matches, falls through
	/// to false, so show_inorder moves on to the next order.
	/// </summary>
	bool show_ADnetworks(string adnetwork_Name)
    {
        switch (adnetwork_Name)
        {
            case "admob": return show_netowrkAdmob();
            case "facebook": return show_netowrkFB();
            case "unity": return show_netowrkUnityAd();
            case "chartboost": return show_netowrkChartboostAd();
        }
        return false;
    }
    
	bool show_VideoNetworks(string adnetwork_Name)
    {
        switch (adnetwork_Name)
        {
            case "admob": return show_netowrk_video_Admob();
            case "facebook": return show_netowrk_video_FB();
            case "unity": return show_netowrk_video_UnityAd();
            case "chartboost": return show_netowrk_video_Chartboost();
            case "mopub": return show_netowrk_video_Mopub();
        }
        return false;
    }

    bool show_bannerNetworks(string adnetwork_Name)
    {
        switch (adnetwork_Name)
        {
            case "admob": return show_netowrk_banner_Admob();
            case "facebook": return show_netowrk_banner_FB();
            case "mopub": return show_netowrk_banner_Mopub();
        }
        return false;
    }
	
	bool show_netowrkAdmob()
    {
        return AdsManagerMainMenu.instance.show_interstitial();
    }
    
    bool show_netowrk_video_Admob()
    {
        return AdsManagerMainMenu.instance.show_rewardvideo();
    }

    bool show_netowrk_banner_Admob()
    {
        return AdsManagerMainMenu.instance.show_banner();
    }
    
	bool show_netowrk_banner_Mopub()
    {
        return MoPubAds.showBanner(MoPubAds._bannerAdUnitId);
    }

	/// <summary>
	/// Returns true as soon as the show call is made once the event controller reports a video; the
	/// outcome of showing is not checked.
	/// </summary>
	bool show_netowrk_video_Mopub()
    {
        if (!AdsMopubEventController.instance.isAvailable_VideoAd)
            return false;
        MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);
        return true;
    }

    /// <summary>
    /// Readiness comes from the shared is_facebookbaner flag, which the banner controller's load
    /// callback sets, rather than from a query on the view.
    /// </summary>
    bool show_netowrk_banner_FB()
    {
        if (!is_facebookbaner)
            return false;
        AdsFB_BannerController.instance.showBanner();
        return true;
    }
    
    bool show_netowrkFB()
    {
        if (!AdsFBInterstitialController.instance.isLoaded)
            return false;
        AdsFBInterstitialController.instance.ShowInterstitial();
        return true;
    }

    bool show_netowrk_video_FB()
    {
        if (!AdsFB_RewardVideoController.instance.isLoaded)
            return false;
        AdsFB_RewardVideoController.instance.ShowRewardedVideo();
        return true;
    }

    bool show_netowrkUnityAd()
    {
        return AdsUnityAdsController.instance.show_interstitial();
    }

    bool show_netowrk_video_UnityAd()
    {
        return AdsUnityAdsController.instance.show_rewardvideo();
    }

    bool show_netowrkChartboostAd()
    {
        if (!AdsChartboostController.instance.is_Chartboost_interestAvailable())
            return false;
        AdsChartboostController.instance.showinstertitial();
        return true;
    }

    bool show_netowrk_video_Chartboost()
    {
        if (!AdsChartboostController.instance.is_Chartboost_VideoAvailable())
            return false;
        AdsChartboostController.instance.showrewardedvideo();
        return true;
    }

    /// <summary>
    /// The loop counter is a field, so afterwards it holds the order that succeeded, or
    /// total_AdNetwork + 1 if none did. For example, if id 2 lists admob at order 1 and facebook at
    /// order 2, and only the Facebook interstitial is loaded, order 1 returns false and order 2
    /// shows it.
    /// </summary>
    bool show_inorder(int mp_id, Func<string, bool> show_network)
    {
        for (count_Network = 1; count_Network <= total_AdNetwork; count_Network++)
        {
            if (show_network(get_adnetworkname(mp_id, count_Network)))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the name of the first configured entry whose mp_id and order both match.
    /// </summary>
    string get_adnetworkname(int mp_id,int order)
    {

        foreach(PelderixAdSdk.ADNetwork ne in PelderixAdSdk.MelrovikAds.ni.idnetowrk.adnetwork)
        {
            if(ne.mp_id == mp_id && ne.netowrk_adorder == order)
            {
                return ne.network_adname;
            }
        }

        return "no_namefound";
    }

    int total_AdNetwork = 4;
    int total_attempt = 12;
    int lasttotalattempt = 4;
    int count_Network,max_attempt;
    int lastattempt, countlastattempt;
    int ban_lastattempt, ban_attempt;
    bool do_ban_load = true;
    
    void Awake() {
        instance = this;
        DontDestroyOnLoad(instance);
        // This flag is separate from Elnovexlocal.Ads_purchase, which is the one hide_Banner
        // checks.
        Ads_Purchase = false;
    }
    
    void Start() {
        is_nativebanercheck = false;
		is_banner = false;
        is_admobbaner = false;
        is_mpbaner = false;
		is_facebookbaner = false;
    }

	public bool Ads_Purchase { get; set; }

    public bool is_banner { get; set; }
    
    public bool is_admobbaner { get; set; }
    
    public bool is_facebookbaner { get; set; }

    public bool is_mpbaner { get; set; }

    public bool is_nativebanercheck { get; set; }

    public void Load_Banner_Ad()
    {
        // A MoPub banner is shown only when no configured network showed one, and nothing loads
        // after an ads purchase.
        if(Elnovexlocal.Ads_purchase || show_inorder(5, show_bannerNetworks)) return;
        Load_Buitin_Banner();
    }
    
    void Load_Buitin_Banner()
    {
        show_netowrk_banner_Mopub();
    }

    public void hide_Banner()
    {
        if(Elnovexlocal.Ads_purchase) return;
        // A shown Facebook banner is disposed and immediately reloaded so the next show has a
        // fresh one; every other banner source is hidden unconditionally.
        if(is_facebookbaner && AdsFB_BannerController.instance.is_fb_bannershow) 
        { 
            AdsFB_BannerController.instance.DestroyBanner(); 
            AdsFB_BannerController.instance.loadbanner();
        } 
        MoPubAds.hideBanner (MoPubAds._bannerAdUnitId); 
        
        if(StartApp.StartAppWrapper.checkIfBannerExists (StartApp.StartAppWrapper.BannerPosition.BOTTOM))
            StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.BOTTOM);

        AdsManagerMainMenu.instance.hide_normal_banner();
        AdsManagerMainMenu.instance.hidebanner ();
    }
    
    public void Load_Instertitial_Selection_Ad(string adUnit)
    {
        Load_Instertitial(1, adUnit);
    }
    
    public void Load_Instertitial_GP_Ad(string adUnit)
    {
        Load_Instertitial(2, adUnit);
    }

    public void Load_Instertitial_Exit_Ad(string adUnit)
    {
        Load_Instertitial(3, adUnit);
    }

    void Load_Instertitial(int mp_id, string adUnit)
    {
        if(Elnovexlocal.Ads_purchase || show_inorder(mp_id, show_ADnetworks)) return;
        Load_BuitinInstertitial(adUnit);
    }
    
    public bool Load_BuitinInstertitial(string adUnitId) {
        return MoPubAds.show_RealMopubAd(adUnitId);
    }
    
    public void Load_BuitinInstertitial_real(string adUnit)
    {        
        if(Elnovexlocal.Ads_purchase) return;
        Load_BuitinInstertitial(adUnit);
    }

    /// <summary>
    /// Unlike banners and interstitials, rewarded videos are not gated by the purchase flag.
    /// </summary>
    void Load_RewardedVideoAd()
    {
        if (!show_inorder(4, show_VideoNetworks))
            Load_BuiltinVideo();
    }

    /// <summary>
    /// A loaded Facebook video ends the method; otherwise Facebook is asked to load. A ready Unity
    /// or AdMob video then ends it; otherwise AdMob is requested, and finally MoPub is requested
    /// unless it already has a video.
    /// </summary>
    void Request_RewardedVideoAd()
    {

        Debug.Log("fb-" + AdsFB_RewardVideoController.instance.isLoaded + "Un-" + AdsUnityAdsController.instance.is_unityrewardvideo_Available() + "St-" + AdsStartappAdController.instance.is_videoAvailble + "Ad-" + AdsManagerMainMenu.instance.check_VideoAdmob + "Mp-" + AdsMopubEventController.instance.isAvailable_VideoAd);

        if (AdsFB_RewardVideoController.instance.isLoaded)
            return;
        
        AdsFB_RewardVideoController.instance.LoadRewardedVideo();
        
        if (AdsUnityAdsController.instance.is_unityrewardvideo_Available())
            return;
        
        if (AdsManagerMainMenu.instance.check_VideoAdmob)
            return;
        
        AdsManagerMainMenu.instance.request_rewardvideo();

        if (AdsMopubEventController.instance.isAvailable_VideoAd)
            return;

        MoPubAds.requestRewardVideo(MoPubAds._interstitialOnVideo);
    }
    
    public void loadReward_VideoAd()
    {
        Load_RewardedVideoAd();
    }

    void Load_BuiltinVideo()
    {
        show_netowrk_video_Mopub();
    }

    /// <summary>
    /// Runs from the Chartboost and Facebook completion callbacks. The Facebook event is logged
    /// only once that SDK is initialized, and Request_RewardedVideoAd runs after the subscribers so
    /// the next video starts loading.
    /// </summary>
    public void give_Reward()
    {
        Debug.Log("Manager Controller Give Reward.");
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("Video Reward", 1f, null);
        }
        
        MonoSingleton<Flurry>.Instance.LogEvent("Video Reward");
        if (videocomplete != null)
        {
            videocomplete(null, null);
        }
        Request_RewardedVideoAd();
    }

    /// <summary>
    /// Drops every subscriber at once, including those added by other objects.
    /// </summary>
    public void removeall_rewardevent()
    {
        videocomplete = null;
    }

}
