/*
 * Shows the quad's height (its world y) as whole-number text in feet or metres, chosen by the
 * "Units" preference, with a font size picked from the screen height.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Altitude_Display : MonoBehaviour
{
    public Transform quad_altitude;

    private string units_distance;

    private string units_standard;

    private float units_distance_m;

    /// <summary>
    /// Imperial defaults apply until Start reads the saved preference.
    /// </summary>
    public Altitude_Display()
    {
        units_distance = "Ft.";
        units_standard = "Imperial";
        units_distance_m = 3.2808f;
    }

    public virtual void Start()
    {
        if (Screen.height > 900)
        {
            this.guiText.fontSize = 25;
        }
        else if ((Screen.height > 700) && (Screen.height <= 900))
        {
            this.guiText.fontSize = 20;
        }
        else
        {
            this.guiText.fontSize = 15;
        }

        this.units_standard = PlayerPrefs.GetString("Units");
        // Only the exact string "Imperial" gives feet; any other value gives metres with a factor
        // of 1.
        if (this.units_standard == "Imperial")
        {
            this.units_distance_m = 3.2808f;
            this.units_distance = "Ft.";
        }
        else
        {
            this.units_distance_m = 1;
            this.units_distance = "M";
        }
    }

    public virtual void Update()
    {
        // "f0" rounds to no decimals. For example, y = 10 in imperial mode gives 32.808, shown as
        // "33 Ft.".
        this.guiText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition((this.quad_altitude.position.y * this.units_distance_m).ToString("f0"), " "), this.units_distance);
    }

    public virtual void Main()
    {

    }
}
