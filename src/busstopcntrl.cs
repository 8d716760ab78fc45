using UnityEngine;

public class busstopcntrl : MonoBehaviour {
	//True while this wheel is in the parking spot.
	public bool parkcheck;
	void OnTriggerEnter(Collider spot){
		if(spot.gameObject.tag=="reached"){
			parkcheck=true;
		}
	}
	void OnTriggerExit(Collider spot){
		if(spot.gameObject.tag=="reached"){
			parkcheck=false;
		}
	}
}
