// Stand-in for the Google Mobile Ads (AdMob) Unity plugin: an empty ad unit never fills, any other loads at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api;

public class Ad
{
    readonly string adUnitId, kind;
    protected bool loaded;

    protected Ad(string adUnitId, string kind)
    {
        this.adUnitId = adUnitId;
        this.kind = kind;
    }

    /// <summary>
    /// Loads at once without an AdRequest here, unlike the plugin, which loads asynchronously from
    /// one.
    /// </summary>
    public void LoadAd() { loaded = !string.IsNullOrEmpty(adUnitId); }

    public bool IsLoaded() { return loaded; }

    public void Show()
    {
        if (!loaded) return;
        Debug.Log("AdMob " + kind + " shown: " + adUnitId);
        Shown();
    }

    protected virtual void Shown() { loaded = false; }
}

public class BannerView : Ad
{
    public BannerView(string adUnitId) : base(adUnitId, "banner") { }

    protected override void Shown() { }

    public void Hide() { }
}

public class InterstitialAd : Ad
{
    public InterstitialAd(string adUnitId) : base(adUnitId, "interstitial") { }
}

public class RewardedAd : Ad
{
    public event EventHandler OnUserEarnedReward;

    public RewardedAd(string adUnitId) : base(adUnitId, "rewarded video") { }

    protected override void Shown()
    {
        loaded = false;
        if (OnUserEarnedReward != null) OnUserEarnedReward(this, EventArgs.Empty);
    }
}
