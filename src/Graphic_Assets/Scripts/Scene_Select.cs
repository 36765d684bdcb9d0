/*
 * Lets the player browse three scenes and either select an owned one, buy it, or try it for a
 * limited time. Start loads purchase flags, trial flags, trial times and the saved scene from
 * PlayerPrefs, and sizes the GUI by screen height. OnGUI cycles scene_selected, draws the matching
 * buttons and turns the scene transform toward the chosen scene. Only the scene index is written
 * back, by save_values, before level 0 is loaded.
 */
using UnityEngine;

public class Scene_Select : MonoBehaviour {
	public GUISkin customSkin_lowres;
	public GUISkin customSkin_medres;
	public GUISkin customSkin_highres;
	private GUISkin customSkin;
	public Transform scene;
	/// <summary>
	/// Read from PlayerPrefs and used directly as an index into the three-element arrays, so it is
	/// expected to be 0 to 2.
	/// </summary>
	public int scene_selected;
	int sl_w;
	int sl_h;
	int[] isPurchased = new int[3];
	int[] isTrial = new int[3];
	int[] Trial_Time = new int[3];
	string[] Scene_Names = new string[3];
	string[] Scene_Dis = new string[3];
	public void Start () {
		load_values();
		Scene_Names[0]="Old Factory";
		Scene_Names[1]="Paradise Island";
		Scene_Names[2]="Open Sea";
		Scene_Dis[0]="Default Scene";
		Scene_Dis[1]="This Scene  requires High end devices to run smoothly. Please try before buying.";
		Scene_Dis[2]="This Scene might not work smoothly on Lower end devices. Please try before buying.";
		if(Screen.height<630)
		{
			customSkin=customSkin_lowres;
			sl_h = 40;
			sl_w = 500;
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
		GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,50 , sl_w, sl_h-10), Scene_Names[scene_selected]);
		GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,80, sl_w, sl_h+sl_h), Scene_Dis[scene_selected]);
		if(GUI.Button(new Rect(Screen.width*0.5f+100, Screen.height-120, 120, sl_h-10), "Next Scene")) if(scene_selected==2) scene_selected=0; else scene_selected++;
		if(GUI.Button(new Rect(Screen.width*0.5f-220, Screen.height-120, 120, sl_h-10), "Prev. Scene")) if(scene_selected==0) scene_selected=2; else scene_selected--;
		if(isPurchased[scene_selected]==1)
		{
			if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-120, 120, sl_h-10), "Select"))
			{
				save_values();
				Application.LoadLevel(0);
			}
		}
		else 
		{
			if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-120, 120, sl_h-10), "Buy")) Application.LoadLevel(8);
			// An isTrial value of 0 means the trial is still open. The remaining seconds are 120
			// minus the stored time, for example 120 − 45 = 75, and Try saves the scene and loads
			// level 0 just as Select does. Otherwise a "Trial Over" button is drawn whose click
			// does nothing.
			if(isTrial[scene_selected]==0)
			{
				GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,Screen.height-220, sl_w, sl_h-10), "Trial time left "+(120-Trial_Time[scene_selected]).ToString()+" Sec.");
				if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-180, 120, sl_h-10), "Try"))
				{
					save_values();
					Application.LoadLevel(0);
				}
			}
			else GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-180, 120, sl_h-10), "Trial Over");
		}
		if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-60, 120, sl_h-10), "Cancel")||Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(1);
		// The three scenes set the transform's y angle 120 degrees apart, at 60, 180 and 300,
		// leaving x and z unchanged.
		if(scene_selected==0)
		{
			float tmpY  = 60;
			Vector3 orie = scene.eulerAngles;
			orie.y = tmpY;
			scene.eulerAngles=orie;
		}
		if(scene_selected==1)
		{
			float tmpY  = 180;
			Vector3 orie = scene.eulerAngles;
			orie.y = tmpY;
			scene.eulerAngles=orie;
		}
		if(scene_selected==2)
		{
			float tmpY  = 300;
			Vector3 orie = scene.eulerAngles;
			orie.y = tmpY;
			scene.eulerAngles=orie;
		}
	}
	
	public void load_values()
	{
		isPurchased[0]=PlayerPrefs.GetInt("Scene_Purchased_S0");
		isPurchased[1]=PlayerPrefs.GetInt("Scene_Purchased_S1");
		isPurchased[2]=PlayerPrefs.GetInt("Scene_Purchased_S2");
		scene_selected = PlayerPrefs.GetInt("Scene");
		isTrial[0]=PlayerPrefs.GetInt("Scene_Try_S0");
		isTrial[1]=PlayerPrefs.GetInt("Scene_Try_S1");
		isTrial[2]=PlayerPrefs.GetInt("Scene_Try_S2");
		Trial_Time[0]=PlayerPrefs.GetInt("Scene_Try_Time_S0");
		Trial_Time[1]=PlayerPrefs.GetInt("Scene_Try_Time_S1");
		Trial_Time[2]=PlayerPrefs.GetInt("Scene_Try_Time_S2");
	}
	
	/// <summary>
	/// Only the scene index is stored; trial times and flags are written by Scene_Load, Reset and
	/// Settings.
	/// </summary>
	public void save_values()
	{
		PlayerPrefs.SetInt("Scene", scene_selected);
	}
}
