using UnityEngine;

public class SoundController : MonoBehaviour {
	//True while the music plays; the end screens take it over.
	public static bool isplayed = true;
}
