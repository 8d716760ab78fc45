/*
 * Calls the star scoring and the device-size checks directly with set inputs. Stars depend on the
 * time left out of 100 and on hits, and each level keeps its best. TotalStars sums the kept stars,
 * 3 + 2 + 2 + 1 = 8, with level 1's later 1-star run adding nothing.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void StarsForTimeAndDamageKeepTheBestAndOpenTheNextLevel()
	{
		ScoreManager score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
		score.levellock = "unlocklvl9";
		ScoreManager.centpercentage = 1000;
		ScoreManager.percentage = 500;
		carparkcontrol.totalTime = 100;
		int[][] cases =
		{
			// level, time left, hits, stars won, stars kept
			new[] { 1, 60, 0, 3, 3 }, new[] { 2, 49, 0, 2, 2 }, new[] { 3, 50, 1, 2, 2 }, new[] { 4, 10, 2, 1, 1 },
			new[] { 1, 5, 3, 1, 3 },
		};
		foreach (int[] c in cases)
		{
			carparkcontrol.time = c[1];
			carparkcontrol.healthCount = c[2];
			score.Scoremanager(c[0]);
			Assert.Equal(c[3], ScoreManager.stars);
			Assert.Equal(c[4], PlayerPrefs.GetInt("lvl" + c[0]));
		}
		Assert.Equal(8, PlayerPrefs.GetInt("totalStars"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlocklvl9"));
	}

	[Fact]
	public void DeviceTypeFromTheDisplayDiagonal()
	{
		// Each diagonal in inches is the pixel diagonal over the dpi: 2203/440 ≈ 5.0 is a phone,
		// 2264/323 ≈ 7.0 and 3019/300 ≈ 10.1 are tablets, and 3414/264 ≈ 12.9 goes to the kindle
		// check.
		int[][] displays =
		{
			new[] { 1080, 1920, 440 }, new[] { 1200, 1920, 323 }, new[] { 1600, 2560, 300 }, new[] { 2048, 2732, 264 },
		};
		string[] types = { "androidPhone", "androidTAB7inches", "androidTAB10inches", "checkforkindle" };
		for (int i = 0; i < displays.Length; i++)
		{
			DisplayMetricsAndroid.WidthPixels = displays[i][0];
			DisplayMetricsAndroid.HeightPixels = displays[i][1];
			DisplayMetricsAndroid.XDPI = DisplayMetricsAndroid.YDPI = displays[i][2];
			Assert.Equal(types[i], AndroidDeviceCheck.androidDevType());
			Assert.Equal(i == 0, AndroidDeviceCheck.isAndroidPhone());
		}
		Assert.Equal(SystemInfo.deviceModel, AndroidDeviceCheck.chekDeviceName());
	}
}
