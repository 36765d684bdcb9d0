/*
 * Places a settings button at the top of the screen, right of center, with the same size steps as
 * the reset button. When it is tapped, or on the "Settings" input, it adds the time spent since
 * Start to the current trial scene's stored time, if that time is under 120 seconds, then loads
 * level 1.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	private int scene_selected;
	private int Trial_Time_1;
	private int Trial_Time_2;
	private float scene_time;
	int height_pos;
	int width_pos;
	public void Start () {
		// The height tiers are above 900, 701 to 900, and 700 or less, which differ from the
		// 630/900 split used by the menu skins.
		if(Screen.height>900)
		{
			float tmpWidth  = 200;
			Rect size = guiTexture.pixelInset;
			size.width = tmpWidth;
			guiTexture.pixelInset = size;
			float tmpHeight  = 60;
			size = guiTexture.pixelInset;
			size.height = tmpHeight;
			guiTexture.pixelInset = size;
			width_pos = 225;
			height_pos = 15;
		}
		else if(Screen.height>700 && Screen.height<=900)
		{
			float tmpWidth  = 170;
			Rect size = guiTexture.pixelInset;
			size.width = tmpWidth;
			guiTexture.pixelInset = size;
			float tmpHeight  = 50;
			size = guiTexture.pixelInset;
			size.height = tmpHeight;
			guiTexture.pixelInset = size;
			width_pos = 175;
			height_pos = 12;
		}
		else
		{
			float tmpWidth  = 135;
			Rect size = guiTexture.pixelInset;
			size.width = tmpWidth;
			guiTexture.pixelInset = size;
			float tmpHeight  = 45;
			size = guiTexture.pixelInset;
			size.height = tmpHeight;
			guiTexture.pixelInset = size;
			width_pos = 150;
			height_pos = 10;
		}
		// Adding width_pos puts the button right of center: a 1280×800 screen gives x = 640 − 85 +
		// 175 = 730.
		float tmpX  = (Screen.width/2)-(guiTexture.pixelInset.width/2)+width_pos;
		Rect pos_X = guiTexture.pixelInset;
		pos_X.x = tmpX;
		guiTexture.pixelInset=pos_X;
		float tmpY  = height_pos;
		Rect pos_Y = guiTexture.pixelInset;
		pos_Y.y = tmpY;
		guiTexture.pixelInset=pos_Y;
		scene_selected = PlayerPrefs.GetInt("Scene");
		Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
		Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
		scene_time = Time.time;
	}
	
	public void Update () {
		if(Input.touchCount>0)
		{
			for(int i=0; i<Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) execute_settings();
			}
		}
		if(Input.GetButtonDown("Settings")) execute_settings();
	}
	
	public void execute_settings () {
		// The elapsed time is truncated to whole seconds, and a stored value already at 120 or
		// more is left as is.
		if(scene_selected==1&&Trial_Time_1<120) PlayerPrefs.SetInt("Scene_Try_Time_S1", (int) (Trial_Time_1+(Time.time-scene_time)));
		if(scene_selected==2&&Trial_Time_2<120) PlayerPrefs.SetInt("Scene_Try_Time_S2", (int) (Trial_Time_2+(Time.time-scene_time)));
		Application.LoadLevel(1);
	}
}
