/*
 * Runs the level selection screen. On start it saves and applies the quality and sound settings
 * held in Singleton_Cls, makes sure at least the first level is open and hides one lock per level
 * reached. LoadLevel records the chosen level in StaticVariables.MaxLevels, and the settings are
 * saved again on going back, on pause and on quit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_Selection_Script : MonoBehaviour 
{


	public GameObject[] Level_Buttons;
	public GameObject [] Locks;
	public int LoadLevel_PP_Value;



	public GameObject Loading_Image;
	public GameObject Loading_Background;

	bool yes_Load_Level;

	public GameObject Arrow;


	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;

		// Read before the clamp below, so on a fresh install this holds 0 while the saved value
		// becomes 1.
		LoadLevel_PP_Value = PlayerPrefs.GetInt("Level_To_Load");

		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		// Passing true applies the chosen level's expensive settings, such as anti-aliasing, right
		// away.
		QualitySettings.SetQualityLevel (Singleton_Cls.Instance.quality_Integer, true);
		print ("Level Slection Quality Vlaue" + Singleton_Cls.Instance.quality_Integer);


		// Saves 1 in place of any value below 1, so the first level is open on a fresh install.
		if (PlayerPrefs.GetInt ("Level_To_Load") < 1) {
			PlayerPrefs.SetInt ("Level_To_Load", 1);
		}

		if (PlayerPrefs.GetInt ("Level_To_Load") == 32) {
			PlayerPrefs.SetInt ("Level_To_Load", 32);

		}

		// Hides the first Level_To_Load locks, so Locks needs at least that many entries. For a
		// saved 3, Locks[0], [1] and [2] are hidden.
		for (int i = 0; i < PlayerPrefs.GetInt ("Level_To_Load"); i++) {
			if (i < PlayerPrefs.GetInt ("Level_To_Load")) {
				Locks [i].SetActive (false);
			}
		}


		for (int i = 0; i < Level_Buttons.Length; i++) {
			if (i < PlayerPrefs.GetInt ("Level_To_Load")) {
				
			} 
		}
    }


	/// <summary>
	/// Game_Play_Script calls this from its Start to set StaticVariables.MaxLevels, and no scene is
	/// loaded here.
	/// </summary>
	public void LoadLevel(int x)
	{
		StaticVariables.MaxLevels = x;
		yes_Load_Level = true;
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
	}

	public void Back_Button_Pressed()
	{
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		SceneManager.LoadScene ("Main_Menu_Scene");
        
	}

	IEnumerator Move_To_Game_Play()
	{
		yield return new WaitForSeconds (0.1f);

        SceneManager.LoadScene ("Player_Selection_Scene");
	}



	/// <summary>
	/// Saves the two settings to PlayerPrefs when the app is paused, as OnApplicationQuit does on
	/// exit.
	/// </summary>
	public void OnApplicationPause()
	{
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		print ("Level Selection Quiting Game");
		Debug.Log ("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
		Debug.Log ("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
	}
	
	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
		print ("Level Selection Quiting Game");
		Debug.Log ("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
		Debug.Log ("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
	}

}
