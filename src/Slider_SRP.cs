/*
 * Presents and stores flight settings through Unity's immediate-mode GUI: control sensitivities,
 * thrust, weight, drag, units, camera, input mode, wind and joystick testing. Start reads every
 * setting from PlayerPrefs through load_values, picks a skin and widget sizes from screen height,
 * and shows only the selected model among three. OnGUI then runs each frame and draws one of three
 * views: the wind window, the controller window or the main panel, which edits the fields in
 * place. saveSliders writes those fields back before every scene change except Unlock.
 * resetSliders writes default preferences and reloads them, so fields and stored values match.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Slider_SRP : MonoBehaviour
{
/// <summary>
/// Start picks one of these three skins by screen height, and OnGUI applies it at the top of every
/// call.
/// </summary>
public GUISkin customSkin_lowres;
public GUISkin customSkin_medres;
public GUISkin customSkin_highres;
private GUISkin customSkin;
public float slider_SPR;
public float slider_SY;
public float slider_Auto_S;
public float slider_Thrus_M;
public float slider_Mass_M;
public float aero_Drag;
/// <summary>
/// Start hides every entry and then shows quads[quad_selected], so this array needs three entries
/// and quad_selected must stay within 0 to 2.
/// </summary>
public Transform[] quads;
/// <summary>
/// Read from the "Quad" key; it also decides which per-model thrust and mass keys are loaded, reset
/// and saved.
/// </summary>
public int quad_selected;
public Transform Quad_cam;
public Transform Controller_cam;
public Transform Controller_L;
public Transform Controller_R;
private bool units_switch;
private string units_standard;
private string units_distance;
private string units_velocity;
private string units_Force;
private string units_Weight;
/// <summary>
/// These multipliers turn the stored thrust and weight values into the units named by the matching
/// strings; OnGUI reassigns all of them every frame from units_switch.
/// </summary>
private float units_distance_m;
private float units_velocity_m;
private float units_Force_m;
private float units_Weight_m;
private string challenge_button;
private bool challenge_button_m;
/// <summary>
/// Indexes camera_selected and cycles 0 to 3.
/// </summary>
private int camera_change;
private string[] camera_selected;
private bool att_indicator_m;
private string att_indicator;
private string adv_set_enabled;
/// <summary>
/// sl_w and sl_h size the left-column widgets, sl_off_h is the vertical step between rows, bt_w is
/// the width of the bottom buttons and bts_w is the width of the right column.
/// </summary>
private int sl_w;
private int sl_h;
private int sl_off_h;
private int bt_w;
private int bts_w;
/// <summary>
/// Indexes input_mode; index 2 holds an empty entry that OnGUI jumps over.
/// </summary>
private int input_mode_change;
private string[] input_mode;
private Rect windowRect;
private Rect windowRect2;
private bool toggle_win;
private bool toggle_win2;
private float slider_wind_magnitude;
private int slider_wind_direction;
private bool wind_condition;
private int wind_condition_int;
private bool controller_status;
private int controller_status_int;
private int controller_l_h_int;
private int controller_l_v_int;
private int controller_r_h_int;
private int controller_r_v_int;
private int controller_l_h_i_int;
private int controller_l_v_i_int;
private int controller_r_h_i_int;
private int controller_r_v_i_int;
/// <summary>
/// Slots 1 to 10 hold the latest readings of the ten named input axes, so the stored mapping
/// numbers index this array directly; slot 0 is never written.
/// </summary>
private float[] Axis_;
/// <summary>
/// Most defaults set here are overwritten by load_values when Start runs.
/// </summary>
public Slider_SRP()
{
quads = (new Transform[3]);
units_standard = "Imperial";
units_distance = "Feet";
units_velocity = "Mph";
units_Force = "lbf";
units_Weight = "lb";
units_distance_m = 3.28080001f;
units_velocity_m = 3.5999999f;
units_Force_m = 2.20460009f;
units_Weight_m = 2.20460009f;
challenge_button = "On";
challenge_button_m = true;
camera_selected = (new string[]{"Eye Level","First Person View 1","First Person View 2","Follow"});
att_indicator_m = true;
att_indicator = "on";
input_mode = (new string[]{"Mode 2","Mode 1","","Mode 3","Mode 4","Accelerometer"});
controller_l_h_i_int = 1;
controller_l_v_i_int = 1;
controller_r_h_i_int = 1;
controller_r_v_i_int = 1;
Axis_ = (new float[11]);
}

public virtual void Start()
{
	// Loads settings first, because quad_selected and the unlock state must be known before the
	// model is shown and the panel is drawn.
	load_values();
	// Each window is centred at a fraction of the screen; for a 1000×600 screen, windowRect is
	// 750×300 at (125, 150) and windowRect2 is 800×480 at (100, 60).
	windowRect = new Rect((Screen.width - (Screen.width * 0.75F)) * 0.5F, (Screen.height - (Screen.height * 0.5F)) * 0.5F, Screen.width * 0.75F, Screen.height * 0.5F);
	windowRect2 = new Rect((Screen.width - (Screen.width * 0.8F)) * 0.5F, (Screen.height - (Screen.height * 0.8F)) * 0.5F, Screen.width * 0.8F, Screen.height * 0.8F);
	// Three tiers: below 630 px high uses the low-res skin, above 900 uses the high-res skin, and
	// anything in between, including exactly 630 or 900, uses the medium skin.
	if (Screen.height < 630)
	{
		sl_w = 400;
		sl_h = 35;
		sl_off_h = 50;
		bt_w = 121;
		bts_w = 200;
		customSkin = customSkin_lowres;
	}
	else
	{
		if (Screen.height > 900)
		{
			sl_w = 600;
			sl_h = 60;
			sl_off_h = 100;
			bt_w = 190;
			bts_w = 270;
			customSkin = customSkin_highres;
		}
		else
		{
			sl_w = 500;
			sl_h = 45;
			sl_off_h = 75;
			bt_w = 130;
			bts_w = 240;
			customSkin = customSkin_medres;
		}
	}
	// Hides all three models before showing the chosen one, so exactly one renderer ends up
	// enabled.
	quads[0].renderer.enabled = false;
	quads[1].renderer.enabled = false;
	quads[2].renderer.enabled = false;
	quads[quad_selected].renderer.enabled = true;
}

public virtual void Update()
{
}

public virtual void OnGUI()
{
	GUI.skin = customSkin;
	// The wind window takes precedence over the controller window, and the main panel is drawn
	// only when neither is open. Both windows use ID 0, which works only because at most one is
	// drawn per frame.
	if (toggle_win)
	{
		windowRect = GUI.Window(0, windowRect, new GUI.WindowFunction(Wind_Settings_Window), "Wind Settings");
	}
	else
	{
		if (toggle_win2)
		{
			windowRect2 = GUI.Window(0, windowRect2, new GUI.WindowFunction(Controller_Settings_Window), "Controller Settings");
		}
		else
		{
			// The main panel shows the model camera and hides the controller camera; each window
			// sets its own camera state every frame.
			Quad_cam.camera.enabled = true;
			Controller_cam.camera.enabled = false;
			// Each row places its label half a step above its slider: with sl_off_h 75, the label
			// sits at 75 - 37 = 38 and the slider at 75, because the halving uses integer
			// division.
			GUI.Label(new Rect(25, sl_off_h - (sl_off_h / 2), sl_w, sl_h - 10), "Control Senstivity (Pitch & Roll)");
			slider_SPR = GUI.HorizontalSlider(new Rect(25, sl_off_h, sl_w, sl_h), slider_SPR, 0.005F, 0.04F);
			GUI.Label(new Rect(25, sl_off_h * 2 - (sl_off_h / 2), sl_w, sl_h - 10), "Control Senstivity (Yaw)");
			slider_SY = GUI.HorizontalSlider(new Rect(25, sl_off_h * 2, sl_w, sl_h), slider_SY, 0.01F, 0.1F);
			GUI.Label(new Rect(25, sl_off_h * 3 - (sl_off_h / 2), sl_w, sl_h - 10), "Auto Stabilize Senstivity");
			slider_Auto_S = GUI.HorizontalSlider(new Rect(25, sl_off_h * 3, sl_w, sl_h), slider_Auto_S, 0F, 0.0005F);
			GUI.Label(new Rect(25, sl_off_h * 4, sl_w, sl_h - 10), "ADVANCED SETTINGS");
			// The advanced sliders are editable only when the "Inventory" preference holds one of
			// these two exact strings.
			if (adv_set_enabled == "Subscribed" || adv_set_enabled == "Purchase Success")
			{
				// The displayed thrust is slider_Thrus_M × unit multiplier × 2 × 4. For example,
				// 0.1 in Imperial gives 0.1 × 2.2046 × 8 ≈ 1.76 lbf, and 0.1 in Metric gives 0.80
				// Kgf.
				GUI.Label(new Rect(25, sl_off_h * 5 - (sl_off_h / 2), sl_w, sl_h - 10), (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Max. Combined Thrust ", (slider_Thrus_M * units_Force_m * 2 * 4).ToString("f2")), " "), units_Force)));
				slider_Thrus_M = GUI.HorizontalSlider(new Rect(25, sl_off_h * 5, sl_w, sl_h), slider_Thrus_M, 0.02F, 0.2F);
				// The displayed weight is slider_Mass_M × 9.8 × unit multiplier. For example, 0.04
				// in Imperial gives 0.04 × 9.8 × 2.2046 ≈ 0.86 lb.
				GUI.Label(new Rect(25, sl_off_h * 6 - (sl_off_h / 2), sl_w, sl_h - 10), (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Total Weight ", (slider_Mass_M * 9.8F * units_Weight_m).ToString("f2")), " "), units_Weight)));
				slider_Mass_M = GUI.HorizontalSlider(new Rect(25, sl_off_h * 6, sl_w, sl_h), slider_Mass_M, 0.01F, 0.15F);
				GUI.Label(new Rect(25, sl_off_h * 7 - (sl_off_h / 2), sl_w, sl_h - 10), "Aerodynamic Drag");
				aero_Drag = GUI.HorizontalSlider(new Rect(25, sl_off_h * 7, sl_w, sl_h), aero_Drag, 0.05F, 0.6F);
			}
			else
			{
				// In the locked branch the sliders are drawn but their return values are
				// discarded, so the values show but cannot be changed. Unlock loads scene 2
				// without saving.
				if (GUI.Button(new Rect(25, sl_off_h * 5 - (sl_off_h / 2), sl_w, sl_h - 15), "Unlock"))
				{
					Application.LoadLevel(2);
				}
				GUI.Label(new Rect(25, sl_off_h * 5, sl_w, sl_h - 10), (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Max. Combined Thrust ", (slider_Thrus_M * units_Force_m * 2 * 4).ToString("f2")), " "), units_Force), " (Locked)")));
				GUI.HorizontalSlider(new Rect(25, sl_off_h * 6 - (sl_off_h / 2), sl_w, sl_h), slider_Thrus_M, 0.02F, 0.2F);
				GUI.Label(new Rect(25, sl_off_h * 6, sl_w, sl_h - 10), (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Total Weight ", (slider_Mass_M * 9.8F * units_Weight_m).ToString("f2")), " "), units_Weight), " (Locked)")));
				GUI.HorizontalSlider(new Rect(25, sl_off_h * 7 - (sl_off_h / 2), sl_w, sl_h), slider_Mass_M, 0.01F, 0.15F);
				GUI.Label(new Rect(25, sl_off_h * 7, sl_w, sl_h - 10), (RuntimeServices.op_Addition("Aerodynamic Drag", " (Locked)")));
				GUI.HorizontalSlider(new Rect(25, sl_off_h * 8 - (sl_off_h / 2), sl_w, sl_h), aero_Drag, 0.05F, 0.6F);
			}
			// resetSliders rewrites the preferences and reloads them, so the fields change
			// immediately.
			if (GUI.Button(new Rect(29, Screen.height - sl_off_h, bt_w, sl_h - 10), "Defaults"))
			{
				resetSliders();
			}
			// The three bottom buttons sit left, centre-left and centre-right, and Back sits at
			// the right edge. Each navigation button saves first, so edits survive the scene load.
			if (GUI.Button(new Rect((Screen.width / 2) - (bt_w / 2) - bt_w, Screen.height - sl_off_h, bt_w, sl_h - 10), "Select Quad"))
			{
				saveSliders();
				Application.LoadLevel(3);
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (bt_w / 2) + bt_w, Screen.height - sl_off_h, bt_w, sl_h - 10), "Select Scene"))
			{
				saveSliders();
				Application.LoadLevel(7);
			}
			// Escape acts the same as Back, saving and returning to scene 0.
			if (GUI.Button(new Rect(Screen.width - bt_w - 29, Screen.height - sl_off_h, bt_w, sl_h - 10), "Back") || Input.GetKeyDown(KeyCode.Escape))
			{
				saveSliders();
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h - (sl_off_h / 2), bts_w, sl_h - 10), "Units:");
			// These toggles flip only the boolean; the label text is resynced later in this frame
			// or, for units, by the block at the end.
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h, bts_w, sl_h - 10), units_standard))
			{
				units_switch = !units_switch;
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h * 2 - (sl_off_h / 2), bts_w, sl_h - 10), "Camera:");
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 2, bts_w, sl_h - 10), camera_selected[camera_change]))
			{
				camera_change += 1;
			}
			// The wrap runs after the button, so camera_change never reaches 4 when it indexes
			// camera_selected on the next frame.
			if (camera_change >= 4)
			{
				camera_change = 0;
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h * 3 - (sl_off_h / 2), bts_w, sl_h - 10), "Attitude Indicator:");
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 3, bts_w, sl_h - 10), att_indicator))
			{
				att_indicator_m = !att_indicator_m;
			}
			// Keeps the button text in step with the boolean, which is the value the label is
			// derived from.
			if (att_indicator_m)
			{
				att_indicator = "On";
			}
			if (!att_indicator_m)
			{
				att_indicator = "Off";
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h * 4 - (sl_off_h / 2), bts_w, sl_h - 10), "Challenges:");
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 4, bts_w, sl_h - 10), challenge_button))
			{
				challenge_button_m = !challenge_button_m;
			}
			if (challenge_button_m)
			{
				challenge_button = "On";
			}
			if (!challenge_button_m)
			{
				challenge_button = "Off";
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h * 5 - (sl_off_h / 2), bts_w, sl_h - 10), "Wind");
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 5, bts_w, sl_h - 10), "Settings"))
			{
				toggle_win = !toggle_win;
			}
			GUI.Label(new Rect(Screen.width - bts_w - 25, sl_off_h * 6 - (sl_off_h / 2), bts_w, sl_h - 10), "Input Mode");
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 6, bts_w, sl_h - 10), input_mode[input_mode_change]))
			{
				input_mode_change += 1;
			}
			// Skips the empty entry at index 2, so clicks cycle 0, 1, 3, 4, 5 and then wrap to 0.
			if (input_mode_change == 2)
			{
				input_mode_change = 3;
			}
			if (input_mode_change >= 6)
			{
				input_mode_change = 0;
			}
			if (GUI.Button(new Rect(Screen.width - bts_w - 25, sl_off_h * 7 - (sl_off_h / 3), bts_w, sl_h - 10), "Controller Settings"))
			{
				toggle_win2 = !toggle_win2;
			}
			// This block runs after every widget on the panel, so a unit change appears in the
			// labels on the next frame.
			if (units_switch)
			{
				units_standard = "Metric";
				units_distance = "Meters";
				units_velocity = "Kmph";
				units_Force = "Kgf";
				units_Weight = "Kg";
				units_distance_m = 1;
				units_velocity_m = 3.6F;
				units_Force_m = 1;
				units_Weight_m = 1;
			}
			else
			{
				units_standard = "Imperial";
				units_distance = "Feet";
				units_velocity = "Mph";
				units_Force = "lbf";
				units_Weight = "lb";
				units_distance_m = 3.28080001f;
				units_velocity_m = 2.23690009f;
				units_Force_m = 2.20460009f;
				units_Weight_m = 2.20460009f;
			}
		}
	}
}

public virtual void Wind_Settings_Window(int windowID)
{
	// Both cameras are turned off while the wind window is open.
	Quad_cam.camera.enabled = false;
	Controller_cam.camera.enabled = false;
	// Coordinates inside a window are relative to the window, so subtracting the window's left
	// margin centres the widget in it. For a 1000 px screen and sl_w 500, x = 500 - 250 - 125 =
	// 125, inside a window 750 wide.
	GUI.Label(new Rect((Screen.width * 0.5F) - (sl_w / 2) - ((Screen.width - (Screen.width * 0.75F)) / 2), sl_off_h - (sl_off_h / 2), sl_w, sl_h - 10), (RuntimeServices.op_Addition(RuntimeServices.op_Addition("Wind Direction ", slider_wind_direction.ToString()), " Degrees")));
	// The cast truncates the slider value, so the direction is stored as a whole number from 0 to
	// 359.
	slider_wind_direction = (int)(GUI.HorizontalSlider(new Rect((Screen.width * 0.5F) - (sl_w / 2) - ((Screen.width - (Screen.width * 0.75F)) / 2), sl_off_h, sl_w, sl_h), slider_wind_direction, 0, 359));
	GUI.Label(new Rect((Screen.width * 0.5F) - (sl_w / 2) - ((Screen.width - (Screen.width * 0.75F)) / 2), sl_off_h * 2 - (sl_off_h / 2), sl_w, sl_h - 10), "Wind Speed");
	slider_wind_magnitude = GUI.HorizontalSlider(new Rect((Screen.width * 0.5F) - (sl_w / 2) - ((Screen.width - (Screen.width * 0.75F)) / 2), sl_off_h * 2, sl_w, sl_h), slider_wind_magnitude, 0, 15);
	wind_condition = GUI.Toggle(new Rect((Screen.width * 0.5F) - 140 - ((Screen.width - (Screen.width * 0.75F)) / 2), (sl_off_h * 3.2F) - (sl_off_h / 2), 280, sl_h - 20), wind_condition, "Wind Gusts");
	// Flipping toggle_win closes the window, and the main panel returns on the next frame.
	if (GUI.Button(new Rect((Screen.width * 0.5F) - 50 - ((Screen.width - (Screen.width * 0.75F)) / 2), sl_off_h * 3.5F, 100, sl_h - 10), "Back"))
	{
		toggle_win = !toggle_win;
	}
}

public virtual void Controller_Settings_Window(int windowID)
{
	Quad_cam.camera.enabled = false;
	// Switches to the controller camera, which shows the two stick markers moved below.
	Controller_cam.camera.enabled = true;
	GUI.Label(new Rect((Screen.width * 0.5F) - (sl_w / 2) - ((Screen.width - (Screen.width * 0.8F)) / 2), sl_off_h - (sl_off_h / 2), sl_w, (sl_h - 10) * 2), "Enable Controller, Test Left / Right joysticks, Map if required");
	// In touch mode only the enable button is shown; the axis preview and mapping button appear
	// only once the controller is enabled.
	if (!controller_status)
	{
		GUI.Label(new Rect(25, sl_off_h * 2 - (sl_off_h / 2), bts_w, sl_h - 10), "Input: Touch");
		if (GUI.Button(new Rect(25, sl_off_h * 2, bts_w, sl_h - 10), "Enable Controller"))
		{
			controller_status = true;
		}
	}
	else
	{
		GUI.Label(new Rect(25, sl_off_h * 2 - (sl_off_h / 2), bts_w, sl_h - 10), "Input: Controller");
		if (GUI.Button(new Rect(25, sl_off_h * 2, bts_w, sl_h - 10), "Disable Controller"))
		{
			controller_status = false;
		}
		// Stores the enabled state before saving and then loads scene 9.
		if (GUI.Button(new Rect(((Screen.width * 0.8F) - bts_w) - 25, sl_off_h * 2, bts_w, sl_h - 10), "Controller Mapping"))
		{
			PlayerPrefs.SetInt("Controller_Status", 1);
			saveSliders();
			Application.LoadLevel(9);
		}
		// The axes are read each frame while this window is drawn; any axis name missing from the
		// input settings would make Unity's GetAxis throw.
		Axis_[1] = Input.GetAxis("Horizontal");
		Axis_[2] = Input.GetAxis("Vertical");
		Axis_[3] = Input.GetAxis("Third_Axis");
		Axis_[4] = Input.GetAxis("Fourth_Axis");
		Axis_[5] = Input.GetAxis("Fifth_Axis");
		Axis_[6] = Input.GetAxis("Sixth_Axis");
		Axis_[7] = Input.GetAxis("Seventh_Axis");
		Axis_[8] = Input.GetAxis("Eighth_Axis");
		Axis_[9] = Input.GetAxis("Ninth_Axis");
		Axis_[10] = Input.GetAxis("Tenth_Axis");
		Vector3 vector = Controller_L.localPosition;
		Vector3 vector2 = Controller_R.localPosition;
		// Each marker axis uses the mapped Axis_ slot × its inversion factor × 0.25, with
		// horizontal axes negated. For example, a reading of 0.8 with factor 1 gives x = -0.2.
		vector.x = -Axis_[controller_l_h_int] * controller_l_h_i_int * 0.25F;
		Controller_L.localPosition = vector;
		vector.z = Axis_[controller_l_v_int] * controller_l_v_i_int * 0.25F;
		Controller_L.localPosition = vector;
		vector2.x = -Axis_[controller_r_h_int] * controller_r_h_i_int * 0.25F;
		Controller_R.localPosition = vector2;
		vector2.z = Axis_[controller_r_v_int] * controller_r_v_i_int * 0.25F;
		Controller_R.localPosition = vector2;
	}
	if (GUI.Button(new Rect((Screen.width * 0.5F) - 50 - ((Screen.width - (Screen.width * 0.8F)) / 2), (Screen.height * 0.75F) - 50, 100, sl_h - 10), "Back"))
	{
		toggle_win2 = !toggle_win2;
	}
}

public virtual void load_values()
{
	// Missing keys come back as PlayerPrefs' defaults (0, 0.0 or an empty string), so an empty
	// store gives zero sensitivities.
	slider_SPR = PlayerPrefs.GetFloat("Senstivity_Control");
	slider_SY = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
	slider_Auto_S = PlayerPrefs.GetFloat("Auto_Stabilize");
	slider_Thrus_M = PlayerPrefs.GetFloat("Thrust_Multiplier");
	slider_Mass_M = PlayerPrefs.GetFloat("Mass_Multiplier");
	units_standard = PlayerPrefs.GetString("Units");
	camera_change = PlayerPrefs.GetInt("Camera");
	att_indicator = PlayerPrefs.GetString("Attitude_Indicator");
	adv_set_enabled = PlayerPrefs.GetString("Inventory");
	quad_selected = PlayerPrefs.GetInt("Quad");
	input_mode_change = PlayerPrefs.GetInt("Input_mode");
	challenge_button = PlayerPrefs.GetString("Challenge_Button");
	aero_Drag = PlayerPrefs.GetFloat("Aerodynamic_Drag");
	// When the selected model is 0, 1 or 2, its own thrust and mass keys replace the generic
	// values read just above.
	if (quad_selected == 0)
	{
		slider_Thrus_M = PlayerPrefs.GetFloat("Thrust_Multiplier_Q0");
		slider_Mass_M = PlayerPrefs.GetFloat("Mass_Multiplier_Q0");
	}
	if (quad_selected == 1)
	{
		slider_Thrus_M = PlayerPrefs.GetFloat("Thrust_Multiplier_Q1");
		slider_Mass_M = PlayerPrefs.GetFloat("Mass_Multiplier_Q1");
	}
	if (quad_selected == 2)
	{
		slider_Thrus_M = PlayerPrefs.GetFloat("Thrust_Multiplier_Q2");
		slider_Mass_M = PlayerPrefs.GetFloat("Mass_Multiplier_Q2");
	}
	// Only the exact strings "On" and "Off" change the boolean; any other stored text leaves its
	// current value.
	if (att_indicator == "On")
	{
		att_indicator_m = true;
	}
	if (att_indicator == "Off")
	{
		att_indicator_m = false;
	}
	if (challenge_button == "On")
	{
		challenge_button_m = true;
	}
	if (challenge_button == "Off")
	{
		challenge_button_m = false;
	}
	// Any value other than "Metric", including an empty one, selects Imperial.
	if (units_standard == "Metric")
	{
		units_switch = true;
	}
	else
	{
		units_switch = false;
	}
	slider_wind_magnitude = PlayerPrefs.GetFloat("Wind_Magnitude");
	slider_wind_direction = PlayerPrefs.GetInt("Wind_Direction");
	wind_condition_int = PlayerPrefs.GetInt("Wind_Condition");
	// Only 0 and 1 are recognised; other stored numbers leave wind_condition unchanged. The same
	// holds for the controller status below.
	if (wind_condition_int == 0)
	{
		wind_condition = false;
	}
	if (wind_condition_int == 1)
	{
		wind_condition = true;
	}
	controller_status_int = PlayerPrefs.GetInt("Controller_Status");
	if (controller_status_int == 0)
	{
		controller_status = false;
	}
	if (controller_status_int == 1)
	{
		controller_status = true;
	}
	// These numbers pick Axis_ slots for the stick preview, and the _Inv values multiply the
	// readings.
	controller_l_h_int = PlayerPrefs.GetInt("Left_Horizontal_Joy");
	controller_l_v_int = PlayerPrefs.GetInt("Left_Vertical_Joy");
	controller_r_h_int = PlayerPrefs.GetInt("Right_Horizontal_Joy");
	controller_r_v_int = PlayerPrefs.GetInt("Right_Vertical_Joy");
	controller_l_h_i_int = PlayerPrefs.GetInt("Left_Horizontal_Joy_Inv");
	controller_l_v_i_int = PlayerPrefs.GetInt("Left_Vertical_Joy_Inv");
	controller_r_h_i_int = PlayerPrefs.GetInt("Right_Horizontal_Joy_Inv");
	controller_r_v_i_int = PlayerPrefs.GetInt("Right_Vertical_Joy_Inv");
}

public virtual void resetSliders()
{
	// Writes defaults straight to PlayerPrefs; the fields change only when load_values runs at the
	// end.
	PlayerPrefs.SetFloat("Senstivity_Control", 0.01F);
	PlayerPrefs.SetFloat("Senstivity_Control_Yaw", 0.03F);
	PlayerPrefs.SetFloat("Auto_Stabilize", 0.0002F);
	PlayerPrefs.SetFloat("Thrust_Multiplier", 0.1F);
	PlayerPrefs.SetFloat("Mass_Multiplier", 0.04F);
	PlayerPrefs.SetString("Units", "Imperial");
	PlayerPrefs.SetInt("Camera", 0);
	PlayerPrefs.SetString("Attitude_Indicator", "On");
	PlayerPrefs.SetString("Challenge_Button", "On");
	PlayerPrefs.SetInt("Input_mode", 0);
	PlayerPrefs.SetFloat("Aerodynamic_Drag", 0.3F);
	// Only the selected model's stored thrust and mass are reset, and each model has its own
	// defaults.
	if (quad_selected == 0)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q0", 0.1F);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q0", 0.04F);
	}
	if (quad_selected == 1)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q1", 0.09F);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q1", 0.05F);
	}
	if (quad_selected == 2)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q2", 0.14F);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q2", 0.08F);
	}
	// Clears the stored challenge choice. The model choice, the "Inventory" entry and the joystick
	// mappings are left untouched.
	PlayerPrefs.SetInt("Challenge_selected", 0);
	PlayerPrefs.SetFloat("Wind_Magnitude", 0);
	PlayerPrefs.SetInt("Wind_Direction", 0);
	PlayerPrefs.SetInt("Wind_Condition", 0);
	PlayerPrefs.SetInt("Controller_Status", 0);
	// Reloads so the fields on screen match the defaults just written.
	load_values();
}

public virtual void saveSliders()
{
	// Mirrors load_values key by key, so a save followed by a load restores the same fields.
	PlayerPrefs.SetFloat("Senstivity_Control", slider_SPR);
	PlayerPrefs.SetFloat("Senstivity_Control_Yaw", slider_SY);
	PlayerPrefs.SetFloat("Auto_Stabilize", slider_Auto_S);
	PlayerPrefs.SetFloat("Thrust_Multiplier", slider_Thrus_M);
	PlayerPrefs.SetFloat("Mass_Multiplier", slider_Mass_M);
	PlayerPrefs.SetString("Units", units_standard);
	PlayerPrefs.SetInt("Camera", camera_change);
	PlayerPrefs.SetString("Attitude_Indicator", att_indicator);
	PlayerPrefs.SetInt("Quad", quad_selected);
	PlayerPrefs.SetInt("Input_mode", input_mode_change);
	PlayerPrefs.SetString("Challenge_Button", challenge_button);
	PlayerPrefs.SetFloat("Aerodynamic_Drag", aero_Drag);
	// Also copies thrust and mass into the selected model's keys, which load_values prefers over
	// the generic ones.
	if (quad_selected == 0)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q0", slider_Thrus_M);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q0", slider_Mass_M);
	}
	if (quad_selected == 1)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q1", slider_Thrus_M);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q1", slider_Mass_M);
	}
	if (quad_selected == 2)
	{
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q2", slider_Thrus_M);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q2", slider_Mass_M);
	}
	// Turning challenges off clears the stored challenge choice; turning them on leaves it as it
	// was.
	if (challenge_button == "Off")
	{
		PlayerPrefs.SetInt("Challenge_selected", 0);
	}
	PlayerPrefs.SetFloat("Wind_Magnitude", slider_wind_magnitude);
	PlayerPrefs.SetInt("Wind_Direction", slider_wind_direction);
	// The booleans are stored as 0 or 1, the only values load_values recognises.
	if (wind_condition)
	{
		wind_condition_int = 1;
	}
	if (!wind_condition)
	{
		wind_condition_int = 0;
	}
	PlayerPrefs.SetInt("Wind_Condition", wind_condition_int);
	if (controller_status)
	{
		controller_status_int = 1;
	}
	if (!controller_status)
	{
		controller_status_int = 0;
	}
	PlayerPrefs.SetInt("Controller_Status", controller_status_int);
}

public virtual void Main()
{
}

}
