// Stand-in for the car physics package: no physics. The steering follows Input's Horizontal axis and the
// host sets the drag force in place of the simulation.
using UnityEngine;

public class AxisCarController : MonoBehaviour
{
	public float steering;

	void Update ()
	{
		steering = Input.GetAxis("Horizontal");
	}
}

public class MobileCarController : MonoBehaviour
{
}

public class AerodynamicResistance : MonoBehaviour
{
	public float dragForce;
}
