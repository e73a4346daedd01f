/*
 * Loads and shows an Audience Network interstitial as a scene-persistent singleton, trying up to
 * three placement IDs in turn. Each load builds a new ad object whose ID is picked from the two
 * failure flags. A failure sets the next flag, disposes the ad and loads again, and a successful
 * load clears both flags and sets isLoaded. Showing clears isLoaded and starts the next load at
 * once. Nothing loads at start when the ads purchase flag is set.
 */
using UnityEngine;
using AudienceNetwork;

public class AdsFBInterstitialController : MonoBehaviour {

    public static AdsFBInterstitialController instance;

    private InterstitialAd interstitialAd;

    public bool isLoaded { get; set; }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }
    
	// Use this for initialization
	void Start () 
    {
        isLoaded = false;
        if(Elnovexlocal.Ads_purchase) return;
        LoadInterstitial();
	}
    
    public void LoadInterstitial()
    {
        loadinterstitial();
    }
    
    /// <summary>
    /// The flags pick the ID: with neither set the custom ID is used, with only check1 set the
    /// plain ID, and with both set the catch-all ID.
    /// </summary>
    bool check1 = false, check2 = false;
    string interID = string.Empty;
    void get_FBInterid()
    {
        if (!check1)
        {
            interID = PelderixAdSdk.AdIDs.FBInter_CustomID;

        } else if (!check2)
        {
            interID = PelderixAdSdk.AdIDs.FBInterID;
        }
        else
        {
            interID = PelderixAdSdk.AdIDs.FBInter_AllID;
        }
    }
    public void loadinterstitial()
    {
        get_FBInterid();
        interstitialAd = new InterstitialAd(interID);
        interstitialAd.Register(gameObject);
        interstitialAd.InterstitialAdDidLoad = interstitialAdDidLoad;
        interstitialAd.InterstitialAdDidFailWithError = interstitialAdDidFailWithError;
        interstitialAd.InterstitialAdWillLogImpression = interstitialAdWillLogImpression;
        interstitialAd.InterstitialAdDidClick = interstitialAdDidClick;
        interstitialAd.LoadAd();
    }

    public void ShowInterstitial()
    {
        if (isLoaded)
        {
            isLoaded = false;
            interstitialAd.Show();
            LoadInterstitial();
        }
    }

    void OnDestroy()
    {
        if (interstitialAd != null)
        {
            interstitialAd.Dispose();
        }
        Debug.Log("InterstitialAdTest was destroyed!");
    }

    void interstitialAdDidLoad()
    {
        Debug.Log("Interstitial ad loaded.");
        isLoaded = true;
        check1 = false;
        check2 = false;
    }

    void interstitialAdDidFailWithError(string error)
    {
        isLoaded = false;
        Debug.Log("Interstitial ad failed to load with error:-" + interID + "-:" + error);
        // After the third failure both flags stay set, so no retry happens until a later
        // LoadInterstitial call, which again uses the catch-all ID.
        if (!check1)
        {
            check1 = true;
            interstitialAd.Dispose();
            loadinterstitial();

        } else if (!check2)
        {
            check2 = true;
            interstitialAd.Dispose();
            loadinterstitial();
        }
    }

    static void interstitialAdWillLogImpression()
    {
        Debug.Log("Interstitial ad logged impression.");
    }

    static void interstitialAdDidClick()
    {
        Debug.Log("Interstitial ad clicked.");
    }

}
