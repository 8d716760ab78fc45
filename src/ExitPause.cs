using UnityEngine;

public class ExitPause : MonoBehaviour {
	//While true the level clock stands (the lvl1 tutorial holds it).
	public static bool disabletime;
	//True while the feedback screen is open.
	public static bool disablebtns;
	public GameObject rateUsPopUp;
	public GameObject noNetworkPopUp;
	private static ExitPause instance;
	void Awake () {
		instance = this;
	}
	public static void ShowRateUsPopUp(){
		instance.rateUsPopUp.SetActive(true);
	}
	public static void NoNetworkpopup(){
		instance.noNetworkPopUp.SetActive(true);
	}
}
