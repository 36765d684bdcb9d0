/*
 * Draws a resolution-scaled OnGUI screen for rebinding ten input axes to four stick roles (left
 * and right, horizontal and vertical), each either normal or inverted, and persists the result in
 * PlayerPrefs. Start loads the saved mapping, picks a size tier and skin, and sizes the popup.
 * Each frame, Update reads the raw axes and rebuilds the four public outputs by scanning the slot
 * labels in Mapped_to_. OnGUI shows a row per axis; pressing that row's "Map" records the slot in
 * Axis_int and opens Mapping_Window, where a role button relabels the slot. The role labels double
 * as the mapping itself, so the label strings in the window, Update, saveSliders and loadSliders
 * must stay identical.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Input_Mapping : MonoBehaviour {

// #
//************************************************
//WINDOWS MADE INPUT MAP*********************************************************
// #


// #
//ADDING GUI VARIABLES ************************************
// #

public GUISkin customSkin_lowres; 
/// <summary>
/// Only one of the three skins is used, chosen in Start by screen height and applied to GUI.skin on
/// every OnGUI call.
/// </summary>
public GUISkin customSkin_medres; 
public GUISkin customSkin_highres; 

// #
// seting dynamic backround 
// #

public Transform Controller_L;
/// <summary>
/// Update moves both transforms every frame, so both must be assigned in the inspector before play
/// starts.
/// </summary>
public Transform Controller_R;

/// <summary>
/// Stays unset until Start runs, so OnGUI reads it only after the tier has been picked.
/// </summary>
private GUISkin customSkin;
// #
//VARIABLES FOR DYNAMIC GUI LAYOUT******************************************************************** +
// #

private int cont_l_h_i_int = 1;
/// <summary>
/// The four cont_ values are sign multipliers, 1 for normal and -1 for inverted, applied to the raw
/// axis in Update and saved as the _Inv keys.
/// </summary>
private int cont_l_v_i_int = 1;
private int cont_r_h_i_int = 1;
private int cont_r_v_i_int = 1;
/// <summary>
/// Sizes in pixels: slider width and height, vertical row step, and button widths, all set per tier
/// in Start.
/// </summary>
private int sl_w;
private int sl_h;
private int sl_off_h;
private int bt_w;
private int bts_w;
// #
// VARIABLES FOR CONTROLLER INPUT AXIS *********************************************************+
// #
private float[] Axis_ = new float[11];
/// <summary>
/// Slot whose row "Map" button was last pressed (1 to 10), read by Mapping_Window to know which
/// slot to relabel.
/// </summary>
private int Axis_int; 
/// <summary>
/// Indexed by slot, with Axis_[slot] holding that slot's raw value; holds the role label for each
/// slot, and Update, saveSliders and the window buttons all find a role by comparing these exact
/// strings.
/// </summary>
private string[] Mapped_to_ = new string[11];
private int Mapped_int; 
/// <summary>
/// Suffix shown after the role label, either " / Inv." or empty; slots never set stay null, and C#
/// string concatenation treats null as empty.
/// </summary>
private string[] Mapped_to_inv = new string[11];



// #
// GUI WINDOW VARIABLES *********************************
// #
private Rect windowRect;
/// <summary>
/// When true, OnGUI draws only the mapping popup and hides the slider rows; the row "Map" buttons
/// and the popup's Back button flip it.
/// </summary>
private bool toggle_win;


// #
// ASSIGING FINAL VARIABLES ***************************************************** +
// #
// #####Range 0 -1 ########
public float Left_Horizontal_Joy;
/// <summary>
/// Recomputed from scratch every Update as raw axis times the role's sign, so these read 0 for any
/// role with no slot.
/// </summary>
public float Left_Vertical_Joy;
public float Right_Horizontal_Joy;
public float Right_Vertical_Joy;

// #
//INITAILIZATION FUNCTION *******************************************************
// #
public void Start(){
	// Labels are set before loading so that every slot the saved mapping does not claim shows
	// "Un-Assigned".
	for(int u=0;u<11;u++)
	Mapped_to_[u] = "Un-Assigned";
	loadSliders();
	
	// Centres a window at 75% of the screen size; at 1280x800 the rect is x=160, y=100, 960x600.
	windowRect = new Rect((Screen.width - Screen.width*.75f)*0.5f, (Screen.height - Screen.height*.75f)*0.5f, Screen.width*.75f, Screen.height*.75f);
	
	
	// Three tiers by height: below 700 is low, above 900 is high, and 700 to 900 inclusive is
	// medium.
	if (Screen.height<700) // Low Resolution !!
			{
			sl_w = 150;
			sl_h = 35;
			sl_off_h = 45;
			bt_w = 121;
			bts_w = 100;
			customSkin = customSkin_lowres;
			}	
		else if (Screen.height>900) // High Resolution !!
			{
			sl_w = 300;
			sl_h = 50;
			sl_off_h = 80;
			bt_w = 190;
			bts_w = 180;
			customSkin = customSkin_highres;
			}
		else // Medium Resolution
			{
			sl_w = 200;
			sl_h = 45;
			sl_off_h = 60;
			bt_w = 130;
			bts_w = 140;
			customSkin = customSkin_medres;
			}		
	}

// #
//DRAWING FUNCTION *****************************************************************
// #

public void OnGUI(){
	
// Applied on every call because GUI.skin is shared GUI state that other code may change between
// events.
GUI.skin = customSkin;


if(toggle_win)
	{
		// While the window is open, its contents are drawn by Mapping_Window in coordinates
		// relative to the window.
		windowRect = GUI.Window (0, windowRect, Mapping_Window, "Map Controls");
	}
else
{
	// ###########################################################
	// LINE ONE ################################################
	// #
	// left horizontal axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h - sl_off_h/4, sl_w, sl_h), Mapped_to_[1]+Mapped_to_inv[1]);
	// Each row sits at y = sl_off_h * (1 + 0.75*(row-1)), with the label raised by sl_off_h/4 in
	// integer division; at the medium tier (60) row 3 is at 150 and its label at 135. The slider
	// only displays the live value, because its return is discarded.
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h, sl_w,sl_h), Axis_[1], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h-sl_off_h/6, bts_w, sl_h-10), "Map")){
			// Remembers the row before opening the window; the same pattern repeats for all ten
			// rows, each with its own slot number.
			Axis_int = 1;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE TWO ################################################
	// #
	// left vertical axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*1.75f - sl_off_h/4, sl_w, sl_h), Mapped_to_[2]+Mapped_to_inv[2]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*1.75f, sl_w,sl_h), Axis_[2], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*1.75f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 2;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE THREE ################################################
	// #
	// right horizontal axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*2.5f - sl_off_h/4, sl_w, sl_h), Mapped_to_[3]+Mapped_to_inv[3]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*2.5f, sl_w,sl_h), Axis_[3], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*2.5f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 3;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE FOUR ################################################
	// #
	// right vertical axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*3.25f - sl_off_h/4, sl_w, sl_h), Mapped_to_[4]+Mapped_to_inv[4]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*3.25f, sl_w,sl_h), Axis_[4], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*3.25f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 4;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE FIVE ################################################
	// #
	// fifth axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*4 - sl_off_h/4, sl_w, sl_h), Mapped_to_[5]+Mapped_to_inv[5]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*4, sl_w,sl_h), Axis_[5], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*4 - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 5;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE SIX ################################################
	// #
	// 6th axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*4.75f - sl_off_h/4, sl_w, sl_h), Mapped_to_[6]+Mapped_to_inv[6]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*4.75f, sl_w,sl_h), Axis_[6], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*4.75f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 6;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE SEVEN ################################################
	// #
	// 7th axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*5.5f - sl_off_h/4, sl_w, sl_h), Mapped_to_[7]+Mapped_to_inv[7]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*5.5f, sl_w,sl_h), Axis_[7], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*5.5f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 7;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE EIGHT ################################################
	// #
	// 8th axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*6.25f - sl_off_h/4, sl_w, sl_h), Mapped_to_[8]+Mapped_to_inv[8]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*6.25f, sl_w,sl_h), Axis_[8], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*6.25f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 8;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE NINE ################################################
	// #
	// 9th axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*7 - sl_off_h/4, sl_w, sl_h), Mapped_to_[9]+Mapped_to_inv[9]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*7, sl_w,sl_h), Axis_[9], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*7 - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 9;
			toggle_win = !toggle_win;
	}

	// ###########################################################
	// LINE TEN ################################################
	// #
	// 10th axis 
	GUI.Label(new Rect(Screen.width/2 - sl_w*1.5f, sl_off_h*7.75f - sl_off_h/4, sl_w, sl_h), Mapped_to_[10]+Mapped_to_inv[10]);
	GUI.HorizontalSlider(new Rect(Screen.width/2 - sl_w/2,sl_off_h*7.75f, sl_w,sl_h), Axis_[10], -1.0f,1.0f);
	// #
	// Mapping button
	if(GUI.Button(new Rect(Screen.width/2 + 25 + sl_w/2, sl_off_h*7.75f - sl_off_h/6, bts_w, sl_h-10), "Map")){
			Axis_int = 10;
			toggle_win = !toggle_win;
	}


//##### Save and Quit Button #########################
	if(GUI.Button(new Rect(Screen.width - bts_w - 25, Screen.height - sl_off_h, bts_w, sl_h-10), "Back") || Input.GetKeyDown(KeyCode.Escape))
		{
		// Saving comes before the scene change, so the mapping is written to PlayerPrefs before
		// this component is unloaded; Escape takes the same path as the Back button.
		saveSliders();
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
		}

//##### Default Button #########################
		if(GUI.Button(new Rect(25, Screen.height - sl_off_h, bts_w, sl_h-10), "Defaults"))
		defaultSliders();
}	
	
	

}

// #
// MAPPING WINDOW **********************************************************
// #

public void Mapping_Window (int windowID) {
// #
// CURRENT AXIS ON SLIDERS ****************************
// #
	GUI.Label(new Rect(Screen.width/2 - sl_w/2 - ((Screen.width - Screen.width*0.75f)/2), sl_off_h - sl_off_h/4, sl_w, sl_h), Mapped_to_[Axis_int]+Mapped_to_inv[Axis_int]);
	
// #
// MAPPING BUTTONS FPR WINDOW**********************************************
// CONTROLLS COLOM ONE 
    if(GUI.Button(new Rect(25, sl_off_h*2, bts_w*2, sl_h-10), "Left / Horizontal")){
    // Clears any other slot that already holds this role, so at most one slot carries a given role
    // label after the click.
    for(int y = 0;y <11;y++)
    	{
    		if(Mapped_to_[y] == "Left / Hor.")
    			{
    				Mapped_to_[y] = "Un-Assigned";
    				Mapped_to_inv[y] = "";
    			}
    	}
    // The slot takes the new role. If the slot held a different role before, that role is now
    // unassigned, and its sign multiplier keeps its old value.
    Mapped_to_[Axis_int] = "Left / Hor.";
    Mapped_to_inv[Axis_int] = "";
   	cont_l_h_i_int = 1;
    // This assignment lasts only until the next Update, which rebuilds the output from labels and
    // multipliers.
    Left_Horizontal_Joy = Axis_[Axis_int];
   	}
   	
    if(GUI.Button(new Rect(25, sl_off_h*3, bts_w*2, sl_h-10), "Left / Vertical")){
    for(int x = 0;x <11;x++)
    	if(Mapped_to_[x] == "Left / Ver.")
    		{
    			Mapped_to_[x] = "Un-Assigned";
    			Mapped_to_inv[x] = "";
    		}
    Mapped_to_[Axis_int] = "Left / Ver.";
    Mapped_to_inv[Axis_int] = "";
    cont_l_v_i_int = 1;
    Left_Vertical_Joy = Axis_[Axis_int];
   	}
   	
    if(GUI.Button(new Rect(25, sl_off_h*4, bts_w*2, sl_h-10), "Left / Horizontal / Inverted")){
    	for(int a = 0;a <11;a++)
    		if(Mapped_to_[a] == "Left / Hor.")
    		{
    			Mapped_to_[a] = "Un-Assigned";
    			Mapped_to_inv[a] = "";
    		}
    Mapped_to_[Axis_int] = "Left / Hor.";
    Mapped_to_inv[Axis_int] = " / Inv.";
    // The inverted buttons share the plain role label and differ only in the -1 multiplier and the
    // " / Inv." suffix, so choosing inverted moves the role rather than adding a second one.
    cont_l_h_i_int = -1;
    Left_Horizontal_Joy = -Axis_[Axis_int];
   	}
   	
    if(GUI.Button(new Rect(25, sl_off_h*5, bts_w*2, sl_h-10), "Left / Vertical / Inverted")){
    	for(int b = 0;b <11;b++)
    	if(Mapped_to_[b] == "Left / Ver.")
    		{
    			Mapped_to_[b] = "Un-Assigned";
    			Mapped_to_inv[b] = "";
    		}
    Mapped_to_[Axis_int] = "Left / Ver.";
    Mapped_to_inv[Axis_int] = " / Inv.";
    cont_l_v_i_int = -1;
    Left_Vertical_Joy = -Axis_[Axis_int];
   	}
   	
    /////CONTROLS COLOM TWO ///////////////////
    ///
	if(GUI.Button(new Rect(Screen.width * 0.75f - 25 - bts_w*2, sl_off_h*2, bts_w*2, sl_h-10), "Right / Horizontal")){
	for(int d = 0;d <11;d++)
		if(Mapped_to_[d] == "Right / Hor.")
    		{
    			Mapped_to_[d] = "Un-Assigned";
    			Mapped_to_inv[d] = "";
    		}
    Mapped_to_[Axis_int] = "Right / Hor.";
    Mapped_to_inv[Axis_int] = "";
    cont_r_h_i_int = 1;
    Right_Horizontal_Joy = Axis_[Axis_int];
	}
   	
	if(GUI.Button(new Rect(Screen.width * 0.75f - 25 - bts_w*2, sl_off_h*3, bts_w*2, sl_h-10), "Right / Vertical")){
	for(int e = 0;e <11;e++)
	 if(Mapped_to_[e] == "Right / Ver.")
    		{
    			Mapped_to_[e] = "Un-Assigned";
    			Mapped_to_inv[e] = "";
    		}
    Mapped_to_[Axis_int] = "Right / Ver.";
    Mapped_to_inv[Axis_int] = "";
    cont_r_v_i_int = 1;
    Right_Vertical_Joy = Axis_[Axis_int];
   	}
   	
	if(GUI.Button(new Rect(Screen.width * 0.75f - 25 - bts_w*2, sl_off_h*4, bts_w*2, sl_h-10), "Right / Horizontal / Inverted")){
	for(int j = 0;j <11;j++)
	 if(Mapped_to_[j] == "Right / Hor.")
    		{
    			Mapped_to_[j] = "Un-Assigned";
    			Mapped_to_inv[j] = "";
    		}
    Mapped_to_[Axis_int] = "Right / Hor.";
    Mapped_to_inv[Axis_int] = " / Inv.";
    cont_r_h_i_int = -1;
    Right_Horizontal_Joy = -Axis_[Axis_int];
   	}
   	
	if(GUI.Button(new Rect(Screen.width * 0.75f - 25 - bts_w*2, sl_off_h*5, bts_w*2, sl_h-10), "Right / Vertical / Inverted")){
	for(int k = 0;k <11;k++)
	 if(Mapped_to_[k] == "Right / Ver.")
    		{
    			Mapped_to_[k] = "Un-Assigned";
    			Mapped_to_inv[k] = "";
    		}
    Mapped_to_[Axis_int] = "Right / Ver.";
    Mapped_to_inv[Axis_int] = " / Inv.";
    cont_r_v_i_int = -1;
    Right_Vertical_Joy = -Axis_[Axis_int];
   	}
   	
   	// ### UN_ASSIGN BUTTON #################
   	if(GUI.Button(new Rect(25, Screen.height*0.75f - 50, 150, sl_h-10), "Un-Assign"))
   	{
   		// Only the label is cleared; the role's multiplier is left as it was and applies again
   		// when the role is next assigned.
   		Mapped_to_[Axis_int] = "Un-Assigned";
   		Mapped_to_inv[Axis_int] = "";
   	}
   		
   	// ### Back Button #################
   	if(GUI.Button(new Rect(Screen.width *0.75f - 175, Screen.height*0.75f - 50, 150, sl_h-10), "Back"))
   	{
   		
   		// Closes the popup without saving; saving happens only through the main screen's Back
   		// button or Escape.
   		toggle_win = !toggle_win;
   		
   	}
   		

}

// #
// MAIN UPDATE FUNCTION STORES ALL VALUES AND ASSIGN AXIS *******************************************
// #
public void Update(){
	// #
	// GET CONTROLLER AXIS *************************************************
	// #
	

Axis_[1] = Input.GetAxis("Horizontal");
// Slots 1 to 10 read from the named axes in Unity's Input Manager; Axis_[0] is never read from
// input, so it stays 0.
Axis_[2] = Input.GetAxis("Vertical");
Axis_[3] = Input.GetAxis("Third_Axis");
Axis_[4] = Input.GetAxis("Fourth_Axis");
Axis_[5] = Input.GetAxis("Fifth_Axis");
Axis_[6] = Input.GetAxis("Sixth_Axis");
Axis_[7] = Input.GetAxis("Seventh_Axis");
Axis_[8] = Input.GetAxis("Eighth_Axis");
Axis_[9] = Input.GetAxis("Ninth_Axis");
Axis_[10] = Input.GetAxis("Tenth_Axis");

// #
// SAVE CONTROLS CONFIGURATION *************************************************
// #
	Left_Horizontal_Joy = Left_Vertical_Joy = Right_Horizontal_Joy = Right_Vertical_Joy = 0;
	// Scans every slot for each role; if two slots carried the same label, the higher index would
	// win.
	for(int x=0;x<11;x++){
	if (Mapped_to_[x]=="Left / Hor.")	
		Left_Horizontal_Joy = Axis_[x] * cont_l_h_i_int;
		if (Mapped_to_[x]=="Left / Ver.")	
		Left_Vertical_Joy = Axis_[x] * cont_l_v_i_int;
		if (Mapped_to_[x]=="Right / Hor.")	
		Right_Horizontal_Joy = Axis_[x] * cont_r_h_i_int;
		if (Mapped_to_[x]=="Right / Ver.")	
		Right_Vertical_Joy = Axis_[x] * cont_r_v_i_int;
		}

		// SYNC WITH CONTROLLERS!!!!!!!!!!!!!!!!!
		
float sync_l = -Left_Horizontal_Joy*0.25f;
// The left transform tracks the left stick: x = -horizontal*0.25 and z = vertical*0.25, so a full
// right deflection (1) puts x at -0.25; y is kept as it was.
Vector3 pos_l = Controller_L.localPosition;
pos_l.x = (sync_l);
Controller_L.localPosition = pos_l;
sync_l = ((Left_Vertical_Joy*0.25f));
pos_l = Controller_L.localPosition;
pos_l.z = (sync_l);
Controller_L.localPosition = pos_l;


// Same mapping for the right transform, driven by the right stick outputs.
float sync_r = -Right_Horizontal_Joy*0.25f;
Vector3 pos_r = Controller_R.localPosition;
pos_r.x = (sync_r);
Controller_R.localPosition = pos_r;
sync_r = ((Right_Vertical_Joy*0.25f));
pos_r = Controller_R.localPosition;
pos_r.z = (sync_r);
Controller_R.localPosition = pos_r;

}

// #
// SAVE VALUES TO USER PLAYER PRIVATE **********************************************
// #
public void saveSliders(){
	// Resets the four slot keys to 0 first, so a role with no slot is saved as 0; loadSliders then
	// writes that role's label into slot 0.
	PlayerPrefs.SetInt("Left_Horizontal_Joy", 0);
	PlayerPrefs.SetInt("Left_Vertical_Joy", 0);
	PlayerPrefs.SetInt("Right_Horizontal_Joy", 0);
	PlayerPrefs.SetInt("Right_Vertical_Joy", 0);
	// The _Inv keys are written only for roles that currently have a slot, so an unassigned role
	// keeps its previously saved direction.
	for(int h=0;h<11;h++)
		{
			if (Mapped_to_[h] == "Left / Hor.")
				{
					PlayerPrefs.SetInt("Left_Horizontal_Joy", h);
					PlayerPrefs.SetInt("Left_Horizontal_Joy_Inv", cont_l_h_i_int);
				}
			if (Mapped_to_[h] == "Left / Ver.")
				{
					PlayerPrefs.SetInt("Left_Vertical_Joy", h);
					PlayerPrefs.SetInt("Left_Vertical_Joy_Inv", cont_l_v_i_int);
				}
			if (Mapped_to_[h] == "Right / Hor.")
				{
					PlayerPrefs.SetInt("Right_Horizontal_Joy", h);
					PlayerPrefs.SetInt("Right_Horizontal_Joy_Inv", cont_r_h_i_int);
				}
			if (Mapped_to_[h] == "Right / Ver.")
				{
					PlayerPrefs.SetInt("Right_Vertical_Joy", h);
					PlayerPrefs.SetInt("Right_Vertical_Joy_Inv", cont_r_v_i_int);
				}
		}
}

// #
// LOAD SAVED VALUES FROM PLAYER PRIVATE ***********************************************
// #
public void loadSliders(){
// #
// LOADING CONFIG **********************************************************
// #

	Mapped_to_[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = "Left / Hor.";
	// Each saved slot index is used directly as an array index, so any stored value outside 0 to
	// 10 would throw here.
	Mapped_to_[PlayerPrefs.GetInt("Left_Vertical_Joy")] = "Left / Ver.";
	Mapped_to_[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = "Right / Hor.";
	Mapped_to_[PlayerPrefs.GetInt("Right_Vertical_Joy")] = "Right / Ver.";
	
// #
// LOADING CONTROLS DIRECTION ****************************************************
// #
	cont_l_h_i_int = PlayerPrefs.GetInt("Left_Horizontal_Joy_Inv");
	// Reads the saved direction signs back into the multipliers Update uses; a negative value also
	// shows " / Inv." on that role's slot.
	cont_l_v_i_int = PlayerPrefs.GetInt("Left_Vertical_Joy_Inv");
	cont_r_h_i_int = PlayerPrefs.GetInt("Right_Horizontal_Joy_Inv");
	cont_r_v_i_int = PlayerPrefs.GetInt("Right_Vertical_Joy_Inv");
	
		// The suffix lands on the same slot the role label was written to above, by reading the
		// same key again.
		if (cont_l_h_i_int < 0) Mapped_to_inv[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = " / Inv.";
			else Mapped_to_inv[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = "";
		if (cont_l_v_i_int < 0) Mapped_to_inv[PlayerPrefs.GetInt("Left_Vertical_Joy")] = " / Inv.";
			else Mapped_to_inv[PlayerPrefs.GetInt("Left_Vertical_Joy")] = "";
		if (cont_r_h_i_int < 0) Mapped_to_inv[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = " / Inv.";
			else Mapped_to_inv[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = "";
		if (cont_r_v_i_int < 0) Mapped_to_inv[PlayerPrefs.GetInt("Right_Vertical_Joy")] = " / Inv.";
			else Mapped_to_inv[PlayerPrefs.GetInt("Right_Vertical_Joy")] = "";
}

// #
// DEFAULT CONFIG *******************************************************************
// #
public void defaultSliders(){
	// Defaults map slots 1 to 4 to left horizontal, left vertical, right horizontal and right
	// vertical.
	PlayerPrefs.SetInt("Left_Horizontal_Joy", 1);
	PlayerPrefs.SetInt("Left_Vertical_Joy", 2);
	PlayerPrefs.SetInt("Right_Horizontal_Joy", 3);
	PlayerPrefs.SetInt("Right_Vertical_Joy", 4);
	
	// Slots 5 to 10 are cleared here, and slots 1 to 4 are relabelled by the loadSliders call at
	// the end.
	Mapped_to_[5] = "Un-Assigned";
	Mapped_to_[6] = "Un-Assigned";
	Mapped_to_[7] = "Un-Assigned";
	Mapped_to_[8] = "Un-Assigned";
	Mapped_to_[9] = "Un-Assigned";
	Mapped_to_[10] = "Un-Assigned";
	
	Mapped_to_inv[5] = "";
	Mapped_to_inv[6] = "";
	Mapped_to_inv[7] = "";
	Mapped_to_inv[8] = "";
	Mapped_to_inv[9] = "";
	Mapped_to_inv[10] = "";
		
	PlayerPrefs.SetInt("Left_Horizontal_Joy_Inv", 1);
	
	PlayerPrefs.SetInt("Left_Vertical_Joy_Inv", 1);
	
	PlayerPrefs.SetInt("Right_Horizontal_Joy_Inv", 1);
	
	// In the defaults, only the right vertical role is inverted.
	PlayerPrefs.SetInt("Right_Vertical_Joy_Inv", -1);
	
	// Re-reads the keys just written, so the screen and the multipliers reflect the defaults at
	// once; the defaults are already stored in PlayerPrefs, even before Back is pressed.
	loadSliders();
}
}
