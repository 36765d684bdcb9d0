/*
 * Lets the player browse three quad models, showing the chosen one's name, combined thrust and
 * weight, and either confirm it or go to a purchase screen. Start reads saved values from
 * PlayerPrefs, picks display units and a GUI skin by screen height, and shows only the saved
 * quad's model. OnGUI then draws the labels and buttons on each GUI pass and cycles quad_selected.
 * Choosing a purchased quad writes the values back through save_values before loading level 1,
 * while Cancel, Escape and Buy leave PlayerPrefs untouched.
 */
using UnityEngine;

public class Quad_Select : MonoBehaviour {
	public GUISkin customSkin_lowres;
	public GUISkin customSkin_medres;
	public GUISkin customSkin_highres;
	private GUISkin customSkin;
	/// <summary>
	/// Index i of quads, isPurchased, Thrust_M, Mass_M and Quad_Names all describe the same quad,
	/// so quad_selected must stay within 0 to 2.
	/// </summary>
	public Transform[] quads = new Transform[3];
	public int quad_selected;
	int sl_w;
	int sl_h;
	int[] isPurchased = new int[3];
	float[] Thrust_M = new float[3];
	float[] Mass_M = new float[3];
	string units_standard = "Imperial";
	string units_Force = "lbf";
	string units_Weight = "lb";
	float units_Force_m = 2.2046f;
	float units_Weight_m = 2.2046f;
	string[] Quad_Names = new string[3];
	public void Start () {
		// Runs first so that units_standard and quad_selected come from PlayerPrefs before the
		// unit and model choices below use them.
		load_values();
		Quad_Names[0]="Default Quad";
		Quad_Names[1]="Quad UFO";
		Quad_Names[2]="Quad Home Built";
		// Any stored unit string other than "Imperial" falls through to the Kgf/Kg branch with a
		// factor of 1.
		if(units_standard=="Imperial")
		{
			units_Force = "lbf";
			units_Weight = "lb";
			units_Force_m = 2.2046f;
			units_Weight_m = 2.2046f;
		}
		else
		{
			units_Force = "Kgf";
			units_Weight = "Kg";
			units_Force_m = 1;
			units_Weight_m = 1;	
		}
		// Below 630 pixels the low-res skin is used, above 900 the high-res one, and 630 to 900
		// inclusive the medium one; sl_w and sl_h size the labels and buttons.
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
		quads[0].renderer.enabled = false;
		quads[1].renderer.enabled = false;
		quads[2].renderer.enabled = false;
		quads[quad_selected].renderer.enabled = true;
	}
	
	public void OnGUI () {
		GUI.skin = customSkin;
		GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,50 , sl_w, sl_h-10), Quad_Names[quad_selected]);
		// Example: a thrust multiplier of 1.5 in Imperial gives 1.5 × 2.2046 × 2 × 4 = 26.4552,
		// shown as "26.46 lbf"; a mass multiplier of 1 gives 1 × 9.8 × 2.2046 ≈ 21.61 lb.
		GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,150, sl_w, sl_h-10), "Max. Combined Thrust "+(Thrust_M[quad_selected]*units_Force_m*2*4f).ToString("f2")+" "+units_Force);
		GUI.Label(new Rect(Screen.width*0.5f-sl_w*0.5f,200, sl_w, sl_h-10), "Total Weight "+(Mass_M[quad_selected]*9.8f*units_Weight_m).ToString("f2")+" "+units_Weight);
		if(GUI.Button(new Rect(Screen.width*0.5f+100, Screen.height-120, 120, sl_h-10), "Next Quad"))
		{
			// Wraps 2 back to 0, then hides every model and shows only the newly selected one.
			if(quad_selected==2)
				quad_selected=0;
			else
				quad_selected++;
			quads[0].renderer.enabled = false;
			quads[1].renderer.enabled = false;
			quads[2].renderer.enabled = false;
			quads[quad_selected].renderer.enabled = true;
		}
		if(GUI.Button(new Rect(Screen.width*0.5f-220, Screen.height-120, 120, sl_h-10), "Prev. Quad"))
		{
			if(quad_selected==0)
				quad_selected=2;
			else
				quad_selected--;
			quads[0].renderer.enabled = false;
			quads[1].renderer.enabled = false;
			quads[2].renderer.enabled = false;
			quads[quad_selected].renderer.enabled = true;
		}
		if(isPurchased[quad_selected]==1)
		{
			if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-120, 120, sl_h-10), "Select"))
			{
				save_values();
				Application.LoadLevel(1);
			}
		}
		else if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-120, 120, sl_h-10), "Buy")) Application.LoadLevel(4);
		if(GUI.Button(new Rect(Screen.width*0.5f-60, Screen.height-60, 120, sl_h-10), "Cancel")||Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(1);
	}
	
	public void load_values()
	{
		units_standard = PlayerPrefs.GetString("Units");
		isPurchased[0]=PlayerPrefs.GetInt("Quad_Purchased_Q0");
		isPurchased[1]=PlayerPrefs.GetInt("Quad_Purchased_Q1");
		isPurchased[2]=PlayerPrefs.GetInt("Quad_Purchased_Q2");
		quad_selected = PlayerPrefs.GetInt("Quad");
		Thrust_M[0]=PlayerPrefs.GetFloat("Thrust_Multiplier_Q0");
		Thrust_M[1]=PlayerPrefs.GetFloat("Thrust_Multiplier_Q1");
		Thrust_M[2]=PlayerPrefs.GetFloat("Thrust_Multiplier_Q2");
		Mass_M[0]=PlayerPrefs.GetFloat("Mass_Multiplier_Q0");
		Mass_M[1]=PlayerPrefs.GetFloat("Mass_Multiplier_Q1");
		Mass_M[2]=PlayerPrefs.GetFloat("Mass_Multiplier_Q2");
		// Must follow the read of quad_selected: the unsuffixed keys hold the active quad's values
		// and override that quad's per-quad entry.
		Thrust_M[quad_selected]=PlayerPrefs.GetFloat("Thrust_Multiplier");
		Mass_M[quad_selected]=PlayerPrefs.GetFloat("Mass_Multiplier");
	}
	
	public void save_values()
	{
		PlayerPrefs.SetInt("Quad", quad_selected);
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q0", Thrust_M[0]);
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q1", Thrust_M[1]);
		PlayerPrefs.SetFloat("Thrust_Multiplier_Q2", Thrust_M[2]);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q0", Mass_M[0]);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q1", Mass_M[1]);
		PlayerPrefs.SetFloat("Mass_Multiplier_Q2", Mass_M[2]);
		// Also stores the chosen quad's values under the unsuffixed keys, which load_values reads
		// back into that quad's slot.
		PlayerPrefs.SetFloat("Thrust_Multiplier", Thrust_M[quad_selected]);
		PlayerPrefs.SetFloat("Mass_Multiplier", Mass_M[quad_selected]);
	}
}
