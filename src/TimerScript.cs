using UnityEngine;

public class TimerScript : MonoBehaviour {
	public GameObject[] timers;
	/// <summary>
	/// Shows timer n alone; an n outside the array hides every timer.
	/// </summary>
	public void activateTimer(int n){
		for(int i=0;i<timers.Length;i++){
			timers[i].SetActive(i==n);
		}
	}
	public void deactivateAll(){
		for(int i=0;i<timers.Length;i++){
			timers[i].SetActive(false);
		}
	}
}
