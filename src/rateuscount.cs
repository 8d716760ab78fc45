using UnityEngine;

public class rateuscount : MonoBehaviour {
	public ExitPause rate; 
	void Start(){
		//Gets the rateus pause menu functions running.
		rate = FindObjectOfType(typeof(ExitPause)) as ExitPause;
	}

	/// <summary>
	/// The first call only creates the counter at 0. Calls two to four raise it to 3, and from the
	/// fifth call on every call shows the popup without changing the counter.
	/// </summary>
	public static void ShowRateUsPopUps()
	{
		//Check if key ratecounter exists
		if (!PlayerPrefs.HasKey ("ratecounter")) {
			PlayerPrefs.SetInt("ratecounter",0);
		}
		//the ratecounter hits 3, 3 levels done, uses a function to bring up the rateus menu.
		else if(PlayerPrefs.GetInt("ratecounter")>= 3){
			ExitPause.ShowRateUsPopUp();
		}
		//Just ups the counter if the above checks have not been met.
		else{
			PlayerPrefs.SetInt("ratecounter",PlayerPrefs.GetInt("ratecounter") + 1);
		}
		Debug.Log ("Rate Counter " + PlayerPrefs.GetInt ("ratecounter"));
	}
}
