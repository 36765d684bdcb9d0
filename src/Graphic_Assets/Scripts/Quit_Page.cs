/*
 * Shows a quit confirmation where QUIT exits the application, while Cancel or Escape loads level
 * 0. Start picks a GUI skin and button height by screen height, with the same thresholds as the
 * selection menus.
 */
using UnityEngine;

public class Quit_Page : MonoBehaviour {
	public GUISkin customSkin_lowres;
	public GUISkin customSkin_medres;
	public GUISkin customSkin_highres;
	private GUISkin customSkin;
	public int challenge_selected;
	int sl_w;
	int sl_h;
	public void Start () {
		if(Screen.height<630)
		{
			customSkin=customSkin_lowres;
			sl_h = 40;
			sl_w = 400;
		}
		else if(Screen.height>900)
		{
			sl_w = 600;
			sl_h = 60;
			customSkin=customSkin_highres;	
		}
		else
		{
			sl_h = 50;
			sl_w = 500;
			customSkin=customSkin_medres;
		}
	}
	
	public void OnGUI () {
		GUI.skin = customSkin;
		if(GUI.Button(new Rect(Screen.width*0.5f-150, Screen.height*0.5f, 120, sl_h-10), "QUIT")) Application.Quit();
		if(GUI.Button(new Rect(Screen.width*0.5f+30, Screen.height*0.5f, 120, sl_h-10), "Cancel")) Application.LoadLevel(0);
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(0);
		
	}
}
