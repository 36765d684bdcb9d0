/*
 * Turns the FPV camera with a joystick. Each fixed step adds the stick offset to a running pitch
 * total and a running yaw total, clamps both, and writes them into the local Euler angles. Roll is
 * left as it is.
 */
using UnityEngine;

public class Camera_rotate : MonoBehaviour {

  
 public Transform joystick_Center;


float up_down;
float right_left;

float up_down_a;
float right_left_a;


bool reset_cam;

	// Use this for initialization
	void Start () {
	
	}
	



void FixedUpdate () {




// The vertical axis is negated so pushing the stick up gives a negative x angle, which tilts the
// camera up.
up_down= -joystick_Center.GetComponent<Joystick_Camera_FPV>().position.y; 

right_left = joystick_Center.GetComponent<Joystick_Camera_FPV>().position.x;


		// The totals add up over time, so a held stick keeps turning the camera: 2 per step
		// reaches the 60 yaw limit after 30 steps and then holds there.
		right_left_a = Mathf.Clamp(right_left + right_left_a, -60, 60);
		 up_down_a = Mathf.Clamp(up_down + up_down_a, -85, 85);
		
		transform.localEulerAngles = new Vector3( up_down_a, transform.localEulerAngles.y, transform.localEulerAngles.z);
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,right_left_a, transform.localEulerAngles.z);
			
			
			
// The reset flag is read after the angles are applied, so the zeroed totals take effect on the
// next fixed step.
reset_cam=joystick_Center.GetComponent<Joystick_Camera_FPV>().reset_cam;
if(reset_cam)
{

up_down_a =0;
right_left_a=0;



}




}
}
