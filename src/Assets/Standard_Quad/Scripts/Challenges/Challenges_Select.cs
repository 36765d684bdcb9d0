/*
 * Menu that pages through six challenges and shows each one's name, description and stored best
 * time. Start loads the saved choice and best times, fills the text tables, and picks a skin and
 * label size from the screen height. OnGUI draws the labels and handles the buttons on each GUI
 * event. Select saves Challenge_selected, which Challenge1 reads, and loads scene 0. Cancel or
 * Escape return to scene 0 without saving.
 */
using UnityEngine;

public class Challenges_Select : MonoBehaviour {

	public GUISkin customSkin_lowres;
	public GUISkin customSkin_medres;
	public GUISkin customSkin_highres;
	
	GUISkin customSkin;

public int challenge_selected;


int sl_w;

int sl_h;

/// <summary>
/// All three tables are indexed by challenge number 0–5, with 0 for free flight. Best-time slot 0
/// is never loaded.
/// </summary>
string []Challenges_Names = new string[6];

string []Challenges_Discription = new string[6];

float [] Challenges_Best_time = new float [6] ;


	// Use this for initialization
	void Start () {
	load_values();
	Challenges_Names[0]="Free Flight (Default)";
	Challenges_Names[1]="Practice1";
	Challenges_Names[2]="Practice2";
	Challenges_Names[3]="Find Quadpad";
	Challenges_Names[4]="Find Rect and Quadpad";
	Challenges_Names[5]="Sideways Loops";
	
	Challenges_Discription[0]="Roam Around Freely Land Anywhere.";
	Challenges_Discription[1]="Take off, Climb to around 18 feets, Passthrough the Yellow Rectangle at North and Land on the Yellow Quadpad further ahead North. FPV cameras Recommended";
	Challenges_Discription[2]="Climb, Fly North and Land on Yellow Quadpad in the Tower's west opening. FPV cameras Recommended";
	Challenges_Discription[3]="Find the Quadpad in this Factory Complex and Land. Location of quadpad is randomly selected out of 10 pre defined positions during Start of Challenge. Use FPV cameras";
	Challenges_Discription[4]="Find and Fly through Yellow Rectangle and then Find the Landing Pad and Land on it.  Use FPV cameras";
	Challenges_Discription[5]="Do 5 sideways loops staying below 100 ft. and then find the randomly located Quadpad and Land on it. Its Highly recommended to Increase Roll/Pitch senstivity for this challenge. You can also turn off autostability if you are Expert.  Use FPV cameras for finding Landing Pad";
	
// for Screens lower than 630 

	if(Screen.height <630)
	{
	// Heights below 630 get the low-res skin with 400×40 labels, heights above 900 the high-res
	// skin with 600×60, and anything between the medium skin with 500×50.
	customSkin = customSkin_lowres;
	sl_h=40;
	sl_w=400;	
	}
	
	
	
	else if(Screen.height >900)
	{
	
	sl_w=600;
	sl_h=60;
	customSkin = customSkin_highres;
		
	}
		
	else
	{
	sl_h=50;
	sl_w=500;
	customSkin = customSkin_medres;
		
	}
	
	
	}
	


void OnGUI () {
		

GUI.skin = customSkin;


// Labels are centred: x is half the screen width minus half of sl_w. For a width of 1280 and sl_w
// of 500, x is 390.
GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f , 50, sl_w, (sl_h - 10)), Challenges_Names[challenge_selected]);
// Free flight has no timer, so no best time is shown for it. A challenge never completed shows
// 0.00.
if(challenge_selected!=0)
GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f , 100, sl_w, (sl_h - 10)), "Best Time: " +Challenges_Best_time[challenge_selected].ToString("f2"));

GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f , 170, sl_w, (sl_h * 4.2f)), Challenges_Discription[challenge_selected]);




// Next and Prev wrap round the range 0–5.
if (GUI.Button(new Rect(Screen.width*0.5f + 100, Screen.height - 120, 120, ( sl_h -10)), "Next")) {
          if(challenge_selected ==5)challenge_selected=0; else challenge_selected++;
        }
		
  if (GUI.Button(new Rect(Screen.width*0.5f - 220, Screen.height - 120, 120, ( sl_h -10)), "Prev.")) {
          if(challenge_selected ==0)challenge_selected=5; else challenge_selected--;
        }

// Only Select writes the choice; load_values reads it back the next time this screen opens.
if (GUI.Button(new Rect(Screen.width*0.5f - 60, Screen.height - 120, 120, ( sl_h -10)), "Select")) {

save_values();
Application.LoadLevel(0);

}

if (GUI.Button(new Rect(Screen.width*0.5f - 60, Screen.height - 60, 120, ( sl_h -10)), "Cancel")) {

Application.LoadLevel(0);

}


if(Input.GetKeyDown(KeyCode.Escape))
{

Application.LoadLevel(0);
}

		

}




public void load_values()
{

		challenge_selected = PlayerPrefs.GetInt("Challenge_selected"); 
		
		Challenges_Best_time[1]=PlayerPrefs.GetFloat("Challenge_1_Best_time");
			Challenges_Best_time[2]=PlayerPrefs.GetFloat("Challenge_2_Best_time");
		Challenges_Best_time[3]=PlayerPrefs.GetFloat("Challenge_3_Best_time");
		Challenges_Best_time[4]=PlayerPrefs.GetFloat("Challenge_4_Best_time");
		Challenges_Best_time[5]=PlayerPrefs.GetFloat("Challenge_5_Best_time");
		
		
		
}


public void save_values()
{
PlayerPrefs.SetInt("Challenge_selected",challenge_selected);


}


}
