using UnityEngine;

public class selectlevel : MonoBehaviour {
	public string levelname;
	public string nextlevel;
	public string level;
	public GameObject starno1;
	public GameObject starno2;
	public GameObject starno3;
	public GameObject nextlvl;
	public GameObject currentlevel;
	public GameObject loading;
	//Used to handle the Google ADs and the Flurry Analytics tool
	public CustomGoogleAd cga;
	public static bool OnceClick = false;
	private Color initialColor;
	void Awake(){
		GameObject temp = GameObject.Find ("CustomGoogleAd");
		if (temp != null) {
			cga = temp.GetComponent<CustomGoogleAd>();
		}
		// Opaque white, used to undo the pressed tint.
		initialColor=new Color32(255, 255, 255, 255);
		stardisplay ();
		// For "lvl20" the next-level unlock step is skipped.
		if(levelname!="lvl20"){
			unlocked();
		}
	}
	void unlocked(){
		//Unlock the Text for the Next Level
		//The PlayerPrefs process returns an "int", a value of 1 means the next level is unlocked
		if (PlayerPrefs.GetInt (nextlevel, 0) == 1) {
			currentlevel.SetActive(false);
			nextlvl.SetActive(true);
		}
	}
	void levellocked(){

	}
	/// <summary>
	/// Stars come from the PlayerPrefs value stored under levelname. Zero, a missing key or any
	/// value above 3 shows no stars, so the star objects must start inactive.
	/// </summary>
	void stardisplay ()
	{       
		int count = PlayerPrefs.GetInt (levelname);
		switch (count) {
		case 1:
			starno1.SetActive(true);
			break;
		case 2:
			starno1.SetActive(true);
			starno2.SetActive(true);
			break;
		case 3:
			starno1.SetActive(true);
			starno2.SetActive(true);
			starno3.SetActive(true);
			break;
		default:
			break;
		}

	}
	// Touch for button control
	void OnMouseDown(){
		if (Input.touchCount == 1) {
			ButtonDown();
		}
		ButtonDown();
	}
	// Release for button control
	void OnMouseUp(){		
		if (Input.touchCount == 1) {
			ButtonUp();
		} else {
			ButtonUp();
		}
	}
	void ButtonDown () {
		renderer.material.color = new Color32(204, 149, 149, 255);
	}
	void ButtonUp () {
		// OnceClick is static and flips on every release, so across all level buttons the event is
		// logged on every other release.
		if (!OnceClick) {
			FlurryHelper.LogEvent (level);
			OnceClick = true;
		} else {
			OnceClick=false;
		}
		renderer.material.color = initialColor;
		// The banner is hidden before the loading screen and scene change.
		MoPubAndroid.hideBanner (true);
		loading.SetActive (true);
		Application.LoadLevel (levelname);
	}
}
