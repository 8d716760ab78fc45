using UnityEngine;

public class Onoffsound : MonoBehaviour {
	//True while sound is switched on ("Sound" is 1 by default).
	public static bool switching = true;
}
