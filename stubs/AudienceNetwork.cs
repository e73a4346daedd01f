// Stand-in for Facebook Audience Network's Unity SDK: an empty placement never fills, any other fills at once.
using System;
using UnityEngine;

namespace AudienceNetwork;

public enum AdSize { BANNER_HEIGHT_50 = 50 }

public class Ad
{
    readonly string placementId, kind;
    protected bool loaded, disposed;

    protected Ad(string placementId, string kind)
    {
        this.placementId = placementId;
        this.kind = kind;
    }

    public void Register(GameObject gameObject) { }

    public void Dispose() { disposed = true; }

    /// <summary>
    /// Loads and calls back at once, unlike the SDK, which fetches the ad over the network and
    /// calls back later.
    /// </summary>
    protected void Load(Action didLoad, Action<string> didFail)
    {
        loaded = !string.IsNullOrEmpty(placementId);
        if (loaded) didLoad(); else didFail("No fill");
    }

    protected bool Show(string where)
    {
        if (!loaded || disposed) return false;
        Debug.Log("Facebook " + kind + " shown" + where + ": " + placementId);
        return true;
    }
}

public class InterstitialAd : Ad
{
    public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick;
    public Action<string> InterstitialAdDidFailWithError;

    public InterstitialAd(string placementId) : base(placementId, "interstitial") { }

    public void LoadAd() { Load(InterstitialAdDidLoad, InterstitialAdDidFailWithError); }

    public void Show()
    {
        if (Show("")) loaded = false;
    }
}

public class RewardedVideoAd : Ad
{
    public Action RewardedVideoAdDidLoad, RewardedVideoAdWillLogImpression, RewardedVideoAdDidClick, RewardedVideoAdComplete, RewardedVideoAdDidClose;
    public Action<string> RewardedVideoAdDidFailWithError;

    public RewardedVideoAd(string placementId) : base(placementId, "rewarded video") { }

    public void LoadAd() { Load(RewardedVideoAdDidLoad, RewardedVideoAdDidFailWithError); }

    /// <summary>
    /// Fires completion and close at once, unlike the SDK, which waits for the viewer to finish and
    /// close the video.
    /// </summary>
    public void Show()
    {
        if (!Show("")) return;
        loaded = false;
        RewardedVideoAdComplete();
        RewardedVideoAdDidClose();
    }
}

public class AdView : Ad
{
    public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
    public Action<string> AdViewDidFailWithError;
    public double Height { get; private set; }
    public double Y { get; set; }

    public AdView(string placementId, AdSize size) : base(placementId, "banner") { Height = (int)size; }

    public void LoadAd() { Load(AdViewDidLoad, AdViewDidFailWithError); }

    public void Show(double y) { Show(" at " + y); }

    public static implicit operator bool(AdView adView) { return adView != null && !adView.disposed; }
}
