// The part of the Unity player that its scene files play: when a scene is loaded, builds by name
// the objects its scripts look up or are given in the Inspector. No engine scene is written; art
// and sound are blank placeholders. The tests load the same scenes.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
	public const string Splash = "Splash_Scene";
	public const string GamePlay = "Game_Play_Scene_Belly_Animation_Belly";
	public const int Levels = 32;

	/// <summary>
	/// The handler for SceneManager.sceneLoaded.
	/// </summary>
	public static void Build(Scene scene, LoadSceneMode mode)
	{
		switch (scene.name)
		{
			case Splash:
				Make("Splash").AddComponent<Splash_To_Main_Script>();
				GameObject managers = Make("Game_Managers");
				managers.AddComponent<FPS>();
				managers.AddComponent<FPSReader>();
				managers.AddComponent<AdsMainManagerController>();
				break;
			case "Main_Menu_Scene":
				Make("Pay_Menu").AddComponent<Facebook.Unity.Example.Pay>();
				break;
			case "Level_Selection_Scene":
				LevelSelection(Make("Level_Selection"));
				break;
			case "Player_Selection_Scene":
				PlayerSelection();
				break;
			case "Ragdoll_Tube_Selection_Scene":
				TubeSelection();
				break;
			case GamePlay:
				BuildGamePlay();
				break;
			default:
				// AdiconFullGif and AdiconFullScene: the built-in ad's view, loaded additively.
				Make(scene.name);
				break;
		}
	}

	public static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	static GameObject Make(string name, Vector3 position, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = Make(name, parent, tag);
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// The sound hub, with a blank clip for each of its clip fields.
	/// </summary>
	static AudioScript Holder()
	{
		AudioScript audio = Make("Script_Holder").AddComponent<AudioScript>();
		foreach (FieldInfo field in typeof(AudioScript).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(audio, new AudioClip { name = field.Name });
			}
		}
		return audio;
	}

	static Level_Selection_Script LevelSelection(GameObject holder)
	{
		Level_Selection_Script levels = holder.AddComponent<Level_Selection_Script>();
		levels.Level_Buttons = new GameObject[Levels];
		levels.Locks = new GameObject[Levels];
		for (int i = 0; i < Levels; i++)
		{
			levels.Level_Buttons[i] = Make("Level_" + (i + 1), new Vector3(i % 8 * 2f, -(i / 8) * 2f, 0f), holder);
			levels.Locks[i] = Make("Lock_" + (i + 1), levels.Level_Buttons[i]);
		}
		levels.Loading_Image = Make("Loading_Image", holder, active: false);
		levels.Loading_Background = Make("Loading_Background", holder, active: false);
		levels.Arrow = Make("Arrow", holder);
		Arrow_Script1 bob = levels.Arrow.AddComponent<Arrow_Script1>();
		bob.to_point_without_Condition = 0.5f;
		bob.to_Point_With_Condition = 1f;
		return levels;
	}

	static void PlayerSelection()
	{
		Holder();
		GameObject root = Make("Weapon_Selection");
		Weapon_Selection_Script characters = root.AddComponent<Weapon_Selection_Script>();
		characters.Vehicles = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			characters.Vehicles[i] = Make("Character_" + (i + 1), root, active: false);
		}
		characters.Right_Button = Make("Right_Button", root);
		characters.Left_Button = Make("Left_Button", root);
		characters.Select_Button = Make("Select_Button", root);
		characters.RIght_Arrow = Make("Right_Arrow", root);
		characters.Left_Arrow = Make("Left_Arrow", root);
	}

	static void TubeSelection()
	{
		Holder();
		GameObject root = Make("Ragdoll_Tube_Selection");
		Ragdoll_Tube_Selection_Script tube = root.AddComponent<Ragdoll_Tube_Selection_Script>();
		tube.Major_Control_Selection_Panel = Make("Mode_Panel", root);
		tube.Tube_Free_Mode_Selection_Dialogue = Make("Tube_Free_Mode_Dialogue", root, active: false);
		tube.Slide_Pose_Selection_Dialogue = Make("Pose_Dialogue", root);
		tube.Floor_Selection_Scene = Make("Floor_Panel", root, active: false);
		tube.Second_Button = Make("Second_Floor_Button", tube.Floor_Selection_Scene);
		Make("Second_Floor_Lock", tube.Second_Button);
		tube.Loading = Make("Loading", root, active: false);
	}

	static void BuildGamePlay()
	{
		GameObject holder = Holder().gameObject;
		holder.AddComponent<Flower_Triggering_Script_Real>().enabled = false;
		Make("Yellow_Effect", holder, active: false);
		Make("Red_Camera", null, "Red_Cam");
		for (int i = 1; i <= 6; i++)
		{
			Make("Cam_Point_" + i, new Vector3(i, 5f, -10f), null, "Cam_" + i);
		}
		Make("Yellow_Trigger_Point", null, "Yellow_Trigger_Point").AddComponent<Collider>();
		GameObject missions = Make("Missions", null, "Missions_Holder");
		for (int i = 1; i <= Levels; i++)
		{
			Make("Mission_" + i, missions, active: false);
		}

		Game_Play_Script play = Make("Game_Play").AddComponent<Game_Play_Script>();
		play.L_S_Obj = LevelSelection(Make("Level_Selection", active: false));
		play.Mission_Stament = Make("Mission_Statement");
		play.Joystick_Controls = Make("Joystick_Controls", active: false);
		play.Joystick = Make("Joystick");
		play.Rain = Make("Rain");
		play.Rain_Bottom = Make("Rain_Bottom");
		play.Objective_Dilaogue = Make("Objective_Dialogue", active: false);
		play.Objective_Text = play.Objective_Dilaogue.AddComponent<Text>();
		play.Arrow = Make("Map_Arrow");
		play.Dummy1 = Player(1, out play.Dummy1_Camera);
		play.Dummy2 = Player(2, out play.Dummy2_Camera);
		play.Dummy3 = Player(3, out play.Dummy3_Camera);
		play.Dummy4 = Player(4, out play.Dummy4_Camera);
		play.Motion_Button_One = Make("Motion_Button_One", active: false);
		play.Motion_Button_Seven = Make("Motion_Button_Seven");
		play.Motion_Button_five = Make("Motion_Button_Five", active: false);
		play.Motion_Button_twofive = Make("Motion_Button_Two_Five", active: false);

		Buttons_Script buttons = Make("Buttons").AddComponent<Buttons_Script>();
		buttons.Pause_Panel = Make("Pause_Panel");
		buttons.Resume = Make("Resume", buttons.Pause_Panel);
		buttons.SmallCanvas = Make("Small_Canvas");
		buttons.RCC_Cenvas = Make("RCC_Canvas");

		GameObject slide = Make("Blue_Slide", new Vector3(0f, 20f, 0f));
		Blue_Slide_Script entry = slide.AddComponent<Blue_Slide_Script>();
		Make("Slide_Block", slide, active: false);
		GameObject prefabs = Make("Prefabs", active: false);
		entry.Remy_Ragdoll = Figure("Remy_Ragdoll", prefabs);
		entry.Malcolm_Ragdoll = Figure("Malcolm_Ragdoll", prefabs);
		entry.Strange_1_Ragdoll = Figure("Strange_1_Ragdoll", prefabs);
		entry.Strange_2_Ragdoll = Figure("Strange_2_Ragdoll", prefabs);
		entry.Remy_Belly_AC = Figure("Remy_Belly_AC", prefabs);
		entry.Malcolm_Belly_AC = Figure("Malcolm_Belly_AC", prefabs);
		entry.Strange_1_Belly_AC = Figure("Strange_1_Belly_AC", prefabs);
		entry.Strange_2_Belly_AC = Figure("Strange_2_Belly_AC", prefabs);
		entry.this_Slide_Initial_Back_Point = Make("Back_Point", new Vector3(0f, 21f, 1f), slide);
		entry.this_Slide_Initial_Belly_Point = Make("Belly_Point", new Vector3(0f, 21f, 2f), slide);
		entry.this_Slide_Initaial_Animation_Belly_Point = Make("Animation_Belly_Point", new Vector3(0f, 21f, 3f), slide);
		entry.Player_Cam_1 = play.Dummy1_Camera;
		entry.Player_Cam_2 = play.Dummy2_Camera;
		entry.Player_Cam_3 = play.Dummy3_Camera;
		entry.Player_Cam_4 = play.Dummy4_Camera;
		entry.Camera = Make("Slide_Camera", active: false);
		entry.Camera.AddComponent<SmoothFollow>().enabled = false;
		entry.Slide_Cmaera_button = Make("Slide_Camera_Button");
		entry.Slide_Cmaera_button2 = Make("Slide_Camera_Button_2");

		GameObject stunt = Make("Stunt_Trigger", new Vector3(0f, 10f, 30f));
		Flower_Triggering_Script stunts = stunt.AddComponent<Flower_Triggering_Script>();
		stunts.GP_Obj = play;
		stunts.Anim = stunt.AddComponent<Animator>();
		stunts.JoyStick_Controls = play.Joystick_Controls;
		stunts.Cam_Switch_Button_1 = Make("Cam_Switch_Button_1");
		stunts.Cam_Switcher_Button = Make("Cam_Switcher_Button", active: false);
		Make("Effects_Camera", null, "Effects_Camera");

		New_panga underwater = Make("Underwater_Trigger", new Vector3(0f, 0f, 60f)).AddComponent<New_panga>();
		underwater.Look_At_Obj = Make("Look_At_Point", new Vector3(0f, -5f, 80f));
		underwater.Under_Water_World = Make("Under_Water_World");
		underwater.Under_Water_Skybox = new Material { name = "Under_Water_Skybox" };
		underwater.Real_Skybox = RenderSettings.skybox;
		underwater.Real_Water = Make("Real_Water");
		underwater.Real_Water.AddComponent<Renderer>();
		underwater.Real_Water.AddComponent<Texture_Mover_Script>();

		GameObject horses = Make("Ghora_Players", null, "Finish");
		for (int i = 1; i <= 3; i++)
		{
			Make("Ghora_" + i, horses, active: false);
		}
		Make("Ghora_Points").AddComponent<Ghora_Point_Script>();

		Make("Cube").AddComponent<Cube_Movement>();
		Make("Capsule", new Vector3(0f, 0f, 1f), null, "Capsule").AddComponent<Collider>();
	}

	static GameObject Player(int number, out GameObject camera)
	{
		GameObject dummy = Make("Dummy" + number, null, "Player", false);
		dummy.AddComponent<Collider>();
		camera = Make("Dummy" + number + "_Camera", active: false);
		return dummy;
	}

	/// <summary>
	/// A slide figure prefab: an Animator, a collider tagged as the camera's target, and six stunt
	/// points (three for the back pose, three for the belly pose) that keep their offset.
	/// </summary>
	static GameObject Figure(string name, GameObject prefabs)
	{
		GameObject figure = Make(name, prefabs, "Following_Camera");
		figure.AddComponent<Animator>();
		figure.AddComponent<Collider>();
		for (int i = 0; i < 6; i++)
		{
			GameObject point = Make("Stunt_Point_" + (i + 1), new Vector3(i % 3 * 2f - 2f, 2f, i < 3 ? -4f : 4f), figure);
			point.AddComponent<Points_Fixer>();
		}
		return figure;
	}
}
