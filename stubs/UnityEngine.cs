// Stand-in for the Unity engine: the members the ad scripts call, run without scenes or frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Does nothing here; Unity keeps the target alive across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
}

public class MonoBehaviour : Component { }

public class GameObject : Object
{
    readonly List<Component> components = new List<Component>();

    public GameObject(string name) { }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        Invoke(component, "Awake");
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (Component component in components) Invoke(component, methodName);
    }

    static void Invoke(Component component, string methodName)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null) method.Invoke(component, null);
    }
}

public static class Debug
{
    public static void Log(object message) { Console.WriteLine(message); }
}

public static class Screen
{
    /// <summary>
    /// Fixed here; Unity gives the screen's real pixel height.
    /// </summary>
    public static int height { get { return 1920; } }
}
