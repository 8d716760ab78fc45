/*
 * Drives the start-up and menu scenes by typed commands and checks them through Find,
 * GameObject.Find, the loaded scene name and the order of lines in the log. It covers the preload
 * bars, the frame-rate object kept across loads, the main menu's buttons and dropdown, and mode
 * select with its help toggle and time-trial gate. It also covers the level buttons with their
 * stars and the settings panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PreloadLightsOneBarASecondThenLoadsTheMainMenu()
	{
		preload loading = Find<preload>();
		Run("wait 2.5");
		// Bars light one a second, so 2.5 s shows two, and the main menu loads between 2.5 and 5.1
		// s.
		Assert.Equal(new[] { true, true, false, false, false }, loading.bars.Select(bar => bar.enabled));
		Assert.DoesNotContain("scene: MainMenu", Log);
		Run("wait 2.6");
		Assert.Contains("scene: MainMenu", Log);
	}

	[Fact]
	public void FpsRateStaysThroughLoadsAndHoldsThirty()
	{
		Run("wait 6");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("fpsrate"));
		Assert.Equal(30, Application.targetFrameRate);
	}

	[Fact]
	public void MainMenuStartsTheGameAndOpensGarageAndSettingsOverIt()
	{
		Run("wait 6", "send MatchManager OpenGarage", "send MatchManager OpenSettings");
		Assert.NotNull(Find<CarSelection>());
		Assert.NotNull(Find<Onoffsound>());
		Assert.NotNull(Find<MatchManager>());
		Run("send MatchManager moregames");
		// The badge must be cleared directly before the studio address opens.
		Assert.Contains("GCM: badge cleared\nOpenURL: http://www.studio.example/", Log);
		Run("send MatchManager play");
		Assert.Contains("Flurry: Game Start\nGCM: badge cleared\nscene: ModeSelect", Log);
	}

	[Fact]
	public void DropDownSlidesTowardItsEndAndGoesAfterTwelveSeconds()
	{
		Run("wait 5.1");
		dropdownlist list = Find<dropdownlist>();
		Run("wait 1");
		// One second after it appears, the list sits part way along its slide.
		Assert.InRange(list.transform.position.y, 0.1f, 9f);
		Run("wait 10.8");
		Assert.NotNull(GameObject.Find("dropdownlist"));
		Run("wait 0.3");
		// The list goes between 16.9 and 17.2 s after launch.
		Assert.Null(GameObject.Find("dropdownlist"));
	}

	[Fact]
	public void ModeSelectOpensParkingAndTheTimeTrialOnlyFromTwentyStars()
	{
		Run("prefs lvl1 9", "prefs lvl20 10", "prefs lvl21 3", "wait 6", "send MatchManager play");
		ModeSelectHelp help = Find<ModeSelectHelp>();
		Run("send ModeSelectHelp ToggleHelp");
		Assert.Equal(new[] { false, true, false }, new[] { help.Modes, help.Help, help.TotalStars }.Select(o => o.activeSelf));
		Run("send ModeSelectHelp ToggleHelp");
		Assert.Equal(new[] { true, false, true }, new[] { help.Modes, help.Help, help.TotalStars }.Select(o => o.activeSelf));

		// The trial's own lvl21 stars do not count. Lvl1's 9 plus lvl20's 10 make 19, which keeps
		// ModeSelect, while 11 for lvl20 makes 20 and loads lvl21.
		Run("send MatchManager playTrial", "wait 0.1");
		Assert.Equal("ModeSelect", Application.loadedLevelName);
		Run("prefs lvl20 11", "send MatchManager playTrial");
		Assert.Equal("lvl21", Application.loadedLevelName);

		Run("send MatchManager modeSelect", "send MatchManager backToIntro");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Run("send MatchManager play", "send MatchManager playParking");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsShowSavedStarsAndLoadTheirLevel()
	{
		Run("prefs lvl3 2", "prefs unlocklvl4 1", "wait 6", "send MatchManager play", "send MatchManager playParking");
		selectlevel three = GameObject.Find("lvl3").GetComponent<selectlevel>();
		selectlevel four = GameObject.Find("lvl4").GetComponent<selectlevel>();
		// Two saved stars light the first two star objects, while lvl4, unlocked but with no
		// stars, shows none.
		Assert.Equal(new[] { true, true, false, true, false }, new[] { three.starno1, three.starno2, three.starno3, three.nextlvl, three.currentlevel }.Select(o => o.activeSelf));
		Assert.Equal(new[] { false, false }, new[] { four.starno1, four.nextlvl }.Select(o => o.activeSelf));

		MatchManager menu = Find<MatchManager>();
		Run("send MatchManager settingon");
		Assert.True(menu.settin.activeSelf);
		// BlackRight is hidden while settings are open and returns when Escape closes them.
		Assert.Null(GameObject.Find("BlackRight"));
		Run("key Escape");
		Assert.False(menu.settin.activeSelf);
		Assert.NotNull(GameObject.Find("BlackRight"));
		Run("send MatchManager settingon", "send MatchManager close");
		Assert.True(menu.levels.activeSelf);

		Run("send lvl3 OnMouseDown");
		// Pressing a level button tints it to this colour, and the level loads only on release.
		Assert.Equal((Color)new Color32(204, 149, 149, 255), three.renderer.material.color);
		Run("send lvl3 OnMouseUp");
		Assert.True(three.loading.activeSelf);
		Assert.Contains("MoPub: banner hidden\nscene: lvl3", Log);
	}
}
