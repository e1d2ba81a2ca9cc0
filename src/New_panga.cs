/*
 * When an object tagged Following_Camera enters this trigger, plays two sounds, reveals the
 * underwater world, swaps in the underwater skybox and turns the object toward a target; each
 * frame the current skybox's _Rotation follows game time.
 */
using UnityEngine;

public class New_panga : MonoBehaviour {

	public AudioScript audio_Obj;
	public Animator Anim;
	public GameObject Look_At_Obj;
	public GameObject Under_Water_World;
	public Material Under_Water_Skybox;
	public Material Real_Skybox;
	public GameObject Real_Water;
	
	void Start () {
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();
		Under_Water_World.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		RenderSettings.skybox.SetFloat ("_Rotation", Time.time);
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Following_Camera")
		{

			audio_Obj.playHooting (-2);
			audio_Obj.playMailBoxSound ();
			Under_Water_World.SetActive (true);
			print ("Collided gameobject name" + col.gameObject.name);

			// A stored value of 1 means ragdoll mode was picked on the selection screen; any other
			// value, including an unset 0, drives the object's Animator instead.
			if (PlayerPrefs.GetInt ("Rag_Doll_Mode") != 1) {
				Anim = col.gameObject.GetComponent<Animator>();
				Anim.SetBool("Second_Trigger", true);
			}
			RenderSettings.skybox = Under_Water_Skybox;
			col.gameObject.transform.LookAt(Look_At_Obj.transform);
			print ("Player has triggere444444");
		}
	}
}
