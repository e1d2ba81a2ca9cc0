using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

	/// <summary>
	/// Opens the gameplay scene with the choices the menus save.
	/// </summary>
	protected static Game_Play_Script StartLevel(int gun, int mode, int pose, int level = 1)
	{
		PlayerPrefs.SetInt("Selected_Gun", gun);
		PlayerPrefs.SetInt("Rag_Doll_Mode", mode);
		PlayerPrefs.SetInt("Back_Pose", pose);
		PlayerPrefs.SetInt("Level_To_Load", level);
		Load(Scenes.GamePlay);
		return Scenes.Find<Game_Play_Script>("Game_Play");
	}

	/// <summary>
	/// The chosen player enters the slide; returns the figure that replaced it.
	/// </summary>
	protected static GameObject EnterSlide()
	{
		GameObject.Find("Blue_Slide").SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
		Engine.Frame();
		return GameObject.FindGameObjectWithTag("Following_Camera");
	}

	/// <summary>
	/// The names of the sound hub's sources that are playing.
	/// </summary>
	protected static List<string> Playing(AudioScript audio)
	{
		List<string> playing = new List<string>();
		foreach (FieldInfo field in typeof(AudioScript).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
		{
			if (field.FieldType == typeof(AudioSource) && ((AudioSource)field.GetValue(audio)).isPlaying)
			{
				playing.Add(field.Name);
			}
		}
		return playing;
	}

	protected static string Shown(GameObject[] objects)
	{
		return string.Join(",", Array.FindAll(objects, o => o.activeSelf).Select(o => o.name));
	}

	protected int Printed(string text)
	{
		return printed.ToString().Split(text).Length - 1;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Vector3 d = expected - actual;
		Xunit.Assert.True(d.x * d.x + d.y * d.y + d.z * d.z < 1e-4f, expected + " != " + actual);
	}
}
