using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from nothing, with the example's scenes, and keeps what the game printed.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		System.Console.SetOut(printed);
		SceneManager.sceneLoaded += Scenes.Build;
		StaticVariables.MaxLevels = 0;
		StaticVariables.soundsEnabled = true;
		Singleton_Cls.instance = null;
		Facebook.Unity.FB.IsInitialized = false;
		Facebook.Unity.FB.LoggedEvents.Clear();
		Facebook.Unity.FB.Canvas.PayRequests.Clear();
		Elnovexlocal.Ads_purchase = false;
		MoPubAds.is_mpban_show = MoPubAds.interstitial_ready = false;
		StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);
		SelteMex.MelrovikAds.Ad_RoundRobin = SelteMex.MelrovikAds.BannerAd_RoundRobin = false;
		SelteMex.MelrovikAds.ni = new SelteMex.NativeInsterAdOrder();
		SelteMex.MelrovikAds.arlistgif.Clear();
		SelteMex.MelrovikAds.arlistfullinster.Clear();
	}

	/// <summary>
	/// Loads a scene and runs its first frame.
	/// </summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	protected static string Active
	{
		get { return SceneManager.GetActiveScene().name; }
	}
}
