/*
 * Chooses which ad network shows a banner or an interstitial, and falls back to other sources when
 * no network has an ad ready. Each public entry point takes one of two paths. It either walks a
 * per-placement order from SelteMex.MelrovikAds, looking up names with get_adnetworkname and
 * calling a show_netowrk* helper, or, when a round-robin flag is set, steps through fixed network
 * slots held in counters that persist between calls. Most helpers that fail to show ask their
 * network to load, so a later call can succeed. When every network fails, Load_Buitin_Banner or
 * Load_BuitinInstertitial_real takes over.
 */
using UnityEngine;

public class AdsMainManagerController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. The load methods dereference AdsManagerMainMenu.instance and the other
	/// controllers' instance members, so those objects must exist before any load method is called.
	/// </summary>
	public static AdsMainManagerController instance;
	/// <summary>
	/// count_Network is the round-robin slot counter shared by all three interstitial placements.
	/// The slot is count_Network % total_AdNetwork, so with 4 slots a count of 5 picks slot 1. It
	/// is only ever incremented, so a show at slot 0 in one placement makes the next call, in any
	/// placement, start at slot 1.
	/// </summary>
	int count_Network = 0, total_AdNetwork=4;
	/// <summary>
	/// max_attempt counts failed round-robin slots since the last reset. When it reaches
	/// total_attempt (12, three rounds of four slots), the request goes to the fallback chain.
	/// lasttotalattempt caps how many fallback sources one call may try.
	/// </summary>
	int max_attempt = 0,total_attempt=12, lasttotalattempt = 4;
	/// <summary>
	/// lastattempt is the next fallback source to try (0 to 3, with 4 meaning wrap to 0).
	/// countlastattempt is the number of sources tried since the last show or give-up.
	/// </summary>
	int lastattempt = 0,countlastattempt=0;
    /// <summary>
    /// ban_attempt is the banner round-robin step. Every path through Load_Banner_Ad's round-robin
    /// branch sets it back to 0 before returning, so each call starts again at step 0.
    /// </summary>
    int ban_lastattempt = 0,ban_attempt=0;
	bool do_ban_load = true;

	/// <summary>
	/// Reset to false in Awake. The purchase checks in this class read Elnovexlocal.Ads_purchase
	/// instead of this property.
	/// </summary>
	public bool Ads_Purchase {
		get;set;
	}

	public bool is_banner {
		get;set;
	}
	/// <summary>
	/// Readiness flags per banner network. They are public so other code can set them, they are
	/// cleared in Start, and the show and hide helpers read them to decide between showing and only
	/// requesting.
	/// </summary>
	public bool is_admobbaner {
		get;set;
	}
	public bool is_facebookbaner {
		get;set;
	}
	public bool is_mpbaner {
		get;set;
	}
	/// <summary>
	/// Keeps this object, and with it every rotation counter, alive across scene loads.
	/// </summary>
	void Awake()
	{
		instance = this;
		DontDestroyOnLoad (instance);
		Ads_Purchase = false;
	}


	// Use this for initialization
	void Start ()
    {
        is_banner = false;
        is_admobbaner = false;
        is_mpbaner = false;
        is_facebookbaner = false;

        // Logs the interstitial round-robin flag and AdmobFill once at startup.
        Debug.Log("sdk-" + SelteMex.MelrovikAds.Ad_RoundRobin+ "adcheck-"+ SelteMex.MelrovikAds.AdmobFill);
    }
    
	/// <summary>
	/// Maps an interstitial network name from the configured order to its helper. The recognised
	/// names are admob, fb and unityad; any other name returns false, so the ordered walk moves on
	/// to the next entry.
	/// </summary>
	bool show_ADnetworks(string adnetwork_Name)
	{
        if (adnetwork_Name == "admob")
        {
            return show_netowrkAdmob();
        }
        else if (adnetwork_Name == "fb" )
        {
            return show_netowrkFB();
        }
        else if (adnetwork_Name == "unityad")
        {
            return show_netowrkUnityAd();
        }

        return false;
    }
    /// <summary>
    /// Banner counterpart of show_ADnetworks. Here the recognised names are admob, fb and mopub.
    /// </summary>
    bool show_bannerNetworks(string adnetwork_Name)
    {
        if (adnetwork_Name == "admob")
        {
            Debug.Log("show admob network");
            return show_netowrk_banner_Admob();
        }
        else if (adnetwork_Name == "fb")
        {
            return show_netowrk_banner_FB();
        }
        else if (adnetwork_Name == "mopub")
        {
            return show_netowrk_banner_Mopub();
        }

        return false;
    }
    /// <summary>
    /// Shows the AdMob interstitial if AdsManagerMainMenu reports one loaded. The show is logged as
    /// a Facebook app event (only once that SDK is initialized) and to Flurry. Otherwise it
    /// requests an interstitial and returns false, so the caller tries the next network.
    /// </summary>
    bool show_netowrkAdmob()
	{
		if (AdsManagerMainMenu.instance.check_interestitialAdmob) {

            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Admob", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("ADShow Admob");
			AdsManagerMainMenu.instance.show_interestitial ();
			return true;
		} else {
			AdsManagerMainMenu.instance.request_interestitial ();
			return false;
		}
	}

    /// <summary>
    /// Both branches make the same request_normal_banner call. Only is_admobbaner decides whether
    /// the walk counts the banner as shown and stops.
    /// </summary>
    bool show_netowrk_banner_Admob()
    {
        if (is_admobbaner)
        {

            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Banner Admob", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Admob");
            AdsManagerMainMenu.instance.request_normal_banner();
            return true;
        }
        else
        {
            AdsManagerMainMenu.instance.request_normal_banner();
            return false;
        }
    }
    /// <summary>
    /// When is_mpbaner is false this makes no load request, so that flag must be turned on by other
    /// code for a MoPub banner ever to show here.
    /// </summary>
    bool show_netowrk_banner_Mopub()
    {
        if (is_mpbaner)
        {
            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Banner Mopub", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Mopub");
            MoPubAds.showAd(MoPubAds._bannerAdUnitId);
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Shows the Facebook banner when flagged ready. Otherwise it starts a load and returns false.
    /// </summary>
    bool show_netowrk_banner_FB()
    {
        if (is_facebookbaner)
        {
            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Banner Facebook", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Facebook");
            AdsFB_BannerController.instance.showBanner();
            return true;
        }
        else
        {
            AdsFB_BannerController.instance.loadbanner();
            return false;
        }
    }
    /// <summary>
    /// Shows the Facebook interstitial when the controller reports it loaded. Otherwise it starts a
    /// load and returns false.
    /// </summary>
    bool show_netowrkFB()
	{
		if (AdsFBInterstitialController.instance.isLoaded) {

            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Facebook", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("ADShow Facebook");
			AdsFBInterstitialController.instance.ShowInterstitial ();
			return true;
		} else {
			AdsFBInterstitialController.instance.LoadInterstitial ();
			return false;
		}
	}
    /// <summary>
    /// Returns false without requesting anything when Unity Ads is not ready.
    /// </summary>
    bool show_netowrkUnityAd()
    {
        if (AdsUnityAdsController.instance.is_unityadready())
        {
            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow UnityAD", 1f, null);
            }

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow UnityAD");
            AdsUnityAdsController.instance.show_interestAd();
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Scans the configured network list linearly for the entry matching both the placement id and
    /// the order; if several match, the first wins. The sentinel "no_namefound" ends the callers'
    /// walks, so a gap in order numbers (say 0, 1, 3) stops the walk after order 1. Placement ids
    /// used here: 0, 1 and 2 for the three interstitial entry points, 3 for banners.
    /// </summary>
    string get_adnetworkname(int mp_id, int order)
	{
		foreach (SelteMex.ADNetwork ad in SelteMex.MelrovikAds.ni.idnetowrk.adnetwork) {
			if (ad.mp_id == mp_id && ad.netowrk_adorder == order) {
				return ad.network_adname;
			}
		}
		return "no_namefound";
	}
	
	/// <summary>
	/// Shows one banner unless ads were bought or a banner from any of the four sources is already
	/// up. With BannerAd_RoundRobin off, it walks placement 3's order once and then falls back.
	/// With it on, it tries MoPub, AdMob and Facebook in that fixed order within the same call.
	/// </summary>
	public void Load_Banner_Ad()
    {
        if (Elnovexlocal.Ads_purchase)
        {
            return;
        }
        // Checked before any logging, so repeated calls while a banner is visible do nothing.
        if (AdsManagerMainMenu.instance.is_admobban_show || AdsFB_BannerController.instance.is_fb_bannershow || MoPubAds.is_mpban_show
            || StartApp.StartAppWrapper.checkIfBannerExists(StartApp.StartAppWrapper.BannerPosition.BOTTOM))
        {
            return;
        }
        if (Facebook.Unity.FB.IsInitialized)
        {
            Facebook.Unity.FB.LogAppEvent("First Banner", 1f, null);
        }
        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("First Banner");
        // A single pass through placement 3 with no restart, unlike the interstitial walks.
        // Example: if orders 0 and 1 both fail, the lookup for order 2 returns the sentinel and
        // Load_Buitin_Banner runs.
        if(!SelteMex.MelrovikAds.BannerAd_RoundRobin)
        {    
            int rem_attempt = 0;
            string adnetwork_name = get_adnetworkname(3, rem_attempt);
            while (adnetwork_name != "no_namefound")
            {
                if (show_bannerNetworks(adnetwork_name))
                {
                    return;
                }
                rem_attempt++;
                adnetwork_name = get_adnetworkname(3, rem_attempt);
            }
            Load_Buitin_Banner();
        }
        else
        {
            // The steps fall through. A failed step increments ban_attempt, which makes the next
            // if match in this same call.
            if (ban_attempt == 0)
            {
                if (is_mpbaner)
                {
                    ban_attempt = 0;
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Banner Mopub", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Mopub");
                    MoPubAds.showAd(MoPubAds._bannerAdUnitId);
                    return;
                }
                else
                {
                    ban_attempt++;
                }
            }
            if (ban_attempt == 1)
            {
                if (is_admobbaner)
                {
                    ban_attempt = 0;
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Banner Admob", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Admob");
                    AdsManagerMainMenu.instance.request_normal_banner();
                    return;
                }
                else
                {
                    // AdMob gets a request even when it is not ready, so it may be ready on a
                    // later call.
                    AdsManagerMainMenu.instance.request_normal_banner();
                    ban_attempt++;
                }
            }
            if (ban_attempt == 2)
            {
                // Reset before the test, so this last step returns the cycle to MoPub whether or
                // not Facebook shows.
                ban_attempt = 0;
                if (is_facebookbaner)
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Banner Facebook", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Facebook");
                    AdsFB_BannerController.instance.showBanner();
                    return;
                }
                else
                {
                    // Starts a Facebook load for a later call, while the built-in banner fills the
                    // slot now.
                    AdsFB_BannerController.instance.loadbanner();
                    Load_Buitin_Banner();
                }
            }         
        }      
    }
    /// <summary>
    /// Logs that no network banner was available. It then adds a StartApp bottom banner only if
    /// none exists, so repeated calls do not add a second one.
    /// </summary>
    void Load_Buitin_Banner()
    {
        if (Facebook.Unity.FB.IsInitialized)
        {
            Facebook.Unity.FB.LogAppEvent("NotATALL Banner", 1f, null);
        }
        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("NotATALL Banner");

        if (!StartApp.StartAppWrapper.checkIfBannerExists(StartApp.StartAppWrapper.BannerPosition.BOTTOM))
        {
            if (Facebook.Unity.FB.IsInitialized)
            {
                Facebook.Unity.FB.LogAppEvent("ADShow Banner Startapp", 1f, null);
            }
            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Banner Startapp");
            StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.STANDARD, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        }
    }
    /// <summary>
    /// Hides every banner source that may be up. The Facebook banner is destroyed and immediately
    /// reloaded, so a new one starts loading for the next Load_Banner_Ad.
    /// AdsManagerMainMenu.hidebanner is called last regardless of the flags.
    /// </summary>
    public void hide_Banner()
    {
        if (Elnovexlocal.Ads_purchase)
        {
            return;
        }
        if (is_admobbaner)
        {
            AdsManagerMainMenu.instance.hide_normal_banner();
        }
        if (is_facebookbaner && AdsFB_BannerController.instance.is_fb_bannershow)
        {
            AdsFB_BannerController.instance.DestroyBanner();
            AdsFB_BannerController.instance.loadbanner();
        }
        if (is_mpbaner)
        {
            MoPubAds.hideBanner(MoPubAds._bannerAdUnitId);
        }
        if (StartApp.StartAppWrapper.checkIfBannerExists(StartApp.StartAppWrapper.BannerPosition.BOTTOM))
        {
            StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        }
        AdsManagerMainMenu.instance.hidebanner();
    }
    /// <summary>
    /// Interstitial for placement 0; adUnit is only passed through to the fallback chain. Ordered
    /// mode walks the configured list up to three times, and round-robin mode uses the shared slot
    /// counter.
    /// </summary>
    public void Load_Instertitial_Selection_Ad(string adUnit)
    {
        if (!SelteMex.MelrovikAds.Ad_RoundRobin)
        {
            int rem_attempt = 0;
            // After reaching the end of the list, the walk restarts from order 0, for up to three
            // passes. With two entries that both fail, the lookups run 0, 1, end, 0, 1, end, 0, 1,
            // end; the third end leaves the sentinel in place, so the loop exits to the fallback.
            // An empty list skips the loop entirely.
            int list_end_tries = 0;
            string adnetwork_name = get_adnetworkname(0, rem_attempt);
            while (adnetwork_name != "no_namefound")
            {
                if (show_ADnetworks(adnetwork_name))
                {
                    return;
                }
                rem_attempt++;
                adnetwork_name = get_adnetworkname(0, rem_attempt);
                if (adnetwork_name == "no_namefound")
                {
                    list_end_tries++;
                    if (list_end_tries != 3)
                    {
                        rem_attempt = 0;
                        adnetwork_name = get_adnetworkname(0, rem_attempt);
                    }
                }
            }
            Load_BuitinInstertitial_real(adUnit);
        }
        else
        {
            // Slots run in order within one call: a failed slot increments count_Network, which
            // makes the next if match. Slot 0 is Facebook, 1 Unity Ads, 2 AdMob, and 3 tries no
            // network and only counts a failure.
            if (count_Network % total_AdNetwork == 0)
            {
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Facebook", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    // A Facebook or AdMob show resets the failure count. A Unity Ads show leaves
                    // it unchanged.
                    max_attempt = 0;
                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow UnityAD", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    return;
                }
                else
                {
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                if (AdsManagerMainMenu.instance.check_interestitialAdmob)
                {
                    max_attempt = 0;
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Admob", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Admob");
                    AdsManagerMainMenu.instance.show_interestitial();
                    return;
                }
                else
                {
                    AdsManagerMainMenu.instance.request_interestitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            // A slot with no network; it only counts toward total_attempt.
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                max_attempt++;
                if (max_attempt >= total_attempt)
                {
                    max_attempt = 0;
                    Load_BuitinInstertitial_real(adUnit);
                    return;
                }
            }
            // All four slots failed without reaching the limit, so the method calls itself to
            // start a new round. Trace from max_attempt 0 with nothing ready: each call adds 4, so
            // the third call reaches 12 at slot 3 and hands off to Load_BuitinInstertitial_real
            // instead of recursing again.
            Load_Instertitial_Selection_Ad(adUnit);
        }
    }
	/// <summary>
	/// Same selection as Load_Instertitial_Selection_Ad, but it reads placement 1 in ordered mode
	/// and recurses into itself. It shares count_Network and max_attempt with the other placements,
	/// so its first slot depends on their earlier calls.
	/// </summary>
	public void Load_Instertitial_GP_Ad(string adUnit)
	{
        if (!SelteMex.MelrovikAds.Ad_RoundRobin)
        {
            int rem_attempt = 0;
            int list_end_tries = 0;
            string adnetwork_name = get_adnetworkname(1, rem_attempt);
            while (adnetwork_name != "no_namefound")
            {
                if (show_ADnetworks(adnetwork_name))
                {
                    return;
                }
                rem_attempt++;
                adnetwork_name = get_adnetworkname(1, rem_attempt);
                if (adnetwork_name == "no_namefound")
                {
                    list_end_tries++;
                    if (list_end_tries != 3)
                    {
                        rem_attempt = 0;
                        adnetwork_name = get_adnetworkname(1, rem_attempt);
                    }
                }
            }
            Load_BuitinInstertitial_real(adUnit);
        }
        else
        {
            if (count_Network % total_AdNetwork == 0)
            {
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Facebook", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow UnityAD", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    return;
                }
                else
                {
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                if (AdsManagerMainMenu.instance.check_interestitialAdmob)
                {
                    max_attempt = 0;
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Admob", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Admob");
                    AdsManagerMainMenu.instance.show_interestitial();
                    return;
                }
                else
                {
                    AdsManagerMainMenu.instance.request_interestitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                max_attempt++;
                if (max_attempt >= total_attempt)
                {
                    max_attempt = 0;
                    Load_BuitinInstertitial_real(adUnit);
                    return;
                }
            }
            // Starts the next round; the same three-call trace to the fallback applies.
            Load_Instertitial_GP_Ad(adUnit);
        }
    }
    /// <summary>
    /// Placement 2. Its round-robin order differs: slot 0 is Facebook, slot 2 is Unity Ads, and
    /// slots 1 and 3 try nothing and only count a failure. So AdMob is never tried here in
    /// round-robin mode.
    /// </summary>
    public void Load_Instertitial_Exit_Ad(string adUnit)
    {
        if (!SelteMex.MelrovikAds.Ad_RoundRobin)
        {
            int rem_attempt = 0;
            int list_end_tries = 0;
            string adnetwork_name = get_adnetworkname(2, rem_attempt);
            while (adnetwork_name != "no_namefound")
            {
                if (show_ADnetworks(adnetwork_name))
                {
                    return;
                }
                rem_attempt++;
                adnetwork_name = get_adnetworkname(2, rem_attempt);
                if (adnetwork_name == "no_namefound")
                {
                    list_end_tries++;
                    if (list_end_tries != 3)
                    {
                        rem_attempt = 0;
                        adnetwork_name = get_adnetworkname(2, rem_attempt);
                    }
                }
            }
            Load_BuitinInstertitial_real(adUnit);
        }
        else
        {
            if (count_Network % total_AdNetwork == 0)
            {
                count_Network++;
                if (AdsFBInterstitialController.instance.isLoaded)
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow Facebook", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Facebook");
                    AdsFBInterstitialController.instance.ShowInterstitial();
                    max_attempt = 0;
                    return;
                }
                else
                {
                    AdsFBInterstitialController.instance.LoadInterstitial();
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            // A slot with no network; it only counts toward total_attempt.
            if (count_Network % total_AdNetwork == 1)
            {
                count_Network++;
                max_attempt++;
                if (max_attempt >= total_attempt)
                {
                    max_attempt = 0;
                    Load_BuitinInstertitial_real(adUnit);
                    return;
                }
            }
            if (count_Network % total_AdNetwork == 2)
            {
                count_Network++;
                if (AdsUnityAdsController.instance.is_unityadready())
                {
                    if (Facebook.Unity.FB.IsInitialized)
                    {
                        Facebook.Unity.FB.LogAppEvent("ADShow UnityAD", 1f, null);
                    }
                    Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow UnityAD");
                    AdsUnityAdsController.instance.show_interestAd();
                    return;
                }
                else
                {                 
                    max_attempt++;
                    if (max_attempt >= total_attempt)
                    {
                        max_attempt = 0;
                        Load_BuitinInstertitial_real(adUnit);
                        return;
                    }
                }
            }
            if (count_Network % total_AdNetwork == 3)
            {
                count_Network++;
                max_attempt++;
                if (max_attempt >= total_attempt)
                {
                    max_attempt = 0;
                    Load_BuitinInstertitial_real(adUnit);
                    return;
                }
            }
            // With two empty slots, a start from max_attempt 0 with nothing ready still adds 4 per
            // call and falls back on the third call.
            Load_Instertitial_Exit_Ad(adUnit);
        }
    }
    /// <summary>
    /// Returns whatever MoPubAds.show_RealMopubAd reports. The fallback chain treats true as shown.
    /// </summary>
    public bool Load_BuitinInstertitial(string adUnitId)
    {
       return MoPubAds.show_RealMopubAd(adUnitId);     
    }
    /// <summary>
    /// Fallback chain for when no network interstitial was shown. Sources rotate StartApp
    /// interstitial, GIF scene, full-screen image scene, then MoPub, and lastattempt remembers
    /// where to resume, so each call starts at the source after the last one tried. One call stops
    /// after a show or after lasttotalattempt (4) failed tries.
    /// </summary>
    public void Load_BuitinInstertitial_real(string adUnit)
    {       
        Debug.Log("static fullscreen AD");
        if (Facebook.Unity.FB.IsInitialized)
        {
            Facebook.Unity.FB.LogAppEvent("ADShow Not AT ALL", 1f, null);
        }
        Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Not AT ALL");
        if (lastattempt == 0)
        {
            lastattempt++;
            countlastattempt++;
            if (AdsStartappAdController.instance.is_interstAvailable)
            {
                if (Facebook.Unity.FB.IsInitialized)
                {
                    Facebook.Unity.FB.LogAppEvent("ADShow StartApp", 1f, null);
                }
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow StartApp");
                AdsStartappAdController.instance.show_interestitialad();
                countlastattempt = 0;
                return;
            }
            else
            {
                // Starts a StartApp load so a later pass may find one available.
                AdsStartappAdController.instance.request_interstad();
                // Four sources tried without a show ends this call. lastattempt keeps its advanced
                // value for the next call.
                if (countlastattempt == lasttotalattempt)
                {
                    countlastattempt = 0;
                    return;
                }
            }
        }
        if (lastattempt == 1)
        {
            lastattempt++;
            countlastattempt++;
            // Needs both a non-empty configured GIF list and loaded GIFs. The ad is a scene loaded
            // additively on top of the current one, so the current scene stays.
            if (SelteMex.MelrovikAds.arlistgif.Count > 0 && MyGifHandler.instance.Gifs.allGifs.Count > 0)
            {
                if (Facebook.Unity.FB.IsInitialized)
                {
                    Facebook.Unity.FB.LogAppEvent("ADShow Gif", 1f, null);
                }
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Gif");
                UnityEngine.SceneManagement.SceneManager.LoadScene("AdiconFullGif", UnityEngine.SceneManagement.LoadSceneMode.Additive);
                countlastattempt = 0;
                return;
            }
            else
            {
                if (countlastattempt == lasttotalattempt)
                {
                    countlastattempt = 0;
                    return;
                }
            }
        }
        if (lastattempt == 2)
        {
            lastattempt++;
            countlastattempt++;
            // Needs a configured full-screen entry and the first image ready, and is shown as an
            // additive scene.
            if (SelteMex.MelrovikAds.arlistfullinster.Count>0 && FuLLInster_ImageSaver.instance.is_firstAvailable)
            {
                if (Facebook.Unity.FB.IsInitialized)
                {
                    Facebook.Unity.FB.LogAppEvent("ADShow fullscreen", 1f, null);
                }
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow fullscreen");
                UnityEngine.SceneManagement.SceneManager.LoadScene("AdiconFullScene", UnityEngine.SceneManagement.LoadSceneMode.Additive);
                countlastattempt = 0;
                return;
            }
            else
            {
                if (countlastattempt == lasttotalattempt)
                {
                    countlastattempt = 0;
                    return;
                }
            }
        }
        if (lastattempt == 3)
        {
            lastattempt++;
            countlastattempt++;
            // The MoPub show result alone decides success. The request uses the ad unit passed in
            // by the placement.
            if (Load_BuitinInstertitial(adUnit))
            {
                if (Facebook.Unity.FB.IsInitialized)
                {
                    Facebook.Unity.FB.LogAppEvent("ADShow Mopub request", 1f, null);
                }
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("ADShow Mopub request");
                countlastattempt = 0;
                return;
            }
            else
            {
                if (countlastattempt == lasttotalattempt)
                {
                    countlastattempt = 0;
                    return;
                }
            }
        }

        // Wraps to source 0. Trace from lastattempt 2 with nothing available: sources 2 and 3
        // bring countlastattempt to 2, then it wraps, and the recursive call tries sources 0 and
        // 1. That reaches 4 and returns with lastattempt 2, so the next call resumes at source 2.
        if (lastattempt >= 4)
        {
            lastattempt = 0;
            if (countlastattempt == lasttotalattempt)
            {
                countlastattempt = 0;
            }
            else
            {
                Load_BuitinInstertitial_real(adUnit);
            }
        }          
    }
	
	
}
