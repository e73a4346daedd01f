/*
 * Keeps the configuration of every ad network. AdIDs holds the ad unit ids, and IdNetwork holds a
 * list that ranks, for each placement, the networks it uses; that list is reached through the
 * shared MelrovikAds.ni.
 */
using System.Collections.Generic;

namespace PelderixAdSdk;

// Placeholder ids: each build sets its own.
public static class AdIDs {
    /// <summary>
    /// Writable statics that are read when ads are created or shown; the tests blank one to make
    /// its network never fill, then restore them all.
    /// </summary>
    public static string ChartAppID = "chartboost-app-id";
    public static string ChartSignID = "chartboost-app-signature";
    public static string FBInter_CustomID = "fb-interstitial-custom";
    public static string FBInterID = "fb-interstitial";
    public static string FBInter_AllID = "fb-interstitial-all";
    public static string FBBannerID = "fb-banner";
    public static string FBVideoID_Custom = "fb-video-custom";
    public static string FBVideoID = "fb-video";
    public static string FBVideoID_All = "fb-video-all";
    public static string AdmobBannerID = "admob-banner";
    public static string AdmobInterID = "admob-interstitial";
    public static string AdmobVideoID = "admob-video";
    public static string UnityGameID = "unity-game-id";
    public static string UnityInterID = "video";
    public static string UnityVideoID = "rewardedVideo";
}

public class ADNetwork {
    /// <summary>
    /// mp_id is the placement, and netowrk_adorder is the network's rank within that placement,
    /// with 1 first.
    /// </summary>
    public int mp_id, netowrk_adorder;
    public string network_adname;

    public ADNetwork(int mp_id, int netowrk_adorder, string network_adname)
    {
        this.mp_id = mp_id;
        this.netowrk_adorder = netowrk_adorder;
        this.network_adname = network_adname;
    }
}

/// <summary>
/// Each placement lists each network at most once, with ranks from 1 upward: placement 3, the exit
/// interstitial, ranks chartboost, unity, facebook, admob, and banners (5) have only facebook and
/// admob.
/// </summary>
public class IdNetwork {
    // mp_id: 1 selection, 2 gameplay, 3 exit interstitial, 4 rewarded video, 5 banner.
    public List<ADNetwork> adnetwork = new List<ADNetwork> {
        new ADNetwork(1, 1, "admob"), new ADNetwork(1, 2, "facebook"), new ADNetwork(1, 3, "unity"), new ADNetwork(1, 4, "chartboost"),
        new ADNetwork(2, 1, "facebook"), new ADNetwork(2, 2, "chartboost"), new ADNetwork(2, 3, "admob"), new ADNetwork(2, 4, "unity"),
        new ADNetwork(3, 1, "chartboost"), new ADNetwork(3, 2, "unity"), new ADNetwork(3, 3, "facebook"), new ADNetwork(3, 4, "admob"),
        new ADNetwork(4, 1, "facebook"), new ADNetwork(4, 2, "unity"), new ADNetwork(4, 3, "admob"), new ADNetwork(4, 4, "chartboost"),
        new ADNetwork(5, 1, "facebook"), new ADNetwork(5, 2, "admob"),
    };
}

public class MelrovikAds {
    /// <summary>
    /// Single shared instance, created when MelrovikAds is first used.
    /// </summary>
    public static MelrovikAds ni = new MelrovikAds();

    public IdNetwork idnetowrk = new IdNetwork();
}
