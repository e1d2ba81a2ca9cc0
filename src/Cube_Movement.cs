/*
 * Moves the object one unit per W, S, A or D key press. When it touches an object tagged Capsule,
 * it plays a completion sound and returns to the level selection scene four seconds later.
 */
using UnityEngine;
using System.Collections;

public class Cube_Movement : MonoBehaviour 
{
	public int cleared_Level;
	public int timer;
	public AudioScript Audio_Object;

	
	void Start () 
	{

		cleared_Level = 0;
		int Level_Num = PlayerPrefs.GetInt ("Level_To_Load");
		// Requires a GameObject named Script_Holder with an AudioScript in the scene; otherwise
		// GetComponent runs on null and Start throws.
		Audio_Object = GameObject.Find ("Script_Holder").GetComponent< AudioScript>();
		
		
	}
	
	
	void Update () 
	{
		
		if (Input.GetKeyDown (KeyCode.W))
		{
			// Translate works in local space by default, so each press shifts one unit relative to
			// the object's own rotation.
			gameObject.transform.Translate (Vector3.forward);
		}
		
		if (Input.GetKeyDown (KeyCode.S))
		{
			gameObject.transform.Translate (Vector3.back);
		}
		if (Input.GetKeyDown (KeyCode.D))
		{
			
			gameObject.transform.Translate (Vector3.right);
			
		}
		
		if (Input.GetKeyDown (KeyCode.A))
		{
			gameObject.transform.Translate (Vector3.left);
			
		}

		
		
	}


	 void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Capsule")
		{
			Audio_Object.playCompleteSound ();

			if (StaticVariables.MaxLevels == PlayerPrefs.GetInt ("Level_To_Load"))
			{
				PlayerPrefs.SetInt ("Level_To_Load", PlayerPrefs.GetInt ("Level_To_Load") + 1);

			}

			// Clearing the tag stops a repeat contact with the same capsule from replaying the
			// sound and starting another scene-load coroutine.
			col.gameObject.tag = "Untagged";
			StartCoroutine("Wait_For_Sound");

			StartCoroutine("Load_Level_Selection");
		}
	}

	IEnumerator Load_Level_Selection()
	{

		yield return new WaitForSeconds (4f);
		Application.LoadLevel ("Level_Selection_Scene");
	}

	public void load_Next_Leve()
	{
		PlayerPrefs.SetInt ("LevelNumber",PlayerPrefs.GetInt("LevelNumber")+2);
		Application.LoadLevel ("Level_Selection");
	}

	
	IEnumerator Wait_For_Sound(){
		
		yield return new WaitForSeconds(0.2f);
	}
	
}
