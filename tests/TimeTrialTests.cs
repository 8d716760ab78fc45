/*
 * Plays the time trial, opened with 20 stars saved for lvl1, and checks its eleven spots in order.
 * A spot counts only when the taxi faces its heading, and each counted spot moves the shown timer,
 * parking spot and arrow on by one. It also checks the resetter, the edges of the heading windows
 * through the private isReverseParked, and the highlight counter.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TimeTrialTests : Play
{
	/// <summary>
	/// The heading of each spot in turn, in degrees about y.
	/// </summary>
	static readonly int[] headings = { 0, 270, 90, 270, 180, 270, 180, 180, 270, 90, 90 };

	static void OpenTimeTrial()
	{
		Run("prefs lvl1 20", "wait 6", "send MatchManager play", "send MatchManager playTrial", "wait 0.1");
	}

	static int Shown(GameObject[] objects)
	{
		return System.Array.FindIndex(objects, o => o.activeSelf);
	}

	[Fact]
	public void ElevenSpotsInTurnEachAtItsHeadingThenTheWin()
	{
		OpenTimeTrial();
		carparkcontrol taxi = Find<carparkcontrol>();
		Assert.Equal("0:00", taxi.timed.text);
		Run("enter Wheel1 reached", "enter Wheel2 reached", "enter Wheel3 reached", "enter Wheel4 reached");
		for (int spot = 0; spot < 11; spot++)
		{
			if (spot > 0)
			{
				// 45 degrees off the heading is outside the window, so the spot number must not
				// advance.
				Run("face Taxi " + (headings[spot] + 45), "wait 1");
				Assert.Equal(spot, taxi.timeTrialSpotNo);
			}
			Run("face Taxi " + headings[spot], "wait 1");
			Assert.Equal(spot + 1, taxi.timeTrialSpotNo);
			Assert.Equal(spot, Shown(taxi.timers.timers));
			if (spot < 10)
			{
				Assert.Equal(spot + 1, Shown(taxi.timeTrialParkingSpots));
				Assert.Equal(spot + 1, Shown(taxi.ds.arrows));
			}
		}
		Assert.True(Find<MatchManager>().win.activeSelf);
		Run("wait 2");
		Assert.Single(Log.Split('\n'), line => line == "Flurry: End Screen - Time Trial");
		Run("key Escape");
		Assert.Equal("ModeSelect", Application.loadedLevelName);
	}

	[Fact]
	public void ResetterSendsTheTaxiBackToSpotSeven()
	{
		OpenTimeTrial();
		carparkcontrol taxi = Find<carparkcontrol>();
		Run("send Taxi resetter");
		Assert.Equal(0, taxi.timeTrialSpotNo);
		Run("set Taxi carparkcontrol timeTrialSpotNo 9", "send Taxi resetter");
		Assert.Equal(7, taxi.timeTrialSpotNo);
		// From spot 9 the resetter goes back to 7, showing parking spot and arrow 7 and timer 6,
		// with only one spot shown.
		Assert.Equal(new[] { 7, 7, 6 }, new[] { Shown(taxi.timeTrialParkingSpots), Shown(taxi.ds.arrows), Shown(taxi.timers.timers) });
		Assert.Equal(1, taxi.timeTrialParkingSpots.Count(o => o.activeSelf));
		Assert.Equal(90, taxi.transform.eulerAngles.y);
	}

	[Fact]
	public void SpotHeadingWindowsAreOpenAtTheirEdges()
	{
		OpenTimeTrial();
		carparkcontrol taxi = Find<carparkcontrol>();
		MethodInfo isReverseParked = typeof(carparkcontrol).GetMethod("isReverseParked", BindingFlags.Instance | BindingFlags.NonPublic);
		int[][] cases =
		{
			// spot, heading, 1 when it counts as parked
			new[] { 0, 123, 1 }, new[] { 1, 251, 1 }, new[] { 1, 250, 0 }, new[] { 8, 289, 1 }, new[] { 5, 290, 0 },
			new[] { 2, 71, 1 }, new[] { 9, 70, 0 }, new[] { 10, 110, 0 }, new[] { 4, 161, 1 }, new[] { 6, 160, 0 },
			new[] { 7, 199, 1 }, new[] { 7, 200, 0 }, new[] { 3, 90, 0 }, new[] { 11, 5, 1 },
		};
		// Against the table's headings, each window spans 20 degrees either side with its edges
		// excluded. Spot 1 at 270 counts at 251 but not at 250, and spot 7 at 180 counts at 199
		// but not at 200.
		foreach (int[] c in cases)
		{
			Run("set Taxi carparkcontrol timeTrialSpotNo " + c[0], "face Taxi " + c[1]);
			Assert.True(c[2] == 1 == (bool)isReverseParked.Invoke(taxi, null), "spot " + c[0] + " at " + c[1]);
		}
	}

	[Fact]
	public void HighlightCountsHalfSecondsAfterTheFirst()
	{
		OpenTimeTrial();
		highlight ticks = Find<highlight>();
		Run("wait 0.8");
		// At 0.9 s after the trial opens nothing has counted, and by 2.0 s two ticks have.
		Assert.Equal(0, ticks.count);
		Run("wait 1.1");
		Assert.Equal(2, ticks.count);
	}
}
