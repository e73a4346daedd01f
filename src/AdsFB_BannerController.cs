/*
 * Shows an Audience Network banner of height class 50 as a scene-persistent singleton, reporting
 * its load state through the main manager's is_facebookbaner flag. LoadBanner creates the view and
 * clears that flag; the load callback sets it and the failure callback clears it. showBanner
 * places an existing view centred vertically, or starts a load if there is none. DestroyBanner
 * disposes a loaded view so the next load starts fresh.
 */
using UnityEngine;
using AudienceNetwork;

public class AdsFB_BannerController : MonoBehaviour {

    public static AdsFB_BannerController instance;

    private AdView adView;
    public bool is_fb_bannershow { get; set; }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(instance);
    }

    // Use this for initialization
	void Start () 
    {
        if(Elnovexlocal.Ads_purchase) return;
        is_fb_bannershow = false;
		LoadBanner();
    }

    public void LoadBanner()
    {
        adView = new AdView(PelderixAdSdk.AdIDs.FBBannerID, AdSize.BANNER_HEIGHT_50);
        AdsMainManagerController.instance.is_facebookbaner = false;
        adView.Register(gameObject);
        adView.AdViewDidLoad = adViewDidLoad;

        adView.AdViewDidFailWithError = adViewDidFailWithError;
        adView.AdViewWillLogImpression = adViewWillLogImpression;
        adView.AdViewDidClick = adViewDidClick;

        adView.LoadAd();
    }
    
    public void loadbanner()
    {
        LoadBanner();
    }
    
    public void showBanner() {
        if (adView != null )
        {
            // The offset is half the screen minus half the ad height. If Screen.height is 1920 and
            // adView.Height is 50, the top sits at 960 - 25 = 935.
            adView.Show(Screen.height / 2 - adView.Height / 2);
            adView.Y = Screen.height/2 - adView.Height/2;   
            is_fb_bannershow = true;
        }
        else
        {
            loadbanner();
        }
    }

    public void DestroyBanner()
    {
        // Destruction needs both a view and a successful load, so a view that is still loading or
        // has failed is kept.
        if (adView && AdsMainManagerController.instance.is_facebookbaner) {
            is_fb_bannershow = false;
            AdsMainManagerController.instance.is_facebookbaner = false;
            adView.Dispose();
            adView = null;
        }
    }
    
    static void adViewDidLoad()
    {
        Debug.Log("Ad view loaded.");
        AdsMainManagerController.instance.is_facebookbaner = true;
    }

    static void adViewDidFailWithError(string error)
    {
        AdsMainManagerController.instance.is_facebookbaner = false;
        Debug.Log("Ad view failed to load with error: " + error);
    }

    static void adViewWillLogImpression()
    {
        Debug.Log("Ad view logged impression.");
    }

    static void adViewDidClick()
    {
        Debug.Log("Ad view clicked.");
    }

}
