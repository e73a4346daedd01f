/*
 * xUnit tests that build the whole ad scene through Program.BuildScene with the SDK classes under
 * stubs. They judge behaviour by what those classes print to the console and by how many
 * AdsMainManagerController.videocomplete events arrive. Each test snapshots every AdIDs field when
 * it is constructed and restores them, along with the purchase flag, in Dispose. These values are
 * statics shared by all tests, so parallel runs are switched off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using Facebook.Unity;
using PelderixAdSdk;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests : IDisposable
{
    readonly Dictionary<FieldInfo, object> ids = typeof(AdIDs).GetFields().ToDictionary(f => f, f => f.GetValue(null));
    readonly StringWriter log = new StringWriter();
    GameObject ads;
    AdsMainManagerController manager;
    int rewards;

    public AdsTests()
    {
        // Debug.Log writes to Console, so redirecting Console into log captures every SDK print
        // for Count to read.
        Console.SetOut(log);
        AdsMainManagerController.videocomplete += Rewarded;
    }

    public void Dispose()
    {
        AdsMainManagerController.videocomplete -= Rewarded;
        // Sends OnDisable so that scripts handling it drop their handlers on static SDK events
        // before the next test builds its own scene.
        ads.SendMessage("OnDisable");
        foreach (KeyValuePair<FieldInfo, object> id in ids) id.Key.SetValue(null, id.Value);
        Elnovexlocal.Ads_purchase = false;
    }

    void Rewarded(object sender, EventArgs args) { rewards++; }

    /// <summary>
    /// Disables the previous scene first, so that only the new scene's handlers react to static SDK
    /// events.
    /// </summary>
    void Start()
    {
        if (ads != null) ads.SendMessage("OnDisable");
        ads = Program.BuildScene();
        manager = AdsMainManagerController.instance;
    }

    /// <summary>
    /// Reads and clears the log, so each count sees only output since the previous one; a log of 'x
    /// shown y shown' split on 'shown' gives three parts, so 2.
    /// </summary>
    int Count(string text)
    {
        int count = log.ToString().Split(text).Length - 1;
        log.GetStringBuilder().Clear();
        return count;
    }

    [Fact]
    public void Start_LoadsEveryNetwork_PurchaseStopsBannersAndInterstitials()
    {
        Start();
        Assert.True(AdsFBInterstitialController.instance.isLoaded && manager.is_facebookbaner && AdsFB_RewardVideoController.instance.isLoaded);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default) && Chartboost.hasRewardedVideo(CBLocation.Default));
        Assert.True(AdsManagerMainMenu.instance.check_VideoAdmob && AdsUnityAdsController.instance.is_unityrewardvideo_Available() && AdsMopubEventController.instance.isAvailable_VideoAd);
        Elnovexlocal.Ads_purchase = true;
        Start();
        Assert.False(AdsFBInterstitialController.instance.isLoaded || manager.is_facebookbaner || Chartboost.hasInterstitial(CBLocation.Default));
        Assert.True(AdsFB_RewardVideoController.instance.isLoaded && Chartboost.hasRewardedVideo(CBLocation.Default));
    }

    [Fact]
    public void FBInterstitial_MovesToNextUnit_ShowsOnceAndLoadsNext_StopsAfterThreeFailures()
    {
        // With the custom unit blank its load fails and the controller moves to fb-interstitial.
        // The trailing newline keeps the -custom and -all units out of the count, and two prints
        // mean a new ad was loaded after the first show.
        AdIDs.FBInter_CustomID = "";
        Start();
        AdsFBInterstitialController.instance.ShowInterstitial();
        AdsFBInterstitialController.instance.ShowInterstitial();
        Assert.Equal(2, Count("Facebook interstitial shown: fb-interstitial\n"));
        // Three failure messages, one per blank unit, is the expected count, so loading must stop
        // after the last unit instead of retrying.
        AdIDs.FBInterID = AdIDs.FBInter_AllID = "";
        Start();
        Assert.Equal(3, Count("Interstitial ad failed"));
    }

    [Fact]
    public void FBRewardedVideo_AfterRewardStartsAgainFromCustomUnit()
    {
        AdIDs.FBVideoID_Custom = "";
        Start();
        // The first load skipped the blank custom unit, so the first show uses fb-video. Its
        // reward reloads from custom, now set, so the second show prints custom once, with two
        // rewards in all.
        AdIDs.FBVideoID_Custom = "custom";
        AdsFB_RewardVideoController.instance.ShowRewardedVideo();
        AdsFB_RewardVideoController.instance.ShowRewardedVideo();
        Assert.Equal(1, Count("Facebook rewarded video shown: custom\n"));
        Assert.Equal(2, rewards);
    }

    [Fact]
    public void FBBanner_ShowsCentred_HideDisposesAndReloads()
    {
        Start();
        AdsFB_BannerController.instance.showBanner();
        // 935 is (1920 - 50) / 2: the screen height less the 50 banner height, halved, so the
        // banner sits centred.
        Assert.Equal(1, Count("Facebook banner shown at 935: fb-banner"));
        manager.hide_Banner();
        Assert.False(AdsFB_BannerController.instance.is_fb_bannershow);
        // One load message after hiding shows that the banner was loaded again.
        Assert.Equal(1, Count("Ad view loaded."));
    }

    [Fact]
    public void Chartboost_ShowsCachedAds_RewardStopsAfterDisable()
    {
        Start();
        AdsChartboostController.instance.showinstertitial();
        Assert.Equal(1, Count("Chartboost interstitial shown"));
        // Still available after a show, which the Chartboost class only allows when auto-caching
        // is on or the ad was cached again.
        Assert.True(AdsChartboostController.instance.is_Chartboost_interestAvailable());
        AdsChartboostController.instance.showrewardedvideo();
        // After OnDisable the second video still shows but gives no reward: two shows, one reward.
        ads.SendMessage("OnDisable");
        AdsChartboostController.instance.showrewardedvideo();
        Assert.Equal(1, rewards);
        Assert.Equal(2, Count("Chartboost rewarded video shown"));
    }

    [Fact]
    public void InterstitialPlacements_ShowFirstReadyNetworkOfOwnOrder_ElseMoPub_NotAfterPurchase()
    {
        Start();
        // Each placement starts from its own first-ranked network: selection with admob, gameplay
        // with facebook and exit with chartboost.
        manager.Load_Instertitial_Selection_Ad("unit");
        Assert.Equal(1, Count("AdMob interstitial shown"));
        manager.Load_Instertitial_GP_Ad("unit");
        Assert.Equal(1, Count("Facebook interstitial shown"));
        manager.Load_Instertitial_Exit_Ad("unit");
        Assert.Equal(1, Count("Chartboost interstitial shown"));
        AdIDs.AdmobInterID = "";
        Start();
        manager.Load_Instertitial_Selection_Ad("unit");
        Assert.Equal(1, Count("Facebook interstitial shown"));
        // With every interstitial network blank, selection falls back to MoPub. That interstitial
        // is only ready after one request, so the first fallback call just loads it, both
        // purchased calls must show nothing, and the final count of 1 comes from the last call.
        AdIDs.FBInter_CustomID = AdIDs.FBInterID = AdIDs.FBInter_AllID = AdIDs.UnityGameID = AdIDs.ChartAppID = "";
        Start();
        manager.Load_Instertitial_Selection_Ad("fallback");
        Elnovexlocal.Ads_purchase = true;
        manager.Load_Instertitial_Selection_Ad("fallback");
        manager.Load_BuitinInstertitial_real("fallback");
        Assert.Equal(0, Count("shown"));
        Elnovexlocal.Ads_purchase = false;
        manager.Load_Instertitial_Selection_Ad("fallback");
        Assert.Equal(1, Count("MoPub interstitial shown: fallback"));
    }

    [Fact]
    public void Banner_ShowsFirstReadyNetwork_ElseMoPub_NotAfterPurchase()
    {
        Start();
        manager.Load_Banner_Ad();
        Assert.Equal(1, Count("Facebook banner shown"));
        // With both banner ids blank, the first call falls back to the MoPub banner; with the flag
        // set, the second call must not, leaving exactly one.
        AdIDs.FBBannerID = AdIDs.AdmobBannerID = "";
        Start();
        manager.Load_Banner_Ad();
        Elnovexlocal.Ads_purchase = true;
        manager.Load_Banner_Ad();
        Assert.Equal(1, Count("MoPub banner shown"));
    }

    [Fact]
    public void RewardedVideo_RewardsOnceAndLoadsNext_RewardAndCrossEvents()
    {
        Start();
        manager.loadReward_VideoAd();
        Assert.Equal(0, Count("Facebook event"));
        FB.Init();
        manager.loadReward_VideoAd();
        // The expected text fixes the order as show, reward, Facebook event, Flurry event; before
        // FB.Init the Facebook event is not logged.
        Assert.Equal(1, Count("Facebook rewarded video shown: fb-video-custom\nManager Controller Give Reward.\nFacebook event: Video Reward\nFlurry event: Video Reward"));
        Assert.Equal(2, rewards);
        // rewards stays at 2 after removeall_rewardevent, so the next video no longer reaches
        // Rewarded.
        manager.removeall_rewardevent();
        manager.loadReward_VideoAd();
        Assert.Equal(2, rewards);
        int crossed = 0;
        EventHandler cross = (sender, args) => crossed++;
        // crossbtn gets its own handler, removed right after the raise so it does not outlive this
        // test.
        AdsMainManagerController.crossbtn += cross;
        manager.raise_fullinster_crossbtn_Event();
        AdsMainManagerController.crossbtn -= cross;
        Assert.Equal(1, crossed);
    }
}
