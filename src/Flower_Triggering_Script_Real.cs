/*
 * On start, the red camera and six camera points are located by tag. Each frame, while Cam_Bool is
 * false, the camera is snapped to one of three points chosen by Cam_Switcher. Back_Pose 1 uses
 * points 1 to 3, and Back_Pose 2 uses points 6, 5 and 4 in that order. The start-position button
 * cycles Cam_Switcher. Entering a Yellow_Trigger_Point advances switcher, slows time, shows the
 * first child and tilts this object.
 */
using UnityEngine;
public class Flower_Triggering_Script_Real : MonoBehaviour
{
	public	GameObject	Car_Camera;	

	public GameObject Cam_Point_1;
	public GameObject Cam_Point_2;
	public GameObject Cam_Point_3;
	public GameObject Cam_Point_4;
	public GameObject Cam_Point_5;
	public GameObject Cam_Point_6;

	public int switcher;
	public bool checker;

	public int Cam_Switcher;
	public bool Cam_Bool;

	void Start ()
	{

		// Despite its name, Car_Camera here holds the object tagged Red_Cam.
		Car_Camera = GameObject.FindGameObjectWithTag ("Red_Cam");

		Cam_Point_1 = GameObject.FindGameObjectWithTag ("Cam_1");
		Cam_Point_2 = GameObject.FindGameObjectWithTag ("Cam_2");
		Cam_Point_3 = GameObject.FindGameObjectWithTag ("Cam_3");

		Cam_Point_4 = GameObject.FindGameObjectWithTag ("Cam_4");
		Cam_Point_5 = GameObject.FindGameObjectWithTag ("Cam_5");
		Cam_Point_6 = GameObject.FindGameObjectWithTag ("Cam_6");

		Cam_Bool = false;
		Cam_Switcher = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Copies the position and rotation directly rather than easing. With any Back_Pose value
		// other than 1 or 2 the camera is left where it is.
		if (Cam_Switcher == 0 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 1) 
		{
			Car_Camera.transform.position = Cam_Point_1.transform.position;
			Car_Camera.transform.rotation = Cam_Point_1.transform.rotation;
		}
		if (Cam_Switcher == 1 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 1) 
		{
			Car_Camera.transform.position = Cam_Point_2.transform.position;
			Car_Camera.transform.rotation = Cam_Point_2.transform.rotation;
		}
		if (Cam_Switcher == 2 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 1) 
		{
			Car_Camera.transform.position = Cam_Point_3.transform.position;
			Car_Camera.transform.rotation = Cam_Point_3.transform.rotation;
		}



		// The second pose walks the points in reverse, so Cam_Switcher 0 maps to point 6.
		if (Cam_Switcher == 0 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 2) 
		{
			Car_Camera.transform.position = Cam_Point_6.transform.position;
			Car_Camera.transform.rotation = Cam_Point_6.transform.rotation;

		}
		if (Cam_Switcher == 1 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 2) 
		{
			Car_Camera.transform.position = Cam_Point_5.transform.position;
			Car_Camera.transform.rotation = Cam_Point_5.transform.rotation;

		}
		if (Cam_Switcher == 2 && !Cam_Bool && PlayerPrefs.GetInt("Back_Pose")== 2) 
		{
			Car_Camera.transform.position = Cam_Point_4.transform.position;
			Car_Camera.transform.rotation = Cam_Point_4.transform.rotation;
		}
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Yellow_Trigger_Point") 
		{
			print ("Triggering Yellow True");
			switcher ++;
			switcher = switcher % 3;
			checker = true;
			Time.timeScale = 0.3f;
			transform.GetChild(0).gameObject.SetActive(true);
			// A single tilt about the x axis of 900 * deltaTime degrees, for example 15 degrees at
			// deltaTime 1/60, so its size depends on the frame rate.
			gameObject.transform.Rotate (900.0f * Time.deltaTime, 0.0f, 0.0f);
		}

	}
	public	void Starting_Cam_Pos_Change_Pressed()
	{
		print ("Upper Camera Pressing");
		Cam_Switcher ++;
		// Keeps the index in the range 0 to 2, so 2 becomes 3 and then 0.
		Cam_Switcher = Cam_Switcher % 3; 
		print ("Value = "+Cam_Switcher);


	}

}
