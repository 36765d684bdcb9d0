/*
 * On Escape, the seconds spent here are added to the saved try time of scene 1 or 2 while that
 * time is under 120, and level 6 is loaded.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Exit : MonoBehaviour
{

private int scene_selected; 
private int Trial_Time_1;
private int Trial_Time_2;
private float scene_time;

public void Start () {
	 scene_selected = PlayerPrefs.GetInt("Scene");
	 Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
	 Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
	 scene_time = Time.time;

}

public void Update () {
	if(Input.GetKeyDown(KeyCode.Escape)){
	// Example: a saved 100 plus 30.7 s here stores 130, because the cast drops the fraction.
	if(scene_selected == 1 && Trial_Time_1 < 120)
		PlayerPrefs.SetInt("Scene_Try_Time_S1",(int)(Trial_Time_1+((Time.time-scene_time))));
	if(scene_selected == 2 && Trial_Time_2 < 120)
		PlayerPrefs.SetInt("Scene_Try_Time_S2",(int)(Trial_Time_2+((Time.time-scene_time))));
	Application.LoadLevel(6);
	}
}
}
