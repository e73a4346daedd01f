// Stand-in for the Unity Ads SDK: an empty game id or placement never fills, any other is ready at once.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Finished }

public static class Advertisement
{
    static string gameId;

    public static void Initialize(string id) { gameId = id; }

    public static bool IsReady(string placementId)
    {
        return !string.IsNullOrEmpty(gameId) && !string.IsNullOrEmpty(placementId);
    }

    public static void Show(string placementId, Action<ShowResult> resultCallback)
    {
        bool ready = IsReady(placementId);
        if (ready) Debug.Log("Unity Ads video shown: " + placementId);
        if (resultCallback != null) resultCallback(ready ? ShowResult.Finished : ShowResult.Failed);
    }
}
