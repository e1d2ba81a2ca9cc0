// The start: does the Unity player's part for the game's scripts. From a fresh install it loads the
// splash, runs frames, and plays as a player would: it calls only the handlers the scenes' buttons
// call and sends OnTriggerEnter where physics would, from the splash back to the level selection.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.sceneLoaded += Scenes.Build;
Step("Splash");
SceneManager.LoadScene(Scenes.Splash);
Engine.Frame();
Console.WriteLine("settings: quality " + Singleton_Cls.Instance.quality_Integer + ", sound " + Singleton_Cls.Instance.Sound_Mode);
Engine.Run(3.1f);

Step("Main menu");
// As the ad server would: placement 0 tries Facebook, then AdMob, and AdMob has an ad ready.
SelteMex.MelrovikAds.ni.addata(0, "fb", 0);
SelteMex.MelrovikAds.ni.addata(0, "admob", 1);
AdsManagerMainMenu.instance.check_interestitialAdmob = true;
AdsMainManagerController ads = AdsMainManagerController.instance;
ads.Load_Banner_Ad();
Engine.Click("Call Pay");
Engine.Frame();
Engine.Type("gems_100");
Engine.Click("Call Pay");
Engine.Frame();
SceneManager.LoadScene("Level_Selection_Scene");
Engine.Frame();

Level_Selection_Script levels = Scenes.Find<Level_Selection_Script>("Level_Selection");
Step("Level selection: open levels " + Open(levels));
Engine.Run(1f);
Console.WriteLine("arrow bobbed up to " + levels.Arrow.transform.localPosition);
ads.hide_Banner();
levels.LoadLevel(1);
levels.StartCoroutine("Move_To_Game_Play");
Engine.Run(0.2f);

Weapon_Selection_Script characters = Scenes.Find<Weapon_Selection_Script>("Weapon_Selection");
Step("Character selection");
ads.Load_Instertitial_Selection_Ad(MoPubAds._interstitialOnSelectionId);
characters.Right_Button_Pressed();
characters.Right_Button_Pressed();
characters.Left_Button_Pressed();
Console.WriteLine("shown: " + Array.Find(characters.Vehicles, v => v.activeSelf).name);
characters.Select_Button_Pressed();
Engine.Run(0.2f);

Ragdoll_Tube_Selection_Script tube = Scenes.Find<Ragdoll_Tube_Selection_Script>("Ragdoll_Tube_Selection");
Step("Mode, pose and floor: character " + PlayerPrefs.GetInt("Selected_Gun"));
tube.Animation_Mode_Pressed();
tube.Back_Pose_Pressed();
tube.Second_Floor_Selected();
Engine.Run(1f);
Console.WriteLine("second floor while locked: loading " + tube.Loading.activeSelf);
tube.First_Floor_Selected();
Engine.Run(10.1f);

Step("Gameplay: " + SceneManager.GetActiveScene().name);
Game_Play_Script play = Scenes.Find<Game_Play_Script>("Game_Play");
Console.WriteLine("mission shown: " + play.Missions_Holder.Find(m => m.activeSelf).name);
play.Time_Fast_Seven_Funtion();
play.Time_Fast_Five_Funtion();
play.Time_Fast_Two_Five_Funtion();
Console.WriteLine("slow motion: " + Time.timeScale);
play.Time_Fast_One_Funtion();
Engine.Run(4.1f);
Console.WriteLine("statement " + play.Mission_Stament.activeSelf + ", joystick " + play.Joystick_Controls.activeSelf);

Step("Slide");
GameObject.Find("Blue_Slide").SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>());
Engine.Frame();
GameObject figure = GameObject.FindGameObjectWithTag("Following_Camera");
Console.WriteLine(figure.name + " at " + figure.transform.position + ", red camera at " + GameObject.Find("Red_Camera").transform.position);
GameObject.Find("Script_Holder").GetComponent<Flower_Triggering_Script_Real>().Starting_Cam_Pos_Change_Pressed();
Engine.Frame();
Console.WriteLine("red camera at " + GameObject.Find("Red_Camera").transform.position);

Step("Stunt");
GameObject.Find("Stunt_Trigger").SendMessage("OnTriggerEnter", figure.GetComponent<Collider>());
Engine.Run(1f);
Transform car = GameObject.Find("Effects_Camera").transform;
Console.WriteLine("time scale " + Time.timeScale + ", car camera at " + car.position + " by " + car.parent.name);
Scenes.Find<Flower_Triggering_Script>("Stunt_Trigger").Change_Camera_Pressed();
// The ride carries the figure on and turns it; the stunt points keep their offset.
figure.transform.position = figure.transform.position + new Vector3(0f, -5f, 20f);
figure.transform.Rotate(0f, 90f, 0f);
Engine.Run(2f);
Console.WriteLine("car camera at " + car.position + " by " + car.parent.name + " at " + car.parent.position);
GameObject.Find("Script_Holder").SendMessage("OnTriggerEnter", GameObject.Find("Yellow_Trigger_Point").GetComponent<Collider>());
Console.WriteLine("yellow trigger: time scale " + Time.timeScale);

Step("Underwater");
GameObject.Find("Underwater_Trigger").SendMessage("OnTriggerEnter", figure.GetComponent<Collider>());
Engine.Run(1f);
Console.WriteLine("skybox " + RenderSettings.skybox.name + " turned to " + RenderSettings.skybox.GetFloat("_Rotation"));
Console.WriteLine("water texture offset " + GameObject.Find("Real_Water").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y);

Step("Pause and resume");
Buttons_Script buttons = Scenes.Find<Buttons_Script>("Buttons");
buttons.Paused_Pressed();
Engine.Run(1f);
Console.WriteLine("paused: time scale " + Time.timeScale + ", volume " + AudioListener.volume);
buttons.Resume_Pressed();
buttons.More_Games_Pressed();

Step("Level end");
Engine.Press(KeyCode.W);
Engine.Frame();
Console.WriteLine("cube at " + GameObject.Find("Cube").transform.position);
GameObject.Find("Cube").SendMessage("OnTriggerEnter", GameObject.Find("Capsule").GetComponent<Collider>());
Engine.Run(4.1f);

Step("Back at " + SceneManager.GetActiveScene().name + ": open levels " + Open(Scenes.Find<Level_Selection_Script>("Level_Selection")));
Console.WriteLine("FPS overlay: " + string.Join(" | ", Engine.labels));
return SceneManager.GetActiveScene().name == "Level_Selection_Scene" && PlayerPrefs.GetInt("Level_To_Load") == 2 ? 0 : 1;

static void Step(string text)
{
	Console.WriteLine();
	Console.WriteLine("== " + text);
}

static string Open(Level_Selection_Script levels)
{
	return Array.FindAll(levels.Locks, l => !l.activeSelf).Length.ToString();
}
