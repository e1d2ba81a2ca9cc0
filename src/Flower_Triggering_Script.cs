/*
 * When an object tagged Following_Camera enters the trigger, the view switches from the red camera
 * to the effects camera and the joystick is hidden. Three stunt viewpoints are taken from the
 * entering object's children, chosen by the saved Back_Pose value, and the camera is parented to
 * the one selected by switcher. Once checker is set, Update eases the camera toward that viewpoint
 * each frame. Change_Camera_Pressed cycles the viewpoint. Unless Rag_Doll_Mode is 1, entering also
 * sets animator flags, plays sounds, shows the switch button and slows time.
 */
using UnityEngine;
public class Flower_Triggering_Script : MonoBehaviour
{
	public AudioScript audio_Obj;
	public Game_Play_Script GP_Obj;
	public GameObject Sliding_Player;
	public GameObject Red_Camera;
	public Animator Anim;
	public GameObject Car_Camera;
	public GameObject JoyStick_Controls;
	public GameObject Cam_Switch_Button_1;
	public GameObject Cam_Switcher_Button;
	public GameObject stunt_point_One;
	public GameObject Stunt_Point_Two;
	public GameObject Stunt_Point_Three;
	public GameObject lookat_Player;
	public int switcher;
	public bool checker;

	public int Cam_Switcher;
	public bool Cam_Bool;

	// Use this for initialization
	void Start ()
	{
		// Overwrites any Inspector value with the AudioScript on the object named Script_Holder.
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent<AudioScript> ();

		// Start uses the Inspector-assigned Anim; OnTriggerEnter later replaces it with the
		// entering object's Animator.
		if (PlayerPrefs.GetInt("Rag_Doll_Mode") != 1) 
		{
			Anim.SetBool ("Decision", true);
		}

		Car_Camera = GameObject.FindGameObjectWithTag ("Effects_Camera");
		Red_Camera = GameObject.FindGameObjectWithTag ("Red_Cam");
		Cam_Bool = false;
		Cam_Switcher = 1;

		// Starts at 0, so the first entry follows stunt point one and the button cycles on from
		// there.
		switcher = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The factor 10 * deltaTime closes that fraction of the remaining gap each frame, giving
		// an eased approach. At 60 fps with timeScale 0.25, deltaTime is about 0.0042, so the
		// factor is about 0.042.
		if (switcher == 0 && checker) 
		{
			Car_Camera.transform.position = Vector3.Lerp (Car_Camera.transform.position,
				stunt_point_One.transform.position, 10f * Time.deltaTime);
			Car_Camera.transform.rotation = Quaternion.Lerp (Car_Camera.transform.rotation,
				stunt_point_One.transform.rotation, 10f * Time.deltaTime);
		}

		if (switcher == 1 && checker) 
		{
			Car_Camera.transform.position = Vector3.Lerp (Car_Camera.transform.position,
				Stunt_Point_Two.transform.position, 10f * Time.deltaTime);
			Car_Camera.transform.rotation = Quaternion.Lerp (Car_Camera.transform.rotation,
				Stunt_Point_Two.transform.rotation, 10f * Time.deltaTime);
		}

		if (switcher == 2 && checker) 
		{
			Car_Camera.transform.position = Vector3.Lerp (Car_Camera.transform.position,
				Stunt_Point_Three.transform.position, 10f * Time.deltaTime);
			Car_Camera.transform.rotation = Quaternion.Lerp (Car_Camera.transform.rotation,
				Stunt_Point_Three.transform.rotation, 10f * Time.deltaTime);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Following_Camera") 
		{
			print ("collider object name =" + col.gameObject.name);
			if (PlayerPrefs.GetInt("Rag_Doll_Mode")!=1) 
			{
				Anim = col.gameObject.GetComponent<Animator> ();
				Anim.SetBool ("First_Trigger", true);
				audio_Obj.playWaterSwiming (-2);
				audio_Obj.playHooting (-1);
				Cam_Switcher_Button.SetActive (true);
				// Quarter speed also scales deltaTime, which slows the camera easing in Update;
				// nothing in this class restores the time scale.
				Time.timeScale = 0.25f;
			}


			print ("Player has triggered222");
			GP_Obj.Motion_Button_One.SetActive (true);
			Red_Camera.SetActive (false);
			Car_Camera.SetActive (true);
			JoyStick_Controls.SetActive (false);
			lookat_Player = col.gameObject;

			// Back_Pose 1 uses children 0 to 2 and Back_Pose 2 uses children 3 to 5. Any other
			// value keeps the previously assigned stunt points.
			if (PlayerPrefs.GetInt ("Back_Pose") == 1) {
				stunt_point_One = col.gameObject.transform.GetChild (0).gameObject;
				Stunt_Point_Two = col.gameObject.transform.GetChild (1).gameObject;
				Stunt_Point_Three = col.gameObject.transform.GetChild (2).gameObject;
			}

			if (PlayerPrefs.GetInt ("Back_Pose") == 2) {
				stunt_point_One = col.gameObject.transform.GetChild (3).gameObject;
				Stunt_Point_Two = col.gameObject.transform.GetChild (4).gameObject;
				Stunt_Point_Three = col.gameObject.transform.GetChild (5).gameObject;
			}

			Cam_Switch_Button_1.SetActive (false);
			checker = true;

			// switcher survives between trigger entries, so re-entering reuses the last chosen
			// viewpoint, kept in the range 0 to 2.
			switcher = switcher % 3;
			if (switcher == 0) {
				// Parenting makes the camera move with the stunt point, while Update pulls it onto
				// the point itself.
				Car_Camera.transform.parent = stunt_point_One.transform;
			}

			if (switcher == 1) {
				Car_Camera.transform.parent = Stunt_Point_Two.transform;
			}

			if (switcher == 2) {
				Car_Camera.transform.parent = Stunt_Point_Three.transform;
			}
		}
	}
	public	void Change_Camera_Pressed()
	{
		// Wraps after the third viewpoint, for example 2 becomes 3 and then 0.
		switcher ++;
		switcher = switcher % 3; 

		print ("the value of change is = "+switcher);
		if (switcher == 0) {
			Car_Camera.transform.parent = stunt_point_One.transform;
		}

		if (switcher == 1) {
			Car_Camera.transform.parent = Stunt_Point_Two.transform;
		}

		if (switcher == 2) {
			Car_Camera.transform.parent = Stunt_Point_Three.transform;
		}
	}
}
