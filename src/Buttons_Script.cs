/*
 * Handles the in-game menu buttons for pause, resume, restart, home, next level, quit, more games
 * and OK. Almost every handler plays a click and starts Wait_For_Sound, which writes the quality
 * and sound settings from Singleton_Cls to PlayerPrefs. The handler carries on at once, so any
 * scene load in it is not delayed by the coroutine. Pausing sets the time scale and volume to 0
 * and resuming sets both back to 1, while RCC_Is_Avalaible records whether the pause hid
 * RCC_Cenvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using Facebook.Unity;


#pragma warning disable 618, 168

public class Buttons_Script : MonoBehaviour {


	public GameObject Pause_Panel;
	public GameObject SmallCanvas;
	public AudioScript Audio_Object;
	public GameObject RCC_Cenvas;
	public GameObject Resume;
    /// <summary>
    /// True only between a pause that hid RCC_Cenvas and the resume that shows it again.
    /// </summary>
    public bool RCC_Is_Avalaible;
	// Use this for initialization
	void Start () {
        AudioListener.volume = 1;
		// Replaces whatever was assigned in the Inspector, so the scene needs an object named
		// Script_Holder that carries an AudioScript.
		Audio_Object = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
        Audio_Object.playLoadingSound();
		Pause_Panel.SetActive (false);
	}

	public void Reload_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		Pause_Panel.SetActive (false);
		Application.LoadLevel(Application.loadedLevel);

		//Facebook Analytics
		FB.LogAppEvent("Level Restart = "+StaticVariables.MaxLevels.ToString(), 1, null);
		
		//Flurry Analytics
		Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Level Restart = "+StaticVariables.MaxLevels.ToString());

		// Restores normal speed and sound, since a restart from the pause menu would otherwise
		// keep both at 0.
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	public void Home_Pressed()
	{


		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		SceneManager.LoadScene ("Main_Menu_Scene");
	}

	public void Quit_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		Application.Quit ();
	}


	public void Paused_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		// The PlayerPrefs writes in Wait_For_Sound run inside this call, before its first yield.
		// Its wait counts scaled time, so it stays suspended once the time scale is set to 0
		// below.
		StartCoroutine (Wait_For_Sound ());
		Pause_Panel.SetActive (true);

		SmallCanvas.SetActive (false);



        if (RCC_Cenvas.activeInHierarchy)
        {
            RCC_Cenvas.SetActive(false);
            RCC_Is_Avalaible = true;
        }

        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);


        Time.timeScale = 0;
		AudioListener.volume = 0f;
	}

	public void Resume_Pressed()
	{

		AdsManagerMainMenu.instance.request_smart_banner ();
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");

		AudioListener.volume = 1;

        // Shows the canvas again only if the pause hid it.
        if (RCC_Is_Avalaible)
        {
            RCC_Cenvas.SetActive(true);
            RCC_Is_Avalaible = false;
        }
		AudioListener.volume = 1;
		
		Pause_Panel.SetActive (false);
		SmallCanvas.SetActive (true);

        Time.timeScale = 1;
    }

	public void OK_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		Time.timeScale = 1;
	}

	public void Nex_Level_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		Application.LoadLevel ("Player_Selection_Scene");
	}

	public void More_Games_Pressed()
	{
		Audio_Object.playButtonClickSound ();
		StartCoroutine ("Wait_For_Sound");
		AGameUtils.rateUsLink ();
	}


	/// <summary>
	/// Plays one more click, saves the two settings, then waits half a second of scaled time.
	/// </summary>
	IEnumerator Wait_For_Sound()
	{

		Audio_Object.playButtonClickSound ();
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		yield return new WaitForSeconds (0.5f);
	}
}
