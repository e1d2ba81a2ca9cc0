/*
 * Each test loads one of the game's scenes, or starts a level through StartLevel, and drives it
 * the way a player would: calling the scripts' button methods, sending OnTriggerEnter by hand,
 * pressing keys, typing and clicking. Time advances through Engine.Run and Engine.Frame. The tests
 * then read the results back: the active scene, PlayerPrefs, Time.timeScale, transforms, and which
 * of a set of objects are active. Shown gives the names of the active ones, comma-joined, or ""
 * when none is active. Playing gives the names of an AudioScript's playing sources, and Flurry and
 * Facebook hold the logged events.
 */
using System.Linq;
using Analytics;
using Facebook.Unity;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

/// <summary>
/// One test for each thing the game offers a player, through the game's scripts in the example's
/// scenes.
/// </summary>
public class FeatureTests : GameTest
{
	[Fact]
	public void Splash_hands_the_saved_settings_on_and_opens_the_main_menu_after_three_seconds()
	{
		// The saved values are set before the splash loads, because the splash copies them into
		// Singleton_Cls as it starts.
		PlayerPrefs.SetInt("Quality_Integer", 2);
		PlayerPrefs.SetInt("Sound_Value", 1);
		Load(Scenes.Splash);
		Assert.Equal(2, Singleton_Cls.Instance.quality_Integer);
		Assert.Equal(1, Singleton_Cls.Instance.Sound_Mode);
		// 2.9 s is still the splash; the 0.2 s after it crosses the three-second mark and the main
		// menu opens.
		Engine.Run(2.9f);
		Assert.Equal(Scenes.Splash, Active);
		Engine.Run(0.2f);
		Assert.Equal("Main_Menu_Scene", Active);
	}

	[Fact]
	public void Level_selection_opens_the_levels_played_applies_quality_and_a_level_button_opens_player_selection()
	{
		PlayerPrefs.SetInt("Level_To_Load", 3);
		Singleton_Cls.Instance.quality_Integer = 4;
		Load("Level_Selection_Scene");
		Level_Selection_Script levels = Scenes.Find<Level_Selection_Script>("Level_Selection");
		// With level 3 as the newest level, locks 1 to 3 are the ones turned off.
		Assert.Equal("Lock_1,Lock_2,Lock_3", string.Join(",", System.Array.FindAll(levels.Locks, l => !l.activeSelf).Select(l => l.name)));
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		levels.LoadLevel(2);
		// The coroutine runs up to its first yield at once, so MaxLevels can be checked before any
		// time passes.
		levels.StartCoroutine("Move_To_Game_Play");
		Assert.Equal(2, StaticVariables.MaxLevels);
		Engine.Run(0.2f);
		Assert.Equal("Player_Selection_Scene", Active);
	}

	[Fact]
	public void Character_selection_shows_one_character_saves_the_choice_and_bobs_the_arrows()
	{
		Load("Player_Selection_Scene");
		Weapon_Selection_Script characters = Scenes.Find<Weapon_Selection_Script>("Weapon_Selection");
		characters.Right_Button_Pressed();
		Assert.Equal("Character_2", Shown(characters.Vehicles));
		// Half a second in, the right arrow has shrunk to 0.8; after another half second the left
		// arrow is back at full size.
		Engine.Run(0.5f);
		Assert.Equal(0.8f, characters.RIght_Arrow.transform.localScale.x, 2);
		Engine.Run(0.5f);
		Assert.Equal(1f, characters.Left_Arrow.transform.localScale.x, 2);
		characters.Select_Button_Pressed();
		// The selection is saved as Selected_Gun 2, matching Character_2 shown after one press
		// right.
		Assert.Equal(2, PlayerPrefs.GetInt("Selected_Gun"));
		Engine.Run(0.2f);
		Assert.Equal("Ragdoll_Tube_Selection_Scene", Active);
	}

	[Fact]
	public void Mode_pose_and_floor_are_saved_and_the_gameplay_scene_opens_ten_seconds_later()
	{
		PlayerPrefs.SetInt("Level_To_Load", 1);
		Load("Ragdoll_Tube_Selection_Scene");
		Ragdoll_Tube_Selection_Script tube = Scenes.Find<Ragdoll_Tube_Selection_Script>("Ragdoll_Tube_Selection");
		tube.Ragdoll_Mode_Pressed();
		tube.Belly_Pose_Pressed();
		tube.First_Floor_Selected();
		// Ragdoll mode saves 1, the belly pose saves Back_Pose 2, and the first floor saves 1.
		Assert.Equal(new[] { 1, 2, 1 }, new[] { PlayerPrefs.GetInt("Rag_Doll_Mode"), PlayerPrefs.GetInt("Back_Pose"), PlayerPrefs.GetInt("Floor_Number") });
		Assert.True(tube.Loading.activeSelf);
		// The loading panel stays up for ten seconds, so 9.9 s is still the selection scene and
		// 10.1 s is gameplay.
		Engine.Run(9.9f);
		Assert.Equal("Ragdoll_Tube_Selection_Scene", Active);
		Engine.Run(0.2f);
		Assert.Equal(Scenes.GamePlay, Active);
	}

	[Fact]
	public void Gameplay_shows_the_chosen_dummy_and_the_levels_mission_then_the_joystick_and_cycles_slow_motion()
	{
		Game_Play_Script play = StartLevel(3, 1, 1, 5);
		Assert.Equal("Dummy3", Shown(new[] { play.Dummy1, play.Dummy2, play.Dummy3, play.Dummy4 }));
		Assert.Equal("Dummy3_Camera", Shown(new[] { play.Dummy1_Camera, play.Dummy2_Camera, play.Dummy3_Camera, play.Dummy4_Camera }));
		// The rain is parented to the dummy that is shown, so it moves with it.
		Assert.Same(play.Dummy3.transform, play.Rain.transform.parent);
		Assert.Equal("Mission_5", Shown(play.Missions_Holder.ToArray()));
		// The mission statement is up until the four-second mark, and then gives way to the
		// joystick.
		Engine.Run(3.9f);
		Assert.True(play.Mission_Stament.activeSelf);
		Engine.Run(0.2f);
		Assert.False(play.Mission_Stament.activeSelf);
		Assert.True(play.Joystick_Controls.activeSelf);

		GameObject[] buttons = { play.Motion_Button_One, play.Motion_Button_Seven, play.Motion_Button_five, play.Motion_Button_twofive };
		// Each speed button shows the next one in the cycle: 0.7 shows Five, 0.5 shows Two_Five,
		// 0.25 shows One, and 1 shows Seven again.
		play.Time_Fast_Seven_Funtion();
		Assert.Equal(0.7f, Time.timeScale);
		Assert.Equal("Motion_Button_Five", Shown(buttons));
		play.Time_Fast_Five_Funtion();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal("Motion_Button_Two_Five", Shown(buttons));
		play.Time_Fast_Two_Five_Funtion();
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Equal("Motion_Button_One", Shown(buttons));
		play.Time_Fast_One_Funtion();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Motion_Button_Seven", Shown(buttons));
	}

	[Fact]
	public void Pause_freezes_mutes_hides_the_canvases_and_asks_for_an_interstitial_and_resume_restores_them()
	{
		StartLevel(1, 1, 1);
		Buttons_Script buttons = Scenes.Find<Buttons_Script>("Buttons");
		// Pausing sets time and volume to zero and leaves only the pause panel among the three
		// canvases; resuming sets both back to 1 and swaps the panel for the two canvases.
		buttons.Paused_Pressed();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Pause_Panel", Shown(new[] { buttons.Pause_Panel, buttons.SmallCanvas, buttons.RCC_Cenvas }));
		Assert.Contains("MoPub: show selection-interstitial-unit", printed.ToString());
		buttons.Resume_Pressed();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("Small_Canvas,RCC_Canvas", Shown(new[] { buttons.Pause_Panel, buttons.SmallCanvas, buttons.RCC_Cenvas }));
		Assert.Contains("AdMob: request smart banner", printed.ToString());
	}

	[Theory]
	[InlineData(1, "Remy_Ragdoll(Clone)")]
	[InlineData(4, "Strange_2_Ragdoll(Clone)")]
	public void The_player_entering_the_slide_becomes_the_chosen_ragdoll_followed_by_the_slide_camera(int gun, string name)
	{
		Game_Play_Script play = StartLevel(gun, 1, 2);
		GameObject figure = EnterSlide();
		Assert.Equal(name, figure.name);
		// The figure that replaces the player is placed at Belly_Point, and the dummies and their
		// cameras are turned off so that the slide camera takes over.
		Near(GameObject.Find("Belly_Point").transform.position, figure.transform.position);
		Assert.Equal("", Shown(new[] { play.Dummy1, play.Dummy4, play.Dummy1_Camera, play.Dummy4_Camera }));
		Assert.True(GameObject.Find("Slide_Camera").GetComponent<SmoothFollow>().enabled);
		Assert.NotNull(GameObject.Find("Slide_Camera_Button"));
	}

	[Fact]
	public void The_figure_entering_the_stunt_trigger_slows_time_and_the_car_camera_follows_a_stunt_point()
	{
		StartLevel(1, 2, 1);
		GameObject figure = EnterSlide();
		// Physics is not simulated, so the trigger is entered by sending the message with the
		// figure's collider.
		GameObject.Find("Stunt_Trigger").SendMessage("OnTriggerEnter", figure.GetComponent<Collider>());
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Null(GameObject.Find("Red_Camera"));
		Transform car = GameObject.Find("Effects_Camera").transform;
		// Four seconds is long enough for the car camera to reach the figure's first child; after
		// Change_Camera_Pressed, it moves to the second.
		Engine.Run(4f);
		Near(figure.transform.GetChild(0).position, car.position);
		Scenes.Find<Flower_Triggering_Script>("Stunt_Trigger").Change_Camera_Pressed();
		Engine.Run(4f);
		Near(figure.transform.GetChild(1).position, car.position);
	}

	[Fact]
	public void The_red_camera_sits_on_the_chosen_point_and_a_yellow_trigger_slows_time()
	{
		StartLevel(1, 2, 1);
		EnterSlide();
		Transform red = GameObject.Find("Red_Camera").transform;
		Near(GameObject.Find("Cam_Point_1").transform.position, red.position);
		GameObject holder = GameObject.Find("Script_Holder");
		holder.GetComponent<Flower_Triggering_Script_Real>().Starting_Cam_Pos_Change_Pressed();
		// The camera move shows only after a frame.
		Engine.Frame();
		Near(GameObject.Find("Cam_Point_2").transform.position, red.position);
		holder.SendMessage("OnTriggerEnter", GameObject.Find("Yellow_Trigger_Point").GetComponent<Collider>());
		// The yellow trigger sets timeScale to 0.3 and turns on the holder's first child.
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(holder.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void Underwater_turns_the_world_on_swaps_and_turns_the_skybox_and_plays_its_sounds()
	{
		StartLevel(1, 2, 1);
		GameObject figure = EnterSlide();
		AudioScript audio = Scenes.Find<AudioScript>("Script_Holder");
		// The hooting loop is started first so that the test can see the underwater trigger stop
		// it.
		audio.playHooting(-1);
		GameObject.Find("Underwater_Trigger").SendMessage("OnTriggerEnter", figure.GetComponent<Collider>());
		Assert.NotNull(GameObject.Find("Under_Water_World"));
		Assert.Equal("Under_Water_Skybox", RenderSettings.skybox.name);
		Assert.Contains("MailBoxSource", Playing(audio));
		Assert.DoesNotContain("CompleteClickSource", Playing(audio));
		Assert.DoesNotContain("bgHooting_Source", Playing(audio));
		Assert.True(figure.GetComponent<Animator>().GetBool("Second_Trigger"));
		Engine.Run(1f);
		float turned = RenderSettings.skybox.GetFloat("_Rotation");
		Engine.Run(1f);
		// The skybox turns by one unit of "_Rotation" for each second that passes.
		Assert.Equal(turned + 1f, RenderSettings.skybox.GetFloat("_Rotation"), 3);
	}

	[Fact]
	public void The_sound_hub_plays_loops_and_buttons_stops_a_loop_and_plays_each_effect_on_its_own_source()
	{
		AudioScript audio = new GameObject("Script_Holder").AddComponent<AudioScript>();
		// An argument of -1 starts a loop; a later -2 stops the music loop while the others keep
		// playing.
		audio.playMusic(-1);
		audio.playWaterSwiming(-1);
		audio.playHooting(-1);
		audio.playButtonClickSound();
		Assert.Equal(new[] { "bgMusicAudioSource", "bgWater_Source", "bgHooting_Source", "buttonClickSource" }, Playing(audio));
		audio.playMusic(-2);
		Assert.DoesNotContain("bgMusicAudioSource", Playing(audio));
		foreach (string effect in new[] { "playHornClickSound HornClickSource", "playFailSound FailedClickSource",
			"playCompleteSound CompleteClickSource", "playMailBoxSound MailBoxSource", "playMetalFenceSound MetalFenceSource",
			"playBarrelClipSound BarrelClipSource", "playStreetLightsSound StreetLightSource", "playwoodenclipSound WoodenClipSource",
			"playBrickWallCollisionSound BrickWallCollisionSource", "playLoadingSound LoadingSoundSource" })
		{
			string[] names = effect.Split(' ');
			// A new AudioScript for each effect keeps earlier sources out of Playing, so the check
			// sees only the one source each method starts. The method is found by its name, so if
			// a method is renamed, GetMethod gives null and Invoke throws.
			AudioScript fresh = new GameObject("Script_Holder").AddComponent<AudioScript>();
			typeof(AudioScript).GetMethod(names[0]).Invoke(fresh, null);
			Assert.Equal(new[] { names[1] }, Playing(fresh));
		}
	}

	[Fact]
	public void Reaching_the_capsule_plays_the_completion_sound_advances_the_newest_level_and_opens_level_selection()
	{
		StartLevel(1, 1, 1, 3);
		Transform cube = GameObject.Find("Cube").transform;
		foreach (KeyCode key in new[] { KeyCode.W, KeyCode.W, KeyCode.D, KeyCode.S, KeyCode.A, KeyCode.D })
		{
			Engine.Press(key);
			Engine.Frame();
		}
		Engine.Frame();
		// W, W and S net one step forward; D, A and D net one step right, which gives (1, 0, 1).
		Near(new Vector3(1f, 0f, 1f), cube.position);
		cube.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Capsule").GetComponent<Collider>());
		Assert.Contains("CompleteClickSource", Playing(Scenes.Find<AudioScript>("Script_Holder")));
		// The level played was 3, so reaching the capsule saves 4 as the newest level; level
		// selection opens four seconds later.
		Assert.Equal(4, PlayerPrefs.GetInt("Level_To_Load"));
		Engine.Run(3.9f);
		Assert.Equal(Scenes.GamePlay, Active);
		Engine.Run(0.2f);
		Assert.Equal("Level_Selection_Scene", Active);
	}

	[Fact]
	public void The_fps_overlay_draws_the_smoothed_frame_time()
	{
		Load(Scenes.Splash);
		for (int i = 0; i < 90; i++)
		{
			Engine.Frame(1f / 30f);
		}
		// Ninety frames of 1/30 s settle the smoothed value at 33.3 ms (30 fps), and only that one
		// label is left in Engine.labels.
		Assert.Equal(new[] { "33.3 ms (30 fps)" }, Engine.labels);
	}

	[Fact]
	public void The_fps_report_sends_each_ten_second_average_as_its_band_to_flurry_and_facebook()
	{
		FB.IsInitialized = true;
		Load(Scenes.Splash);
		// 21 s covers two full ten-second windows, so two band events are sent to each of Flurry
		// and Facebook.
		Engine.Run(21f);
		Assert.Equal(new[] { "FPS (56-60)", "FPS (56-60)" }, Flurry.Instance.events);
		Assert.Equal(new[] { "FPS (56-60)", "FPS (56-60)" }, FB.LoggedEvents);
	}

	[Fact]
	public void Ads_pick_a_network_by_order_or_round_robin_fall_back_to_built_in_ads_and_log_each_show()
	{
		Load(Scenes.Splash);
		AdsMainManagerController ads = AdsMainManagerController.instance;
		SelteMex.MelrovikAds.ni.addata(0, "fb", 0);
		SelteMex.MelrovikAds.ni.addata(0, "admob", 1);
		AdsManagerMainMenu.instance.check_interestitialAdmob = true;
		ads.Load_Instertitial_Selection_Ad("unit");
		SelteMex.MelrovikAds.Ad_RoundRobin = true;
		AdsManagerMainMenu.instance.check_interestitialAdmob = false;
		AdsUnityAdsController.instance.ready = true;
		ads.Load_Instertitial_GP_Ad("unit");
		AdsUnityAdsController.instance.ready = false;
		AdsStartappAdController.instance.is_interstAvailable = true;
		ads.Load_Instertitial_Exit_Ad("unit");
		ads.Load_Banner_Ad();
		// The ordered selection call shows AdMob and the round-robin gameplay call shows Unity
		// Ads. The exit call misses every network and falls back to StartApp. The banner call
		// misses too and ends on the StartApp banner.
		Assert.Equal(new[] { "ADShow Admob", "ADShow UnityAD", "ADShow Not AT ALL", "ADShow StartApp", "First Banner",
			"NotATALL Banner", "ADShow Banner Startapp" }, Flurry.Instance.events);
		Assert.True(StartApp.StartAppWrapper.checkIfBannerExists(StartApp.StartAppWrapper.BannerPosition.BOTTOM));
	}

	[Fact]
	public void The_pay_menu_sends_the_typed_product_to_canvas_pay_and_hands_the_unpaid_answer_on()
	{
		Load("Main_Menu_Scene");
		// The typed text and the click are read once each by the menu's GUI calls during the next
		// frame.
		Engine.Type("gems_100");
		Engine.Click("Call Pay");
		Engine.Frame();
		Assert.Equal(new[] { "gems_100, purchaseitem, 1" }, FB.Canvas.PayRequests);
		Assert.Contains("Error Response: unpaid", printed.ToString());
	}

	[Fact]
	public void The_arrow_bobs_and_from_level_13_toward_the_conditional_point()
	{
		Load("Level_Selection_Scene");
		Transform arrow = GameObject.Find("Arrow").transform;
		Engine.Run(1f);
		// The arrow rises to 0.5 after one second and is back at 0 after two.
		Assert.Equal(0.5f, arrow.localPosition.y, 2);
		Engine.Run(1f);
		Assert.Equal(0f, arrow.localPosition.y, 2);
		PlayerPrefs.SetInt("Level_To_Load", 13);
		// A fresh load creates new objects, so the arrow is looked up again; from level 13 it
		// moves toward the other point and reaches 1 after one second.
		Load("Level_Selection_Scene");
		arrow = GameObject.Find("Arrow").transform;
		Engine.Run(1f);
		Assert.Equal(1f, arrow.localPosition.y, 2);
	}

	[Fact]
	public void Every_horse_point_under_the_finish_object_is_turned_on()
	{
		StartLevel(1, 1, 1);
		Transform horses = GameObject.FindGameObjectWithTag("Finish").transform;
		Assert.Equal(3, horses.childCount);
		for (int i = 0; i < horses.childCount; i++)
		{
			Assert.True(horses.GetChild(i).gameObject.activeSelf);
		}
	}

	[Fact]
	public void A_stunt_point_keeps_its_start_offset_from_its_root_as_the_root_moves_and_turns()
	{
		StartLevel(1, 2, 1);
		GameObject figure = EnterSlide();
		Transform point = figure.transform.GetChild(0);
		Vector3 offset = point.position - figure.transform.position;
		// After the root moves by (3, -4, 10) and turns 90° about y, the point is expected at the
		// new root position plus the old offset, not turned with the root.
		figure.transform.position = figure.transform.position + new Vector3(3f, -4f, 10f);
		figure.transform.Rotate(0f, 90f, 0f);
		Engine.Frame();
		Near(figure.transform.position + offset, point.position);
	}

	[Fact]
	public void The_water_texture_offset_grows_with_time()
	{
		StartLevel(1, 1, 1);
		Material water = GameObject.Find("Real_Water").GetComponent<Renderer>().material;
		Engine.Run(1f);
		// Each check compares the offset with the current scaled time.
		Assert.Equal(Time.time, water.GetTextureOffset("_MainTex").y);
		Engine.Run(1f);
		Assert.Equal(Time.time, water.GetTextureOffset("_MainTex").y);
		// This shows that time really advanced, so the two equal checks do not both pass at zero.
		Assert.True(Time.time > 2f);
	}
}
