// Stand-ins for the ad services (AdMob, Facebook Audience Network, Unity Ads, StartApp, MoPub), the
// ad plug-in's GIF and full-screen image loaders and its purchase record; none of them is on these
// machines. No ad is loaded or shown: readiness flags start false and only a caller sets them, and
// each show, hide or request prints what it would do.
using System.Collections.Generic;
using Analytics;
using UnityEngine;

public class AdsManagerMainMenu : MonoSingleton<AdsManagerMainMenu>
{
	public static AdsManagerMainMenu instance { get { return Instance; } }
	public bool check_interestitialAdmob, is_admobban_show;

	public void show_interestitial() { Debug.Log("AdMob: show interstitial"); }
	public void request_interestitial() { Debug.Log("AdMob: request interstitial"); }
	public void request_normal_banner() { Debug.Log("AdMob: request banner"); }
	public void request_smart_banner() { Debug.Log("AdMob: request smart banner"); }
	public void hide_normal_banner() { Debug.Log("AdMob: hide banner"); }
	public void hidebanner() { Debug.Log("AdMob: hide all banners"); }
}

public class AdsFBInterstitialController : MonoSingleton<AdsFBInterstitialController>
{
	public static AdsFBInterstitialController instance { get { return Instance; } }
	public bool isLoaded;

	public void ShowInterstitial() { Debug.Log("Facebook: show interstitial"); }
	public void LoadInterstitial() { Debug.Log("Facebook: load interstitial"); }
}

public class AdsFB_BannerController : MonoSingleton<AdsFB_BannerController>
{
	public static AdsFB_BannerController instance { get { return Instance; } }
	public bool is_fb_bannershow;

	public void showBanner() { is_fb_bannershow = true; Debug.Log("Facebook: show banner"); }
	public void loadbanner() { Debug.Log("Facebook: load banner"); }
	public void DestroyBanner() { is_fb_bannershow = false; Debug.Log("Facebook: destroy banner"); }
}

public class AdsUnityAdsController : MonoSingleton<AdsUnityAdsController>
{
	public static AdsUnityAdsController instance { get { return Instance; } }
	public bool ready;

	public bool is_unityadready() { return ready; }
	public void show_interestAd() { Debug.Log("Unity Ads: show interstitial"); }
}

public class AdsStartappAdController : MonoSingleton<AdsStartappAdController>
{
	public static AdsStartappAdController instance { get { return Instance; } }
	public bool is_interstAvailable;

	public void show_interestitialad() { Debug.Log("StartApp: show interstitial"); }
	public void request_interstad() { Debug.Log("StartApp: request interstitial"); }
}

public class MyGifHandler : MonoSingleton<MyGifHandler>
{
	public static MyGifHandler instance { get { return Instance; } }
	public GifList Gifs = new GifList();
}

public class GifList
{
	public List<string> allGifs = new List<string>();
}

public class FuLLInster_ImageSaver : MonoSingleton<FuLLInster_ImageSaver>
{
	public static FuLLInster_ImageSaver instance { get { return Instance; } }
	public bool is_firstAvailable;
}

public static class MoPubAds
{
	public static string _interstitialOnSelectionId = "selection-interstitial-unit", _bannerAdUnitId = "banner-unit";
	public static bool is_mpban_show, interstitial_ready;

	public static void showAd(string adUnitId)
	{
		is_mpban_show |= adUnitId == _bannerAdUnitId;
		Debug.Log("MoPub: show " + adUnitId);
	}

	public static void hideBanner(string adUnitId)
	{
		is_mpban_show = false;
		Debug.Log("MoPub: hide " + adUnitId);
	}

	public static bool show_RealMopubAd(string adUnitId)
	{
		Debug.Log("MoPub: " + (interstitial_ready ? "show " : "nothing ready for ") + adUnitId);
		return interstitial_ready;
	}
}

namespace StartApp
{
	/// <summary>
	/// Keeps which banner positions are up.
	/// </summary>
	public static class StartAppWrapper
	{
		public enum BannerType { STANDARD }
		public enum BannerPosition { BOTTOM }

		static readonly HashSet<BannerPosition> banners = new HashSet<BannerPosition>();

		public static void addBanner(BannerType type, BannerPosition position)
		{
			banners.Add(position);
			Debug.Log("StartApp: add " + type + " banner at " + position);
		}

		public static void removeBanner(BannerPosition position)
		{
			banners.Remove(position);
			Debug.Log("StartApp: remove banner at " + position);
		}

		public static bool checkIfBannerExists(BannerPosition position)
		{
			return banners.Contains(position);
		}
	}
}

/// <summary>
/// The purchase record, standing in for billing: unpaid, and only a test's own call sets it.
/// </summary>
public static class Elnovexlocal
{
	public static bool Ads_purchase { get; internal set; }
}
