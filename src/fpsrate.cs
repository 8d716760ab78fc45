using UnityEngine;

public class fpsrate : MonoBehaviour {
	//This acts like a singleton/DDOL where the script stays on throughout the app.
	//Using this to control fps rate when needed.
	void Start () {
		// Keeps this object alive across scene loads.
		DontDestroyOnLoad (gameObject); 
	}
	void Update () {
		Application.targetFrameRate = 30;
	}
}
