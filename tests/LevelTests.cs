/*
 * Plays levels through the menus by typed commands and checks what the player meets. That covers
 * the clock and its colour, damage, winning by parking, star unlocks, pause and the end-screen
 * buttons, first-play help, sharing, the rate-us popup, feedback, the back key and the HUD wheels.
 * Most tests start from PlayLevel, which saves ShowTutorial first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void ClockShowsTheLimitTurnsRedAtTenAndTimesOut()
	{
		PlayLevel(1);
		GUIText clock = Find<carparkcontrol>().timed;
		Assert.Equal("1:05", clock.text);
		// Level 1 starts at 1:05, and after 54.5 more seconds it still reads 0:11 in white. One
		// second later it reads 0:10 and turns red, so red starts at ten seconds left.
		Run("wait 54.5");
		Assert.Equal("0:11", clock.text);
		Assert.Equal(Color.white, clock.color);
		Run("wait 1");
		Assert.Equal("0:10", clock.text);
		Assert.Equal(Color.red, clock.color);
		Run("wait 11");
		Assert.Equal("Time Out", Find<carparkcontrol>().res);
		Assert.True(Find<MatchManager>().lost.activeSelf);
		Assert.Contains("Flurry: TP - Lose Level 1 [ Reason to Lose, Time Out, Taxi Used , Taxi]", Log);
	}

	[Fact]
	public void HitsTakeAHealthBarEachAfterThreeSecondsAndTheThirdLoses()
	{
		PlayLevel(2);
		carparkcontrol taxi = Find<carparkcontrol>();
		// The second hit comes 2.8 s after the first, inside three seconds, so only one hit has
		// counted and the bars show that.
		Run("hit Taxi Obstacles", "wait 2.8", "hit Taxi Obstacles");
		Assert.Equal(new[] { false, true, false }, new[] { taxi.healthbar1, taxi.healthbar2, taxi.healthbar3 }.Select(bar => bar.enabled));
		// This hit comes 3.1 s after the first, so it counts. The Parking hit lands inside the new
		// three-second window, and healthCount reads 2.
		Run("wait 0.3", "hit Taxi Obstacles", "hit Taxi Parking");
		Assert.Equal(2, carparkcontrol.healthCount);
		Run("wait 3.1", "hit Taxi Obstacles", "wait 1");
		Assert.Equal("Damage", taxi.res);
		Assert.True(Find<MatchManager>().lost.activeSelf);
	}

	[Fact]
	public void AStoppedTaxiWithFourWheelsInTheSpotWins()
	{
		PlayLevel(2);
		Run("set Taxi AerodynamicResistance dragForce 20");
		ParkTaxi();
		// With Wheel4 out of the spot the taxi is not parked, and 1.1 s brings no win; putting it
		// back in does.
		Run("set Taxi AerodynamicResistance dragForce 5", "exit Wheel4 reached", "wait 1.1");
		Assert.False(Find<MatchManager>().win.activeSelf);
		Run("enter Wheel4 reached", "wait 1.1");
		Assert.True(Find<MatchManager>().win.activeSelf);
		// Level 2's best becomes 3 stars, totalStars becomes 3 and level 3 unlocks.
		Assert.Equal(new[] { 3, 3, 1 }, new[] { "lvl2", "totalStars", "unlocklvl3" }.Select(key => PlayerPrefs.GetInt(key)));
		Assert.Contains("Flurry: TP - Win Level 2 [Stars Achieved, 3Star", Log);
	}

	[Fact]
	public void NewCarsAtFiveAndTwelveStarsAndTheTimeTrialAtTwentyEachOnce()
	{
		PlayLevel(2);
		// Level 2's 3 stars and the 2 set for lvl5 make 5, enough for the first new car.
		Run("prefs lvl5 2");
		ParkTaxi();
		Assert.True(Find<MatchManager>().newCar.activeSelf);
		Run("send MatchManager retry", "wait 0.1");
		// Parking level 2 again keeps its best of 3, so the total stays 5 and the popup is not
		// shown a second time.
		ParkTaxi();
		Assert.False(Find<MatchManager>().newCar.activeSelf);
		// Adding 7 for lvl6 reaches 12, the second car. Adding 8 for lvl7 then reaches 20, which
		// shows the time-trial popup instead of a car.
		Run("prefs lvl6 7", "send MatchManager retry", "wait 0.1");
		ParkTaxi();
		Assert.True(Find<MatchManager>().newCar.activeSelf);
		Assert.False(Find<MatchManager>().newMode.activeSelf);
		Run("prefs lvl7 8", "send MatchManager retry", "wait 0.1");
		ParkTaxi();
		Assert.True(Find<MatchManager>().newMode.activeSelf);
		Assert.False(Find<MatchManager>().newCar.activeSelf);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "unlockedOmni", "unlockedSantro", "unlockedTT" }.Select(key => PlayerPrefs.GetInt(key)));
	}

	[Fact]
	public void PauseHoldsTheClockAndTheButtonsLeaveTheLevel()
	{
		PlayLevel(2);
		GUIText clock = Find<carparkcontrol>().timed;
		// Pausing stops the count, so three paused seconds leave 1:30 while two seconds after
		// resume take off two.
		Run("send MatchManager pause", "wait 3");
		Assert.Equal("1:30", clock.text);
		Assert.True(Find<MatchManager>().pausepressed.activeSelf);
		Run("send MatchManager resume", "wait 2");
		Assert.Equal("1:28", clock.text);
		Run("send MatchManager OnApplicationFocus");
		Assert.True(MatchManager.paused);
		Run("send MatchManager retry");
		Assert.Equal(2, Log.Split("scene: lvl2").Length - 1);
		Run("send MatchManager pause", "send MatchManager modeSelect");
		Assert.Equal("ModeSelect", Application.loadedLevelName);
		Run("send MatchManager playParking", "click lvl19", "wait 0.1");
		ParkTaxi();
		Run("send MatchManager nextlevel");
		Assert.Equal("lvl20", Application.loadedLevelName);
		ParkTaxi();
		// After lvl20, next level leads to ModeSelect rather than to lvl21, the time trial.
		Run("send MatchManager nextlevel");
		Assert.Equal("ModeSelect", Application.loadedLevelName);
		Run("send MatchManager playParking", "click lvl4", "wait 0.1", "key Escape");
		Assert.True(MatchManager.paused);
		Run("send MatchManager levelselect");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run("click lvl4", "wait 0.1", "send MatchManager fromfirst");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void FirstPlayOfLevelOneShowsTheHelpOnceAndHoldsTheClock()
	{
		// Without PlayLevel's saved ShowTutorial, the first entry to level 1 shows the help, and
		// the clock stays at 1:05 while it is up.
		Run("wait 6", "send MatchManager play", "send MatchManager playParking", "click lvl1", "wait 3");
		MatchManager match = Find<MatchManager>();
		Assert.True(match.helpscreen.activeSelf);
		Assert.Equal("1:05", Find<carparkcontrol>().timed.text);
		Run("send MatchManager skipHelp", "wait 2");
		Assert.Equal("1:03", Find<carparkcontrol>().timed.text);
		Run("send MatchManager retry", "wait 1");
		Assert.False(Find<MatchManager>().helpscreen.activeSelf);
		// Level 2 shows the depot screen for about two seconds: still up at 1.9 s and gone by 2.1
		// s.
		Run("send MatchManager levelselect", "click lvl2", "wait 1.9");
		Assert.True(Find<MatchManager>().depot.activeSelf);
		Run("wait 0.2");
		Assert.False(Find<MatchManager>().depot.activeSelf);
	}

	[Fact]
	public void SharingOpensTheAddressOrTheComposerAndOfflineTheNoNetworkPopup()
	{
		Run("wait 6", "send MatchManager facebook", "send MatchManager mail");
		Assert.Contains("OpenURL: http://share.example/appsharer/index.php?appID=com.ralnovan.mumbaitaxi&feed=FB&source=android", Log);
		Assert.Contains("Mail composer: to \"\", subject \"You must try it out!\"", Log);
		Run("online no", "send MatchManager Twitter");
		Assert.DoesNotContain("feed=Tweet", Log);
		Assert.True(Find<ExitPause>().noNetworkPopUp.activeSelf);
	}

	[Fact]
	public void RateUsPopupShowsFromTheFifthEndScreen()
	{
		PlayLevel(3);
		for (int screen = 1; screen <= 5; screen++)
		{
			ParkTaxi();
			Assert.Equal(screen == 5, Find<ExitPause>().rateUsPopUp.activeSelf);
			// The counter climbs by one per end screen and stops at 3, so screens 1 to 5 read 0,
			// 1, 2, 3, 3, and the popup appears on the fifth.
			Assert.Equal(System.Math.Min(screen - 1, 3), PlayerPrefs.GetInt("ratecounter"));
			Run("send MatchManager retry", "wait 0.1");
		}
	}

	[Fact]
	public void FeedbackHidesTheWinScreenAndCloseBringsItBack()
	{
		PlayLevel(2);
		ParkTaxi();
		MatchManager match = Find<MatchManager>();
		Run("send MatchManager feedback");
		Assert.True(match.feedbackScreen.activeSelf);
		Assert.Equal(new[] { false, false, false }, new[] { match.win, match.social, match.score }.Select(o => o.activeSelf));
		Run("send MatchManager close");
		Assert.False(ExitPause.disablebtns);
		Assert.Equal(new[] { true, true, true }, new[] { match.win, match.social, match.score }.Select(o => o.activeSelf));
	}

	[Fact]
	public void BackKeyLeavesAnEndScreenOrPauseClosesFeedbackElsePauses()
	{
		PlayLevel(2);
		Run("key Escape");
		Assert.True(Find<MatchManager>().pausepressed.activeSelf);
		Run("key Escape");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run("click lvl2", "wait 0.1");
		ParkTaxi();
		// On an end screen Escape first closes feedback back to the win screen, and a second press
		// leaves for level select.
		Run("send MatchManager feedback", "key Escape");
		Assert.False(Find<MatchManager>().feedbackScreen.activeSelf);
		Assert.True(Find<MatchManager>().win.activeSelf);
		Run("key Escape");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Run("click lvl2", "wait 0.1", "hit Taxi Obstacles", "wait 3.1", "hit Taxi Obstacles", "wait 3.1", "hit Taxi Obstacles", "wait 1", "key Escape");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void HudWheelsTurnWhileSteeringAndComeBackWithout()
	{
		PlayLevel(2);
		Transform wheel = Find<steer>().transform;
		Transform other = Find<steering>().transform;
		Run("axis Horizontal 1", "wait 2");
		Assert.Equal(-150, steer.turnAngle);
		// The stub keeps angles in 0 to 360, so a turn angle of -150 reads as 210.
		Assert.Equal(210, wheel.localEulerAngles.z, 3);
		Assert.NotEqual(0, other.eulerAngles.z);
		Run("axis Horizontal 0", "wait 2");
		Assert.True(wheel.eulerAngles.z < 0.01f || wheel.eulerAngles.z > 359.99f);
		Assert.Equal(0, other.eulerAngles.z);
	}
}
