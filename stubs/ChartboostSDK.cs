// Stand-in for the Chartboost SDK: a session with an empty app id never fills, any other caches at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK;

public class CBLocation
{
    public static readonly CBLocation Default = new CBLocation();
}

public static class Chartboost
{
    static string appId;
    static bool autoCache;
    static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>(), videos = new HashSet<CBLocation>();

    public static event Action<CBLocation, int> didCompleteRewardedVideo;

    /// <summary>
    /// The signature is ignored and caches fill at once here, unlike the SDK, which authenticates
    /// with it and caches over the network.
    /// </summary>
    public static void CreateWithAppId(string id, string signature)
    {
        appId = id;
        interstitials.Clear();
        videos.Clear();
    }

    public static void setAutoCacheAds(bool value) { autoCache = value; }

    public static bool hasInterstitial(CBLocation location) { return interstitials.Contains(location); }

    public static bool hasRewardedVideo(CBLocation location) { return videos.Contains(location); }

    public static void cacheInterstitial(CBLocation location) { Cache(interstitials, location); }

    public static void cacheRewardedVideo(CBLocation location) { Cache(videos, location); }

    public static void showInterstitial(CBLocation location) { Show(interstitials, location, "interstitial"); }

    public static void showRewardedVideo(CBLocation location)
    {
        if (Show(videos, location, "rewarded video") && didCompleteRewardedVideo != null) didCompleteRewardedVideo(location, 1);
    }

    static void Cache(HashSet<CBLocation> ads, CBLocation location)
    {
        if (!string.IsNullOrEmpty(appId)) ads.Add(location);
    }

    static bool Show(HashSet<CBLocation> ads, CBLocation location, string kind)
    {
        if (!ads.Remove(location)) return false;
        Debug.Log("Chartboost " + kind + " shown: " + appId);
        if (autoCache) Cache(ads, location);
        return true;
    }
}
