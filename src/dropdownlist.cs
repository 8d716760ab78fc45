using UnityEngine;

public class dropdownlist : MonoBehaviour {
	//end position
	//using unity functions to drop down when called upon.
	public Vector3 endPoint;
	void Start(){
		// The object is removed after 12 seconds, whether or not it has arrived.
		Invoke("delet",12);
	}
	void Update(){
		// Lerping by deltaTime eases toward endPoint but never lands exactly on it.
		transform.position=Vector3.Lerp(transform.position,endPoint,Time.deltaTime);
	}
	void delet(){
		Destroy(gameObject);
	}
}
