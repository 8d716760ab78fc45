using UnityEngine;

public class preload : MonoBehaviour {
	//Unity functions to "load" the game... no real loading or anything way faster and simpler look for people with old hardware.
	public SpriteRenderer[] bars;
	public bool finished;
	public int count;

	void Start () {
		count=0;
		// One bar is lit each second. After five bars the main menu loads, so bars needs at least
		// five entries.
		InvokeRepeating("fill",1,1);
	}
	void Update () {
		if (count == 5) {
			finished=true;
			CancelInvoke("fill");
			Application.LoadLevel("MainMenu");
		}
	}
	void fill()
	{
		if(!finished){
			bars[count].enabled=true;
			count++;
		}
	}
}
