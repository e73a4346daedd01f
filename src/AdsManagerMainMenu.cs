/*
 * Loads AdMob ads when the script starts and shows them on request. Each show method returns false
 * and shows nothing if its ad is not loaded. A finished rewarded video calls give_Reward on
 * AdsMainManagerController.instance. Awake stores the object in the static instance, through which
 * other scripts reach it.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsManagerMainMenu : MonoBehaviour {

    public static AdsManagerMainMenu instance;

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardedAd rewardedAd;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }

    void Start()
    {
        // Requested ahead of the purchase check, so rewarded video stays on offer after
        // Elnovexlocal.Ads_purchase is set.
        request_rewardvideo();
        if(Elnovexlocal.Ads_purchase) return;
        bannerView = new BannerView(PelderixAdSdk.AdIDs.AdmobBannerID);
        bannerView.LoadAd();
        request_interstitial();
    }

    public bool check_VideoAdmob
    {
        get { return rewardedAd.IsLoaded(); }
    }

    public void request_rewardvideo()
    {
        rewardedAd = new RewardedAd(PelderixAdSdk.AdIDs.AdmobVideoID);
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        rewardedAd.LoadAd();
    }

    void request_interstitial()
    {
        interstitial = new InterstitialAd(PelderixAdSdk.AdIDs.AdmobInterID);
        interstitial.LoadAd();
    }

    public bool show_interstitial()
    {
        if (!interstitial.IsLoaded())
            return false;
        interstitial.Show();
        // A shown interstitial is spent, so a new one is loaded at once for the next call.
        request_interstitial();
        return true;
    }

    public bool show_rewardvideo()
    {
        if (!check_VideoAdmob)
            return false;
        rewardedAd.Show();
        return true;
    }

    public bool show_banner()
    {
        if (!bannerView.IsLoaded())
            return false;
        bannerView.Show();
        return true;
    }

    public void hide_normal_banner()
    {
        hidebanner();
    }

    public void hidebanner()
    {
        bannerView.Hide();
    }

    void HandleUserEarnedReward(object sender, EventArgs args)
    {
        AdsMainManagerController.instance.give_Reward();
    }
}
