using UnityEngine;

public class Joystick_Camera_FPV : Joystick {

public bool reset_cam;

	// The look stick follows only the touch; a double tap on it centres the FPV camera for one frame.
	public override void Update () {
		follow_touch();
		reset_cam = began_tap_count == 2;
	}
}
