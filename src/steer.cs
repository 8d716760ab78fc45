/*
 * Turns this object about Z by horizontal input while the AxisCarController steering is exactly 1
 * or -1, and eases it back to zero otherwise.
 */
using UnityEngine;

public class steer : MonoBehaviour {
				public static float turnAngle;
				private Camera HUDCam;
				public AxisCarController steers;
				private bool driving = true;

				void Start () {
								HUDCam = GameObject.Find ("HUDCam").camera;
				}

				void Update () {
					if (steers.steering == -1 || steers.steering == 1) {
						driving=true;
					}
					else{
						driving=false;
					}
					if (driving) {
						turnAngle -= Input.GetAxis ("Horizontal") * 100 * Time.deltaTime;
						// Full input adds 100 degrees a second, so the 150-degree limit is reached
						// after 1.5 seconds.
						turnAngle = Mathf.Clamp (turnAngle, -150, 150);
						gameObject.transform.localEulerAngles = new Vector3 (0, 0, turnAngle);

					} else {
						turnAngle = 0;
						gameObject.transform.rotation = Quaternion.Lerp (gameObject.transform.rotation, Quaternion.Euler (new Vector3 (0, 0, turnAngle)), Time.deltaTime * 5f);
					}
						
			}
}
