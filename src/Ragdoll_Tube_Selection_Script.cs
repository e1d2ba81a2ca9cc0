/*
 * Drives a menu sequence: choosing ragdoll or animation mode stores 1 or 2 under Rag_Doll_Mode and
 * opens pose selection, choosing back or belly pose stores 1 or 2 under Back_Pose and opens floor
 * selection, and choosing a floor stores Floor_Number, shows Loading and loads the gameplay scene
 * ten seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ragdoll_Tube_Selection_Script : MonoBehaviour {

	public AudioScript audio_Obj;
	public GameObject Major_Control_Selection_Panel;
	public GameObject Tube_Free_Mode_Selection_Dialogue;
	public GameObject Slide_Pose_Selection_Dialogue;
	public GameObject Floor_Selection_Scene;
	public GameObject Second_Button;
	public GameObject Loading;

	void Start () {
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
		audio_Obj.playMusic(-1);
		AudioListener.volume = 1.0f;
		Slide_Pose_Selection_Dialogue.SetActive (false);

		// The first child of Second_Button blocks the second floor: it is hidden once
		// Level_To_Load exceeds 14, e.g. at 15, and Second_Floor_Selected proceeds only while it
		// is hidden.
		if(PlayerPrefs.GetInt("Level_To_Load") > 14){
			Second_Button.transform.GetChild (0).gameObject.SetActive(false);
		}
	}

	public void Ragdoll_Mode_Pressed(){
		audio_Obj.playButtonClickSound ();
		Major_Control_Selection_Panel.SetActive (false);
		Slide_Pose_Selection_Dialogue.SetActive (true);
		PlayerPrefs.SetInt ("Rag_Doll_Mode", 1);
		print ("Ragdoll value = " + PlayerPrefs.GetInt("Rag_Doll_Mode"));
	}

	public void Animation_Mode_Pressed(){
		audio_Obj.playButtonClickSound ();
		Slide_Pose_Selection_Dialogue.SetActive (true);
		Major_Control_Selection_Panel.SetActive (false);
		PlayerPrefs.SetInt ("Rag_Doll_Mode", 2);
		print ("Animation value = " + PlayerPrefs.GetInt("Rag_Doll_Mode"));
	}

	public void Back_Pose_Pressed(){
		audio_Obj.playButtonClickSound ();
		PlayerPrefs.SetInt ("Back_Pose", 1);
		Slide_Pose_Selection_Dialogue.SetActive (false);
		Major_Control_Selection_Panel.SetActive (false);
		Floor_Selection_Scene.SetActive (true);
	print ("Back Pose value = " + PlayerPrefs.GetInt("Rag_Doll_Mode"));
	}

	public void Belly_Pose_Pressed(){
		audio_Obj.playButtonClickSound ();
		PlayerPrefs.SetInt ("Back_Pose", 2);
		Slide_Pose_Selection_Dialogue.SetActive (false);
		Major_Control_Selection_Panel.SetActive (false);
		Floor_Selection_Scene.SetActive (true);
	print ("Belly Pose value = " + PlayerPrefs.GetInt("Rag_Doll_Mode"));
	}

	public void First_Floor_Selected(){
		audio_Obj.playButtonClickSound ();
		PlayerPrefs.SetInt ("Floor_Number", 1);
		Loading.SetActive (true);
		// Invoke finds Taker by name, so renaming that method stops the scene load.
		Invoke ("Taker", 10.0f);
	}

	public void Second_Floor_Selected(){
		audio_Obj.playButtonClickSound ();
		// While the second floor is still blocked, the click sound is all that happens.
		if(!Second_Button.gameObject.transform.GetChild(0).gameObject.activeInHierarchy)
		{
		PlayerPrefs.SetInt ("Floor_Number", 2);
		Invoke ("Taker", 10.0f);
		Loading.SetActive (true);
	}
	}

	void Taker (){
		// The scene name is fixed; this call carries none of the chosen mode, pose or floor, which
		// remain in PlayerPrefs.
		SceneManager.LoadScene ("Game_Play_Scene_Belly_Animation_Belly");
	}
}
