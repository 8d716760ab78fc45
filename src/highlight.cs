using UnityEngine;

public class highlight : MonoBehaviour {
	//using unity functions to count half-second ticks for the cursor sprite in the last level.
	public int count;
	public SpriteRenderer slot;
	public GameObject arrowpoint;
	void Start () {
		count = 0;
		// The count rises every half second after a one-second delay, so its parity flips twice a
		// second.
		InvokeRepeating("add",1,0.5f);
	}

	void Update () {
		if (count % 2 == 0) {
		} 
		else if (count % 2 == 1) {
		}
	}
	void add(){
		count++;
	}
}
