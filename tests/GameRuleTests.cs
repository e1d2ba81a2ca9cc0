/*
 * Tests the game's rules for frame-rate reports, the menus and the ride. Each test starts from the
 * state the GameTest constructor resets, then adds a component or loads a scene and moves time
 * forward with Engine.Frame or Engine.Run. It then checks the active scene, the saved PlayerPrefs,
 * the recorded Flurry events, the printed text or which objects are active.
 */
using Analytics;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

/// <summary>
/// The frame-rate report's rules.
/// </summary>
public class FpsReaderRuleTests : GameTest
{
	[Fact]
	public void The_ten_one_second_samples_are_averaged()
	{
		new GameObject("Reader").AddComponent<FPSReader>();
		// Five seconds of Run, then 180 frames of 1/30 s (six seconds at 30 fps), cover more than
		// ten one-second samples, and exactly one event is expected, bucketed as 41-45.
		Engine.Run(5f);
		for (int i = 0; i < 180; i++)
		{
			Engine.Frame(1f / 30f);
		}
		Assert.Equal(new[] { "FPS (41-45)" }, Flurry.Instance.events);
	}

	[Fact]
	public void An_average_of_0_only_logs_garbage_values()
	{
		new GameObject("Reader").AddComponent<FPSReader>();
		for (int i = 0; i < 12; i++)
		{
			// Each frame lasts 100 s, so no one-second sample holds even one frame and the average
			// comes out as 0.
			Engine.Frame(100f);
		}
		Assert.Contains("Garbage Values", printed.ToString());
		Assert.Empty(Flurry.Instance.events);
	}

	[Fact]
	public void A_second_reader_destroys_itself()
	{
		FPSReader first = new GameObject("Reader").AddComponent<FPSReader>();
		FPSReader second = new GameObject("Reader").AddComponent<FPSReader>();
		Assert.True(first);
		// A destroyed Unity object compares as false, so this shows that the second reader removed
		// itself when it was added.
		Assert.False(second);
		Engine.Run(11f);
		// Eleven seconds give exactly one report, which shows that only the surviving reader
		// samples.
		Assert.Single(Flurry.Instance.events);
	}
}

/// <summary>
/// The rules of the menus before the ride.
/// </summary>
public class MenuRuleTests : GameTest
{
	[Fact]
	public void Left_wraps_from_the_first_character_to_the_fourth_and_right_back_to_the_first()
	{
		Load("Player_Selection_Scene");
		Weapon_Selection_Script characters = Scenes.Find<Weapon_Selection_Script>("Weapon_Selection");
		// Left from the first of the four characters wraps to Character_4, and Right from there
		// wraps back to Character_1.
		characters.Left_Button_Pressed();
		Assert.Equal("Character_4", Shown(characters.Vehicles));
		characters.Right_Button_Pressed();
		Assert.Equal("Character_1", Shown(characters.Vehicles));
		characters.Left_Button_Pressed();
		Assert.Equal("Character_4", Shown(characters.Vehicles));
		characters.Select_Button_Pressed();
		// The saved value counts from 1, so the fourth character is stored as 4.
		Assert.Equal(4, PlayerPrefs.GetInt("Selected_Gun"));
		characters.Back_Button_Pressed();
		// The scene change only takes effect on the next frame, so Active is read after
		// Engine.Frame.
		Engine.Frame();
		Assert.Equal("Main_Menu_Scene", Active);
	}

	[Fact]
	public void A_fresh_install_opens_the_first_level_and_its_gameplay_starts()
	{
		Load("Level_Selection_Scene");
		Level_Selection_Script levels = Scenes.Find<Level_Selection_Script>("Level_Selection");
		// With empty prefs, level 1 is the one to load, so its lock is hidden and the second
		// level's lock is shown.
		Assert.Equal(1, PlayerPrefs.GetInt("Level_To_Load"));
		Assert.False(levels.Locks[0].activeSelf);
		Assert.True(levels.Locks[1].activeSelf);
		Load(Scenes.GamePlay);
		Assert.Equal("Mission_1", Shown(Scenes.Find<Game_Play_Script>("Game_Play").Missions_Holder.ToArray()));
	}

	[Fact]
	public void Level_selection_saves_the_settings_on_pause_and_quit_and_back_opens_the_main_menu()
	{
		Load("Level_Selection_Scene");
		Level_Selection_Script levels = Scenes.Find<Level_Selection_Script>("Level_Selection");
		Singleton_Cls.Instance.quality_Integer = 2;
		// Pausing writes quality_Integer to Quality_Integer, and quitting writes Sound_Mode to
		// Sound_Value.
		levels.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Equal(2, PlayerPrefs.GetInt("Quality_Integer"));
		Singleton_Cls.Instance.Sound_Mode = 1;
		Application.Quit();
		Assert.Equal(1, PlayerPrefs.GetInt("Sound_Value"));
		levels.Back_Button_Pressed();
		Engine.Frame();
		Assert.Equal("Main_Menu_Scene", Active);
	}

	[Theory]
	[InlineData(14, "Ragdoll_Tube_Selection_Scene")]
	[InlineData(15, Scenes.GamePlay)]
	public void The_second_floor_opens_only_above_level_14(int level, string scene)
	{
		PlayerPrefs.SetInt("Level_To_Load", level);
		Load("Ragdoll_Tube_Selection_Scene");
		Ragdoll_Tube_Selection_Script tube = Scenes.Find<Ragdoll_Tube_Selection_Script>("Ragdoll_Tube_Selection");
		tube.Ragdoll_Mode_Pressed();
		tube.Back_Pose_Pressed();
		tube.Second_Floor_Selected();
		// The 10.1 s run is just past a ten-second wait. Level 14 keeps the tube scene and level
		// 15 moves on to gameplay.
		Engine.Run(10.1f);
		Assert.Equal(scene, Active);
	}
}

/// <summary>
/// The rules of the ride itself.
/// </summary>
public class RideRuleTests : GameTest
{
	[Fact]
	public void An_unknown_character_shows_Dummy1()
	{
		// Character 7 matches none of the four dummies, and Dummy1 is shown with its camera.
		Game_Play_Script play = StartLevel(7, 1, 1);
		Assert.Equal("Dummy1", Shown(new[] { play.Dummy1, play.Dummy2, play.Dummy3, play.Dummy4 }));
		Assert.True(play.Dummy1_Camera.activeSelf);
	}

	[Theory]
	[InlineData(1, true, "Back_Point")]
	[InlineData(2, false, "Animation_Belly_Point")]
	public void In_animation_mode_the_slide_hands_over_to_the_red_camera_and_sets_Decision_by_pose(int pose, bool decision, string point)
	{
		StartLevel(3, 2, pose);
		GameObject figure = EnterSlide();
		Assert.Equal("Malcolm_Belly_AC(Clone)", figure.name);
		// Pose 1 sets Decision true and places the figure at Back_Point. Pose 2 sets it false and
		// places it at Animation_Belly_Point.
		Assert.Equal(decision, figure.GetComponent<Animator>().GetBool("Decision"));
		Near(GameObject.Find(point).transform.position, figure.transform.position);
		Assert.True(GameObject.Find("Script_Holder").GetComponent<Flower_Triggering_Script_Real>().enabled);
		Assert.False(GameObject.Find("Slide_Camera").GetComponent<SmoothFollow>().enabled);
		Assert.NotNull(GameObject.Find("Slide_Camera_Button"));
	}

	[Fact]
	public void Nothing_happens_while_the_slides_first_child_is_active()
	{
		StartLevel(1, 1, 1);
		// Activating the slide's first child makes EnterSlide find no following figure.
		GameObject.Find("Blue_Slide").transform.GetChild(0).gameObject.SetActive(true);
		Assert.Null(EnterSlide());
		Assert.NotNull(GameObject.Find("Dummy1"));
	}

	[Fact]
	public void Nothing_happens_for_a_mode_left_unset()
	{
		// Mode 0 is neither 1 nor 2, so the slide spawns nothing and Dummy1 stays.
		StartLevel(1, 0, 1);
		Assert.Null(EnterSlide());
		Assert.NotNull(GameObject.Find("Dummy1"));
	}

	[Fact]
	public void Loops_and_buttons_stay_silent_while_sounds_are_disabled_and_minus_2_still_stops_a_loop()
	{
		AudioScript audio = new GameObject("Script_Holder").AddComponent<AudioScript>();
		// Music starts while sounds are still enabled, so only bgMusicAudioSource plays afterward.
		// The later calls stay silent.
		audio.playMusic(-1);
		StaticVariables.soundsEnabled = false;
		audio.playWaterSwiming(-1);
		audio.playHooting(-1);
		audio.playButtonClickSound();
		audio.playHornClickSound();
		Assert.Equal(new[] { "bgMusicAudioSource" }, Playing(audio));
		// Passing -2 stops the music even though sounds are disabled.
		audio.playMusic(-2);
		Assert.Empty(Playing(audio));
	}

	[Fact]
	public void Pause_stops_the_scaled_waits_and_resume_starts_them_again()
	{
		Game_Play_Script play = StartLevel(1, 1, 1);
		Buttons_Script buttons = Scenes.Find<Buttons_Script>("Buttons");
		buttons.Paused_Pressed();
		// While paused, five seconds pass without hiding the mission statement. After resume, 4.1
		// s is enough, so the wait runs on scaled time.
		Engine.Run(5f);
		Assert.True(play.Mission_Stament.activeSelf);
		buttons.Resume_Pressed();
		Engine.Run(4.1f);
		Assert.False(play.Mission_Stament.activeSelf);
	}

	[Fact]
	public void The_gameplay_menu_reloads_goes_home_or_on_quits_and_opens_the_store()
	{
		StartLevel(1, 1, 1);
		Buttons_Script buttons = Scenes.Find<Buttons_Script>("Buttons");
		buttons.Reload_Pressed();
		Engine.Frame();
		// Reloading replaces the scene, so the old Buttons component is destroyed and a restart
		// event is logged.
		Assert.False(buttons);
		Assert.Equal(Scenes.GamePlay, Active);
		Assert.Contains("Level Restart = 1", Flurry.Instance.events);
		Scenes.Find<Buttons_Script>("Buttons").Nex_Level_Pressed();
		Engine.Frame();
		Assert.Equal("Player_Selection_Scene", Active);
		StartLevel(1, 1, 1);
		Scenes.Find<Buttons_Script>("Buttons").More_Games_Pressed();
		// More_Games only prints the store address built from Application.identifier.
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=" + Application.identifier, printed.ToString());
		Scenes.Find<Buttons_Script>("Buttons").Home_Pressed();
		Engine.Frame();
		Assert.Equal("Main_Menu_Scene", Active);
		StartLevel(1, 1, 1);
		Scenes.Find<Buttons_Script>("Buttons").Quit_Pressed();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Replaying_an_older_level_leaves_the_saved_progress_as_it_is()
	{
		Game_Play_Script play = StartLevel(1, 1, 1, 5);
		play.L_S_Obj.LoadLevel(3);
		// Finishing level 3 while level 5 is saved leaves the saved level at 5.
		GameObject.Find("Cube").SendMessage("OnTriggerEnter", GameObject.Find("Capsule").GetComponent<Collider>());
		Assert.Equal(5, PlayerPrefs.GetInt("Level_To_Load"));
	}

	[Fact]
	public void The_stunt_camera_button_cycles_the_three_stunt_points()
	{
		StartLevel(1, 2, 1);
		GameObject figure = EnterSlide();
		GameObject.Find("Stunt_Trigger").SendMessage("OnTriggerEnter", figure.GetComponent<Collider>());
		Transform car = GameObject.Find("Effects_Camera").transform;
		string parents = car.parent.name;
		// Each press moves Effects_Camera under the next stunt point, and the third press wraps 3
		// back to 1.
		for (int i = 0; i < 3; i++)
		{
			Scenes.Find<Flower_Triggering_Script>("Stunt_Trigger").Change_Camera_Pressed();
			parents += "," + car.parent.name;
		}
		Assert.Equal("Stunt_Point_1,Stunt_Point_2,Stunt_Point_3,Stunt_Point_1", parents);
	}

	[Fact]
	public void On_the_belly_pose_the_red_camera_button_cycles_points_6_5_and_4()
	{
		StartLevel(1, 2, 2);
		EnterSlide();
		Transform red = GameObject.Find("Red_Camera").transform;
		// On the belly pose the red camera starts at point 6. The frame after each press lets it
		// move to 5, then 4, then back to 6.
		foreach (int point in new[] { 6, 5, 4, 6 })
		{
			Near(GameObject.Find("Cam_Point_" + point).transform.position, red.position);
			GameObject.Find("Script_Holder").GetComponent<Flower_Triggering_Script_Real>().Starting_Cam_Pos_Change_Pressed();
			Engine.Frame();
		}
	}
}
