/*
 * Each test starts from the splash scene and drives the shared AdsMainManagerController through
 * its interstitial and banner calls. Before the call, a test either registers an order of network
 * names for a placement with SelteMex.MelrovikAds.ni.addata or turns on round robin, and marks
 * chosen network controllers ready. It then reads the outcome from the "ADShow …" events logged to
 * Flurry, from the count Printed gives for a network's log line, and from the StartApp banner
 * state. Placement numbers follow the calls: 0 selection, 1 gameplay, 2 exit, 3 banner.
 */
using Analytics;
using StartApp;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules AdsMainManagerController picks networks by.
/// </summary>
public class AdsRuleTests : GameTest
{
	readonly AdsMainManagerController ads;

	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own splash load before the
	/// controller's static instance is read.
	/// </summary>
	public AdsRuleTests()
	{
		Load(Scenes.Splash);
		ads = AdsMainManagerController.instance;
	}

	/// <summary>
	/// The order number is the name's position, so Order(0, "fb", "unityad") registers fb as 0 and
	/// unityad as 1 for placement 0; the gap test below shows why the numbers must run without
	/// holes.
	/// </summary>
	static void Order(int placement, params string[] networks)
	{
		for (int i = 0; i < networks.Length; i++)
		{
			SelteMex.MelrovikAds.ni.addata(placement, networks[i], i);
		}
	}

	static bool BannerUp
	{
		get { return StartAppWrapper.checkIfBannerExists(StartAppWrapper.BannerPosition.BOTTOM); }
	}

	[Fact]
	public void An_ordered_interstitial_restarts_the_list_until_it_ran_out_three_times_then_falls_back()
	{
		Order(0, "fb", "unityad");
		ads.Load_Instertitial_Selection_Ad("unit");
		// No network is ready, so the two-name list is walked three times (three Facebook load
		// attempts) before the miss is logged instead of a show.
		Assert.Equal(3, Printed("Facebook: load interstitial"));
		Assert.Equal(new[] { "ADShow Not AT ALL" }, Flurry.Instance.events);
	}

	[Fact]
	public void An_unknown_network_name_counts_as_a_miss()
	{
		Order(1, "startapp", "admob");
		AdsManagerMainMenu.instance.check_interestitialAdmob = true;
		ads.Load_Instertitial_GP_Ad("unit");
		// AdMob is the only ready network, and the name ahead of it gives no show, so AdMob's show
		// is the only event.
		Assert.Equal(new[] { "ADShow Admob" }, Flurry.Instance.events);
	}

	[Fact]
	public void A_gap_in_the_order_numbers_hides_the_entries_after_it()
	{
		SelteMex.MelrovikAds.ni.addata(2, "admob", 0);
		SelteMex.MelrovikAds.ni.addata(2, "fb", 2);
		// Facebook is ready, yet the exit call reports no show, because order 2 is never reached
		// after order 0.
		AdsFBInterstitialController.instance.isLoaded = true;
		ads.Load_Instertitial_Exit_Ad("unit");
		Assert.Equal(new[] { "ADShow Not AT ALL" }, Flurry.Instance.events);
	}

	[Fact]
	public void Round_robin_carries_its_slot_from_one_call_to_the_next()
	{
		SelteMex.MelrovikAds.Ad_RoundRobin = true;
		AdsFBInterstitialController.instance.isLoaded = true;
		AdsUnityAdsController.instance.ready = true;
		// Both networks stay marked ready, so the second call showing Unity Ads rather than
		// Facebook again comes from the slot having moved on.
		ads.Load_Instertitial_Selection_Ad("unit");
		ads.Load_Instertitial_Selection_Ad("unit");
		Assert.Equal(new[] { "ADShow Facebook", "ADShow UnityAD" }, Flurry.Instance.events);
	}

	[Fact]
	public void Round_robin_falls_back_after_twelve_misses()
	{
		SelteMex.MelrovikAds.Ad_RoundRobin = true;
		ads.Load_Instertitial_GP_Ad("unit");
		// With nothing ready the rotation runs out, and Facebook and AdMob are each tried three
		// times before the fallback is logged.
		Assert.Equal(3, Printed("Facebook: load interstitial"));
		Assert.Equal(3, Printed("AdMob: request interstitial"));
		Assert.Equal(new[] { "ADShow Not AT ALL" }, Flurry.Instance.events);
	}

	[Fact]
	public void The_exit_placement_skips_slot_1()
	{
		// Only Unity Ads is ready, so the exit call passes over the other slots until it reaches
		// Unity Ads.
		SelteMex.MelrovikAds.Ad_RoundRobin = true;
		AdsUnityAdsController.instance.ready = true;
		ads.Load_Instertitial_Exit_Ad("unit");
		// Unity Ads showed at slot 2, so the next call starts at slot 3 and comes round to Unity Ads
		// at slot 1 again rather than to AdMob at slot 2.
		AdsManagerMainMenu.instance.check_interestitialAdmob = true;
		ads.Load_Instertitial_Selection_Ad("unit");
		Assert.Equal(new[] { "ADShow UnityAD", "ADShow UnityAD" }, Flurry.Instance.events);
	}

	[Fact]
	public void The_fallback_rotates_startapp_gif_full_screen_and_mopub_resuming_after_the_last_slot()
	{
		AdsStartappAdController.instance.is_interstAvailable = true;
		SelteMex.MelrovikAds.arlistgif.Add("gif");
		MyGifHandler.instance.Gifs.allGifs.Add("gif");
		SelteMex.MelrovikAds.arlistfullinster.Add("image");
		FuLLInster_ImageSaver.instance.is_firstAvailable = true;
		MoPubAds.interstitial_ready = true;
		// Every built-in source is marked available, so five calls walk the whole rotation and the
		// fifth comes back to StartApp.
		for (int i = 0; i < 5; i++)
		{
			ads.Load_BuitinInstertitial_real("unit");
		}
		// The frame lets any scene load requested by the gif or full-screen shows take effect, so
		// their objects can be found while the splash scene stays active.
		Engine.Frame();
		// Misses may be logged between shows, so only the show events are compared.
		Assert.Equal(new[] { "ADShow StartApp", "ADShow Gif", "ADShow fullscreen", "ADShow Mopub request", "ADShow StartApp" },
			Flurry.Instance.events.FindAll(e => e != "ADShow Not AT ALL"));
		Assert.NotNull(GameObject.Find("AdiconFullGif"));
		Assert.NotNull(GameObject.Find("AdiconFullScene"));
		Assert.Equal(Scenes.Splash, Active);
	}

	[Fact]
	public void The_fallback_tries_at_most_four_slots_a_call()
	{
		AdsStartappAdController.instance.is_interstAvailable = true;
		ads.Load_BuitinInstertitial_real("unit");
		AdsStartappAdController.instance.is_interstAvailable = false;
		ads.Load_BuitinInstertitial_real("unit");
		// The first call used StartApp; a count of one for each line shows the second call stopped
		// after four slots rather than going round again.
		Assert.Equal(1, Printed("MoPub: nothing ready"));
		Assert.Equal(1, Printed("StartApp: request interstitial"));
	}

	[Fact]
	public void An_ordered_banner_stops_at_the_first_network_that_shows_and_falls_back_to_startapp()
	{
		Order(3, "admob", "mopub", "fb");
		ads.is_mpbaner = ads.is_facebookbaner = true;
		ads.Load_Banner_Ad();
		// AdMob is not ready, so the banner goes to MoPub, and Facebook, though ready, is never
		// reached.
		Assert.Contains("MoPub: show banner-unit", printed.ToString());
		Assert.DoesNotContain("ADShow Banner Facebook", Flurry.Instance.events);
		ads.hide_Banner();
		ads.is_mpbaner = ads.is_facebookbaner = false;
		// With nothing in the order ready, the StartApp bottom banner is shown.
		ads.Load_Banner_Ad();
		Assert.True(BannerUp);
	}

	[Fact]
	public void A_round_robin_banner_falls_through_mopub_and_admob_to_facebook()
	{
		SelteMex.MelrovikAds.BannerAd_RoundRobin = true;
		ads.is_facebookbaner = true;
		ads.Load_Banner_Ad();
		// AdMob is asked for a banner but gives none, so the call falls through to the ready
		// Facebook banner.
		Assert.Contains("AdMob: request banner", printed.ToString());
		Assert.Equal(new[] { "First Banner", "ADShow Banner Facebook" }, Flurry.Instance.events);
		Assert.True(AdsFB_BannerController.instance.is_fb_bannershow);
	}

	[Fact]
	public void A_banner_already_up_or_a_purchase_stops_the_banner_calls()
	{
		Elnovexlocal.Ads_purchase = true;
		ads.Load_Banner_Ad();
		Assert.False(BannerUp);
		Elnovexlocal.Ads_purchase = false;
		ads.Load_Banner_Ad();
		ads.Load_Banner_Ad();
		// The second call finds a banner already up, so "First Banner" is logged only once.
		Assert.Equal(1, Flurry.Instance.events.FindAll(e => e == "First Banner").Count);
		Elnovexlocal.Ads_purchase = true;
		// With a purchase set, hide_Banner does nothing too, and the earlier banner stays up.
		ads.hide_Banner();
		Assert.True(BannerUp);
	}
}
