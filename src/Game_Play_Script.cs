/*
 * Sets up a gameplay level by turning on the character and camera chosen by the saved
 * "Selected_Gun" value, showing the mission of the saved level and offering a slow-motion toggle.
 * Start calls Active_Player_Check first and then L_S_Obj.LoadLevel, which writes
 * StaticVariables.MaxLevels. That value minus one picks the mission child to activate, so
 * LoadLevel has to run before the missions are indexed. The other public methods switch the same
 * four characters and cameras off or back on, and the Time_Fast methods step Time.timeScale
 * through 1, 0.7, 0.5 and 0.25.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class Game_Play_Script : MonoBehaviour 
{


	public GameObject Mission_Stament;
	public GameObject Joystick_Controls;
	public Level_Selection_Script L_S_Obj;
	public AudioScript audio_Obj;
	public GameObject Missions;
	/// <summary>
	/// Filled in Start with the children of the object tagged Missions_Holder, in hierarchy order,
	/// so index i is the mission of level i+1.
	/// </summary>
	public List<GameObject> Missions_Holder = new List<GameObject>();

	public int loaded_Level;
	public GameObject Rain;
	public GameObject Rain_Bottom;

	public int total_Lap; 
	/// <summary>
	/// Zero-based mission index, derived in Start as StaticVariables.MaxLevels minus one.
	/// </summary>
	int level_Number;



	public GameObject Objective_Dilaogue;
	public Text Objective_Text;
	public GameObject Arrow;


	public GameObject Dummy1;
	public GameObject Dummy1_Camera;
	public GameObject Dummy2;
	public GameObject Dummy2_Camera;
	public GameObject Dummy3;
	public GameObject Dummy3_Camera;
	public GameObject Dummy4;
	public GameObject Dummy4_Camera;

	public GameObject Motion_Button_One;
	public GameObject Motion_Button_Seven;
	public GameObject Motion_Button_five;
	public GameObject Motion_Button_twofive;
	public GameObject Joystick;
	


	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;

		Active_Player_Check ();
        
		// Hides the mission statement and shows the joystick after 4 seconds of scaled time, so a
		// lower time scale lengthens the delay.
		Invoke ("Mission_Stment_Deactivator", 4);
		print ("player pref value at gameplay" + PlayerPrefs.GetInt ("Level_To_Load"));
		// Must come before level_Number is computed below, because this call is what sets
		// StaticVariables.MaxLevels.
		L_S_Obj.LoadLevel (PlayerPrefs.GetInt ("Level_To_Load"));
		// Locks and Level_Buttons are indexed with the raw saved value, while the mission list
		// below uses that value minus one. For a saved 3, Locks[3] is hidden, the arrow moves to
		// Level_Buttons[3] and mission child 2 is shown.
		L_S_Obj.Locks [PlayerPrefs.GetInt ("Level_To_Load")].gameObject.SetActive (false);
		Arrow.transform.position = L_S_Obj.Level_Buttons [PlayerPrefs.GetInt ("Level_To_Load")].transform.position;
		// Covers a saved value outside 1 to 4, such as 0 when no character was ever chosen. The
		// first character and its camera are used, but the rain objects are not re-parented as
		// they are in Active_Player_Check.
		if(PlayerPrefs.GetInt("Selected_Gun") != 1 && PlayerPrefs.GetInt("Selected_Gun")!= 2 && PlayerPrefs.GetInt("Selected_Gun")!= 3 && PlayerPrefs.GetInt("Selected_Gun")!= 4 )
			{
			Dummy1.SetActive(true);
			Dummy1_Camera.SetActive(true);
			Dummy2_Camera.SetActive(false);
			Dummy3_Camera.SetActive(false);
			Dummy4_Camera.SetActive(false);
			
			}
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
		
		audio_Obj.playMusic(-1);

		
		// Replaces the Inspector value with the object found by tag.
		Missions = GameObject.FindGameObjectWithTag("Missions_Holder");
		// The saved level must be at least 1 here, since 0 gives index -1 for the list access
		// below.
		level_Number = StaticVariables.MaxLevels-1;
		print ("gameplay loaded level =" + level_Number);
		for (int i = 0; i < Missions.transform.childCount; i++) {
			Missions_Holder.Add (Missions.transform.GetChild (i).gameObject);
		}
		Missions_Holder [level_Number].SetActive (true);
    }

	void Mission_Stment_Deactivator()
	{
		Mission_Stament.SetActive (false);
		Joystick_Controls.SetActive (true);
	}

	/// <summary>
	/// Each branch turns on one character and its camera, turns off the other three cameras and
	/// moves both rain objects under that character so they follow it. The other three characters
	/// are left as they are.
	/// </summary>
	public void Active_Player_Check()
	{
			if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
				Dummy1.SetActive (true);
				Dummy1_Camera.SetActive (true);
				Dummy2_Camera.SetActive (false);
				Dummy3_Camera.SetActive (false);
				Dummy4_Camera.SetActive (false);
				Rain.gameObject.transform.parent = Dummy1.transform;
				Rain_Bottom.transform.parent = Dummy1.transform;
		}

		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (true);
			Dummy2_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			Rain.gameObject.transform.parent = Dummy2.transform;
			Rain_Bottom.transform.parent = Dummy2.transform;
		}
		
			if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
				Dummy3.SetActive (true);
				Dummy3_Camera.SetActive (true);
				Dummy1_Camera.SetActive (false);
				Dummy2_Camera.SetActive (false);
				Dummy4_Camera.SetActive (false);
				Rain.gameObject.transform.parent = Dummy3.transform;
				Rain_Bottom.transform.parent = Dummy3.transform;
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (true);
			Dummy4_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Rain.gameObject.transform.parent = Dummy4.transform;
			Rain_Bottom.transform.parent = Dummy4.transform;
		}
	}


	/// <summary>
	/// Turns off the selected character and all four cameras; with a value outside 1 to 4 nothing
	/// changes.
	/// </summary>
	public void Active_Player_Convert_False()
	{
		if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
			Dummy1.SetActive (false);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			
		}

		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
			Dummy3.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (false);
			Dummy4_Camera.SetActive (false);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
		}
	}

	/// <summary>
	/// Turns the selected character and its camera back on and the other cameras off, but unlike
	/// Active_Player_Check it leaves the rain objects where they are. The three methods below have
	/// the same body.
	/// </summary>
	public void Active_Player_Position_Allocator(){
		if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
			Dummy1.SetActive (true);
			Dummy1_Camera.SetActive (true);
			Dummy2_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (true);
			Dummy2_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			
		}

		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
			Dummy3.SetActive (true);
			Dummy3_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (true);
			Dummy4_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
		}

	}

	public void Active_Player_Horizontal_Allocator(){
		if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
			Dummy1.SetActive (true);
			Dummy1_Camera.SetActive (true);
			Dummy2_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (true);
			Dummy2_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
			Dummy3.SetActive (true);
			Dummy3_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (true);
			Dummy4_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
		}
		
	}

	public void Active_Player_Horse_Jhulla_Allocator(){
		if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
			Dummy1.SetActive (true);
			Dummy1_Camera.SetActive (true);
			Dummy2_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (true);
			Dummy2_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
			Dummy3.SetActive (true);
			Dummy3_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (true);
			Dummy4_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
		}
		
	}
	
	public void Active_Player_Peengh_Allocator(){
		if (PlayerPrefs.GetInt ("Selected_Gun") == 1) {
			Dummy1.SetActive (true);
			Dummy1_Camera.SetActive (true);
			Dummy2_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 2) {
			Dummy2.SetActive (true);
			Dummy2_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
			
		}
		
		if (PlayerPrefs.GetInt ("Selected_Gun") == 3)  {
			Dummy3.SetActive (true);
			Dummy3_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
			Dummy4_Camera.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Selected_Gun") == 4)  {
			Dummy4.SetActive (true);
			Dummy4_Camera.SetActive (true);
			Dummy1_Camera.SetActive (false);
			Dummy3_Camera.SetActive (false);
			Dummy2_Camera.SetActive (false);
		}
		
	}

	/// <summary>
	/// Each Time_Fast method sets one speed and shows only the button for the next one, so repeated
	/// taps cycle through 1, 0.7, 0.5, 0.25 and back to 1.
	/// </summary>
	public void Time_Fast_One_Funtion()
	{
		
		Time.timeScale = 1f;
        Motion_Button_One.SetActive (false);
		Motion_Button_Seven.SetActive (true);
		Motion_Button_five.SetActive (false);
		Motion_Button_twofive.SetActive (false);
	}
	
	public void Time_Fast_Seven_Funtion()
	{
		Time.timeScale = 0.7f;
		Motion_Button_One.SetActive (false);
		Motion_Button_Seven.SetActive (false);
		Motion_Button_five.SetActive (true);
		Motion_Button_twofive.SetActive (false);
	}
	
	public void Time_Fast_Five_Funtion()
	{
		Time.timeScale = 0.5f;
		Motion_Button_One.SetActive (false);
		Motion_Button_Seven.SetActive (false);
		Motion_Button_five.SetActive (false);
		Motion_Button_twofive.SetActive (true);
	}
	
	public void Time_Fast_Two_Five_Funtion()
	{
		Time.timeScale = 0.25f;
		Motion_Button_One.SetActive (true);
		Motion_Button_Seven.SetActive (false);
		Motion_Button_five.SetActive (false);
		Motion_Button_twofive.SetActive (false);
	}


}
