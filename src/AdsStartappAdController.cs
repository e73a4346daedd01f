/*
 * Holds the single instance and an is_videoAvailble flag that nothing in this class sets.
 */
using UnityEngine;

public class AdsStartappAdController : MonoBehaviour {

    public static AdsStartappAdController instance;

    public bool is_videoAvailble { get; set; }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }
}
