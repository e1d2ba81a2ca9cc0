/*
 * Copies the saved quality and sound settings from PlayerPrefs into the shared Singleton_Cls
 * instance and logs them. Three seconds later it switches to the main menu.
 */
using UnityEngine;
using System.Collections;

public class Splash_To_Main_Script : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		Debug.Log (PlayerPrefs.GetInt ("Quality_Integer"));
		Singleton_Cls.Instance.quality_Integer = PlayerPrefs.GetInt ("Quality_Integer");
		Singleton_Cls.Instance.Sound_Mode = PlayerPrefs.GetInt ("Sound_Value");
		
		print ("Quality Integer = " + PlayerPrefs.GetInt ("Quality_Integer"));
		print ("Sound Value = " + PlayerPrefs.GetInt ("Sound_Value"));
		
		StartCoroutine ("Move_To_Main_Menu");
				
	}

	IEnumerator Move_To_Main_Menu()
	{
		yield return new WaitForSeconds (3f);
		// Loads by scene name, so Main_Menu_Scene must be listed in the build settings.
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Main_Menu_Scene");
	}

		
}
