using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, through the game's scripts as the example runs them.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void Splash_hands_the_saved_settings_on_and_opens_the_main_menu_after_three_seconds()
	{
		PlayerPrefs.SetInt("Quality_Integer", 2);
		PlayerPrefs.SetInt("Sound_Value", 1);
		Load(Scenes.Splash);
		Assert.Equal(2, Singleton_Cls.Instance.quality_Integer);
		Assert.Equal(1, Singleton_Cls.Instance.Sound_Mode);
		Engine.Run(2.9f);
		Assert.Equal(Scenes.Splash, Active);
		Engine.Run(0.2f);
		Assert.Equal("Main_Menu_Scene", Active);
	}
}
