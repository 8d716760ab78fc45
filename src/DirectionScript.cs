using UnityEngine;

public class DirectionScript : MonoBehaviour {
	//The arrows that lead to each time-trial spot, one entry a spot.
	public GameObject[] arrows;
	public void activateArrows(int spot){
		for(int i=0;i<arrows.Length;i++){
			arrows[i].SetActive(i==spot);
		}
	}
}
