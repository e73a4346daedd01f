// Stand-in for the Flurry analytics plugin: events are logged instead of sent.
using UnityEngine;

namespace Analytics;

public class MonoSingleton<T> where T : class, new()
{
    static T instance;

    public static T Instance { get { return instance ?? (instance = new T()); } }
}

public class Flurry
{
    public void LogEvent(string eventName) { Debug.Log("Flurry event: " + eventName); }
}
