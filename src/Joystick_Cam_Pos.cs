/*
 * Sizes a joystick camera's viewport to a square of 200, 300 or 400 pixels, chosen by screen
 * width, at the left edge or, with is_cam_right, the right edge. It deactivates the object when
 * Controller_Status is 1, and deactivates the right-hand one in input mode 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Joystick_Cam_Pos : MonoBehaviour {

public bool is_cam_right = false;
private int pixel_width;

private int input_mode;
private int cont_status;

public void Start () {
input_mode = PlayerPrefs.GetInt("Input_mode");
cont_status = PlayerPrefs.GetInt("Controller_Status");

if (cont_status == 1)
	transform.gameObject.SetActive(false);

if (input_mode == 5 && is_cam_right)
	transform.gameObject.SetActive(false);

if (Screen.width < 1024)
	 pixel_width = 200;
else if (Screen.width > 1500)
	 pixel_width = 400;
else
	 pixel_width = 300;
	 
	if(is_cam_right)
	{
		// At 1280 wide, 300/1280 = 0.234, so the right viewport starts at x 0.766.
		float xSec = 1 - ((pixel_width/(float)Screen.width));
		Rect cam_rectRight = transform.camera.rect;
		cam_rectRight.x = (xSec);
		transform.camera.rect = cam_rectRight;
	}

float xPercentLeft = pixel_width/(float)Screen.width;
Rect cam_rectLeft = transform.camera.rect;
cam_rectLeft.width = (xPercentLeft);
transform.camera.rect = cam_rectLeft;

// The height is divided by the screen height, so at 1280x800 the view is 300/800 = 0.375 high, a
// square in pixels.
float yPercentLeft = pixel_width/(float)Screen.height;
Rect cam_rect = transform.camera.rect;
cam_rect.height = (yPercentLeft);
transform.camera.rect = cam_rect;
}

public void Update () {
}
}
