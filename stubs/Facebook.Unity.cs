// Stand-in for the Facebook SDK for Unity: initialisation and app events, logged instead of sent.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity;

public static class FB
{
    public static bool IsInitialized { get; private set; }

    public static void Init() { IsInitialized = true; }

    public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
    {
        Debug.Log("Facebook event: " + logEvent);
    }
}
