/*
 * Spins myTransform about Z each frame: raw horizontal input turns it a degree per frame, full
 * steering adds maxTurnAngle times 1.8 degrees a second, and zero steering snaps it back level.
 */
using UnityEngine;

public class steering : MonoBehaviour
{
		private const int rotAngle = 270;
		private const float ONE_UPON_ROTANGLE = 1f / rotAngle;
		public float firstAngle= 0;
		public float myFirstAngle = 0;
		public float previousAngle = 0;
		public float angleSum =0;
		public Transform myTransform;
		public GameObject myGO;
		public float maxTurnAngle = 40;
		private bool stoppedBlinking;
		public bool RemoveSteeringControl;
		public AxisCarController steer;
		public float anglerotate;
		private Camera HUDCam;

	void Start ()
	{
			HUDCam = GameObject.Find ("HUDCam").camera;
			InvokeRepeating ("CheckWheel", 0.1f, 1 / 30f);
	}
	
	void CheckWheel()
	{
		
	}
	
	void Update () {
		myTransform.Rotate (0, 0, -Input.GetAxisRaw ("Horizontal"));
		float angle = transform.eulerAngles.z;
		// With steering at 1 and the default maxTurnAngle of 40, this turns it by -72 degrees a
		// second.
		if (this.steer.steering == 1.0f) {
			angle = -maxTurnAngle;
			myTransform.Rotate(0,0,angle*1.8f*Time.deltaTime);
				} else if (this.steer.steering == -1.0f) {
			angle = maxTurnAngle;
			myTransform.Rotate(0,0,angle*1.8f*Time.deltaTime);
				} else {
					angle=0;
				myTransform.rotation = Quaternion.Euler (0, 0, angle);
		}
	}
}
