/*
 * Toggles the mode-select screen between the mode list and help, hiding the star total while help
 * is shown.
 */
using UnityEngine;

public class ModeSelectHelp : MonoBehaviour {

	public GameObject Modes;
	
	public GameObject Help;

	public GameObject TotalStars;

	void Start () {
	
	}

	void Update () {
	
	}
	
	void ToggleHelp()
	{
		if(Modes.activeSelf)
		{
			Modes.SetActive(false);
			Help.SetActive(true);
			TotalStars.SetActive(false);
		}
		else
		{
			Modes.SetActive(true);
			Help.SetActive(false);
			TotalStars.SetActive(true);
		}
	}
}
