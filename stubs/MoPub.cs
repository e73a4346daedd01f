// Stand-in for the MoPub Unity plugin and its event class: an empty ad unit never fills, any other loads at once.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPub
{
    static readonly HashSet<string> interstitials = new HashSet<string>(), videos = new HashSet<string>();

    public static bool ShowBanner(string adUnitId)
    {
        if (string.IsNullOrEmpty(adUnitId)) return false;
        Debug.Log("MoPub banner shown: " + adUnitId);
        return true;
    }

    /// <summary>
    /// Does nothing here, unlike the plugin, which hides the banner.
    /// </summary>
    public static void HideBanner(string adUnitId) { }

    public static void RequestInterstitialAd(string adUnitId)
    {
        if (!string.IsNullOrEmpty(adUnitId)) interstitials.Add(adUnitId);
    }

    public static bool IsInterstitialReady(string adUnitId) { return interstitials.Contains(adUnitId); }

    public static void ShowInterstitialAd(string adUnitId)
    {
        if (interstitials.Remove(adUnitId)) Debug.Log("MoPub interstitial shown: " + adUnitId);
    }

    public static void RequestRewardedVideo(string adUnitId)
    {
        if (string.IsNullOrEmpty(adUnitId)) return;
        videos.Add(adUnitId);
        // Fires the loaded event at once, unlike the plugin, which loads in the background.
        if (MoPubManager.OnRewardedVideoLoadedEvent != null) MoPubManager.OnRewardedVideoLoadedEvent(adUnitId);
    }

    public static void ShowRewardedVideo(string adUnitId)
    {
        if (!videos.Remove(adUnitId)) return;
        Debug.Log("MoPub rewarded video shown: " + adUnitId);
        if (MoPubManager.OnRewardedVideoReceivedRewardEvent != null) MoPubManager.OnRewardedVideoReceivedRewardEvent(adUnitId);
    }
}

public static class MoPubManager
{
    public static Action<string> OnRewardedVideoLoadedEvent, OnRewardedVideoReceivedRewardEvent;
}
