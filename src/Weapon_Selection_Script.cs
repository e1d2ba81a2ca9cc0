/*
 * Runs a selection screen that shows one entry of Vehicles at a time and cycles forwards or
 * backwards with the arrow buttons. It saves the chosen entry as Selected_Gun and then loads the
 * tube selection scene. Checker is the running position, and each handler takes Checker modulo
 * Vehicles.Length to pick the active entry. The branches index entries 0 to 3, so they assume four
 * entries. Start pulses both arrows, enables the first entry and starts music through the
 * AudioScript on Script_Holder, which every button handler calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;//use for version C#

public class Weapon_Selection_Script : MonoBehaviour 
{
	public GameObject[] Vehicles;
	public GameObject Right_Button;
	public GameObject Left_Button;
	public GameObject Select_Button;
	public AudioScript audio_Obj;
	public bool case0;
	/// <summary>
	/// Counts net presses of the right and left buttons. Only its remainder modulo Vehicles.Length
	/// matters, and it starts at 0 for the first entry.
	/// </summary>
	int Checker;
	public bool[] Yes_Bool;
	public GameObject RIght_Arrow;
	public GameObject Left_Arrow;
	bool yes_Load_Level;

	void Start () 
	{
		// Restores normal time scale, so the arrow tweens and the scaled 0.1 second delay before
		// loading actually progress.
		Time.timeScale = 1;
		// Scales the arrow to 0.8 over half a second and back again, repeating in a ping-pong
		// loop.
		LeanTween.scale(RIght_Arrow,new Vector3(.8f,.8f,.8f),.5f).setLoopPingPong();
		LeanTween.scale(Left_Arrow,new Vector3(.8f,.8f,.8f),.5f).setLoopPingPong();
		Vehicles [0].SetActive (true);
		int Weapon = PlayerPrefs.GetInt ("Selected_Gun");													//use to get saved PlayerPref Value
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();							//use to play Audio
		audio_Obj.playMusic (-1);
		AudioListener.volume = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void Right_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();
		// Example with four entries: Checker 3 becomes 4, and 4 % 4 = 0 wraps back to the first
		// entry. Checker only grows here, so the remainder is never negative.
		Checker += 1;
		if (Checker % Vehicles.Length == 0)
		{
			case0 = true;
			Vehicles [0].gameObject.SetActive (true);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (false);

		}
		if (Checker % Vehicles.Length == 1)
		{
			case0 = true;
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (true);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (false);
		
		}
		if (Checker % Vehicles.Length == 2)
		{
			case0 = true;
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (true);
			Vehicles [3].gameObject.SetActive (false);

		}
		if (Checker % Vehicles.Length == 3)
		{
			case0 = true;
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (true);

		}
		
	}
	public void Left_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();
		Checker -= 1;


		// Keeps Checker from going negative, since a negative % would match no branch. Example
		// with four entries: Checker 0 becomes 4 + 0 = 4, showing index 0, and Checker -1 becomes
		// 4 - 1 = 3, wrapping to the last one.
		if ( Checker <= 0 )
		{
			Checker = Vehicles.Length + Checker ;
		}
		
		if (Checker % Vehicles.Length == 0)
		{
			print (" left click 0");
			case0 = true;
			Vehicles [0].gameObject.SetActive (true);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (false);


		}
		if (Checker % Vehicles.Length == 1)
		{
			case0 = true;
			print (" left click 1");
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (true);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (false);



		}
		if (Checker % Vehicles.Length == 2)
		{
			case0 = true;
			print (" left click 2");
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (true);
			Vehicles [3].gameObject.SetActive (false);
			


		}
		if (Checker % Vehicles.Length == 3)
		{
			case0 = true;
			print (" left click 3");
			Vehicles [0].gameObject.SetActive (false);
			Vehicles [1].gameObject.SetActive (false);
			Vehicles [2].gameObject.SetActive (false);
			Vehicles [3].gameObject.SetActive (true);
		}

	}
	public void Back_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();
		SceneManager.LoadScene ("Main_Menu_Scene");												//use whatever version we want to use for LoadScene
	}
	public void Select_Button_Pressed()
	{
		audio_Obj.playButtonClickSound ();									//use for playing Audio
		yes_Load_Level =true;
		// Maps remainders 0 to 3 onto saved values 1 to 4, so the stored value is one more than
		// the shown index. Only one branch matches because Checker stays non-negative.
		if (Checker % Vehicles.Length == 0)
		{
			yes_Load_Level =true;
			PlayerPrefs.SetInt ("Selected_Gun", 1);							//use for setting value for PlayeerPrefs
			StartCoroutine ("Move_To_Game_Play");
		}
		if (Checker % Vehicles.Length == 1)
		{
			yes_Load_Level =true;
			PlayerPrefs.SetInt ("Selected_Gun", 2);
			StartCoroutine ("Move_To_Game_Play");
		}
		if (Checker % Vehicles.Length == 2)
		{
			
			yes_Load_Level =true;
			PlayerPrefs.SetInt ("Selected_Gun", 3);
			StartCoroutine ("Move_To_Game_Play");
		}
		if (Checker % Vehicles.Length == 3)
		{
			
			yes_Load_Level =true;
			PlayerPrefs.SetInt ("Selected_Gun", 4);
			StartCoroutine ("Move_To_Game_Play");
		}

	}

	IEnumerator Move_To_Game_Play()
	{
		// WaitForSeconds uses scaled time, so this delay relies on the time scale being non-zero,
		// which Start sets to 1.
		yield return new WaitForSeconds (0.1f);
		SceneManager.LoadScene ("Ragdoll_Tube_Selection_Scene");
	}

}
