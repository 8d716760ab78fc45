using UnityEngine;

public class CarSelection : MonoBehaviour {
	//The car in use, reported with the analytics events.
	public static string carused = "Taxi";
}
