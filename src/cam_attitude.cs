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
		float num;
		Rect rect;
		num = 0.5f - display_size_w / UnityBuiltins.parseFloat(Screen.width) * 0.5f;
		Rect rect2;
		rect = camera.rect;
		float x;
		rect2 = rect;
		rect2.x = x = num;
		camera.rect = rect2;
		float num2;
		Rect rect3;
		Rect rect4;
		num2 = display_size_w / UnityBuiltins.parseFloat(Screen.width);
		rect3 = camera.rect;
		float width2;
		rect4 = rect3;
		rect4.width = width2 = num2;
		camera.rect = rect4;
		float num3;
		Rect rect5;
		Rect rect6;
		num3 = display_size_h / UnityBuiltins.parseFloat(Screen.height);
		rect5 = camera.rect;
		float height2;
		rect6 = rect5;
		rect6.height = height2 = num3;
		camera.rect = rect6;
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
