/*
 * Turns either a game controller or one finger on the stick's screen texture into a position from
 * -1 to 1 on each axis. Update picks the source from the saved Controller_Status setting.
 * follow_touch claims the first finger that begins on the texture and follows only that finger
 * until it lifts, which zeroes the position.
 */
using System;
using UnityEngine;
[Serializable]
public class Joystick : MonoBehaviour
{
	public Vector2 position;
	public bool is_joystick_right;
	protected int began_tap_count;
	private int finger_id;
	private string[] axis_names;
	public Joystick()
	{
		finger_id = -1;
		axis_names = new string[] { "", "Horizontal", "Vertical", "Third_Axis", "Fourth_Axis", "Fifth_Axis", "Sixth_Axis", "Seventh_Axis", "Eighth_Axis", "Ninth_Axis", "Tenth_Axis" };
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("Controller_Status") == 1)
		{
			string side = is_joystick_right ? "Right" : "Left";
			position.x = controller_axis(side + "_Horizontal_Joy");
			position.y = controller_axis(side + "_Vertical_Joy");
		}
		else
		{
			follow_touch();
		}
	}

	public virtual float controller_axis(string joy)
	{
		// The saved number for this axis picks the input axis, and the saved _Inv value multiplies
		// it, so -1 flips its sign.
		return Mathf.Clamp(Input.GetAxis(axis_names[PlayerPrefs.GetInt(joy)]) * PlayerPrefs.GetInt(joy + "_Inv"), -1, 1);
	}

	public virtual void follow_touch()
	{
		began_tap_count = 0;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (finger_id < 0 && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				finger_id = touch.fingerId;
				began_tap_count = touch.tapCount;
			}
			if (touch.fingerId != finger_id)
			{
				continue;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				finger_id = -1;
				position = Vector2.zero;
			}
			else
			{
				Rect inset = guiTexture.pixelInset;
				// The offset from the inset's centre is divided by half its size: with a 300-pixel
				// inset at (0, 0), a touch at x 225 gives (225 - 150) / 150 = 0.5.
				position.x = Mathf.Clamp((touch.position.x - inset.center.x) / (inset.width * 0.5f), -1, 1);
				position.y = Mathf.Clamp((touch.position.y - inset.center.y) / (inset.height * 0.5f), -1, 1);
			}
		}
	}
}
