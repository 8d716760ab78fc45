using UnityEngine;

public class ScoreManager : MonoBehaviour {
	//The level's full score and its pass mark, set by carparkcontrol.levelcheck.
	public static int centpercentage;
	public static int percentage;
	//Stars of the last win.
	public static int stars;
	//The PlayerPrefs key that opens the next level.
	public string levellock;
	/// <summary>
	/// The score is the full score times the share of time left. One star, one more at the pass mark and
	/// one more without damage; the level keeps its best.
	/// </summary>
	public void Scoremanager(int levelnumber){
		int score = centpercentage * carparkcontrol.time / carparkcontrol.totalTime;
		stars = 1;
		if (score >= percentage) {
			stars++;
		}
		if (carparkcontrol.healthCount == 0) {
			stars++;
		}
		if (stars > PlayerPrefs.GetInt ("lvl" + levelnumber)) {
			PlayerPrefs.SetInt ("lvl" + levelnumber, stars);
		}
		int total = 0;
		for (int i = 1; i < 21; i++) {
			total += PlayerPrefs.GetInt ("lvl" + i);
		}
		PlayerPrefs.SetInt ("totalStars", total);
		PlayerPrefs.SetInt (levellock, 1);
	}
}
