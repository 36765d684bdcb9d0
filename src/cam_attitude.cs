/*
 * Sizes the attached camera's viewport according to three screen-height tiers and centers it
 * horizontally. It also switches the camera off when the "Attitude_Indicator" preference reads
 * "Off", after storing "On" if the key is missing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class cam_attitude : MonoBehaviour
{
	private string att_ind;
	private int display_size_w;
	private int display_size_h;
	public cam_attitude()
	{
		display_size_w = 300;
		display_size_h = 300;
	}

	public virtual void Start()
	{
		if (Screen.height > 900)
		{
			display_size_w = 500;
			display_size_h = 450;
		}
		else if (Screen.height > 700 && Screen.height <= 900)
		{
			display_size_w = 400;
			display_size_h = 350;
		}
		else
		{
			display_size_w = 300;
			display_size_h = 280;
		}
		// Rect is a struct, so each field is changed on a copy that is then assigned back.
		Rect rect = camera.rect;
		// For a 1920-pixel-wide screen and a width of 500, x is 0.5 - 0.2604*0.5 ≈ 0.37, which
		// centers the view.
		rect.x = 0.5f - display_size_w / UnityBuiltins.parseFloat(Screen.width) * 0.5f;
		camera.rect = rect;
		Rect rect2 = camera.rect;
		rect2.width = display_size_w / UnityBuiltins.parseFloat(Screen.width);
		camera.rect = rect2;
		Rect rect3 = camera.rect;
		rect3.height = display_size_h / UnityBuiltins.parseFloat(Screen.height);
		camera.rect = rect3;
		if (!PlayerPrefs.HasKey("Attitude_Indicator"))
		{
			PlayerPrefs.SetString("Attitude_Indicator", "On");
		}
		att_ind = PlayerPrefs.GetString("Attitude_Indicator");
		if (att_ind == "Off")
		{
			camera.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
