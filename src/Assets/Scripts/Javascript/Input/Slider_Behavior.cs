/*
 * Keeps a GUI slider knob and a stored setting in step. Start reads the setting named by
 * slider_name from PlayerPrefs and turns it into a normalized slider_range. On the first Update
 * the knob is placed from that range. Every later Update reads the knob's x position back into
 * slider_range and then into slider_range_offset.
 */
using System;
using UnityEngine;

[Serializable]
public class Slider_Behavior:MonoBehaviour
{
    public float slider_range;
    public Transform slider_touch;
    public String slider_name;
    public float slider_range_offset;
    public float count;
    /// <summary>
    /// Half the knob's pixel width, so the knob's center rather than its left edge marks the value.
    /// </summary>
    private float center_offset;
    
    public virtual void  Start ()
    {
        center_offset = guiTexture.pixelInset.width/2;
        // Each branch inverts the linear mapping used in Update; for example, a stored Thrust of
        // 0.25 gives 0.25 / 0.5 = 0.5. Unmatched names keep their inspector values.
        if (slider_name == "Senstivity_P_R") {
            slider_range_offset = PlayerPrefs.GetFloat("Senstivity_Control");
            slider_range = (slider_range_offset - 0.005f) / 0.025f;
        } else {
            if (slider_name == "Senstivity_Y") {
                slider_range_offset = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
                slider_range = (slider_range_offset - 0.01f) / 0.09f;
            } else {
                if (slider_name == "A_Stable") {
                    slider_range_offset = PlayerPrefs.GetFloat("Auto_Stabilize");
                    slider_range = slider_range_offset / 0.0005f;
                } else {
                    if (slider_name == "Thrust") {
                        slider_range_offset = PlayerPrefs.GetFloat("Thrust_Multiplier");
                        slider_range = slider_range_offset / 0.5f;
                    } else {
                        if (slider_name == "Weight") {
                            slider_range_offset = PlayerPrefs.GetFloat("Mass_Multiplier");
                            slider_range = slider_range_offset / 0.2f;
                        }
                    }
                }
            }
        }
        // Zero makes Update place the knob exactly once.
        count = 0;
    }
    
    public virtual void  Update ()
    {
        if (count == 0) {
            Rect __rect = guiTexture.pixelInset;
            // With range 0.5, the knob center lands 380 × 0.5 + 20 = 210 pixels right of
            // slider_touch's x.
            __rect.x = 380 * slider_range - center_offset + slider_touch.guiTexture.pixelInset.x + 20;
            guiTexture.pixelInset = __rect;
            count += 1;
        }
        // Inverts the placement formula, so on the first frame this reproduces the loaded range.
        slider_range = (guiTexture.pixelInset.x + center_offset - slider_touch.guiTexture.pixelInset.x - 20) / 380;
        if (slider_name == "Senstivity_P_R") {
            slider_range_offset = slider_range * 0.025f + 0.005f;
        }
        if (slider_name == "Senstivity_Y") {
            slider_range_offset = slider_range * 0.09f + 0.01f;
        }
        if (slider_name == "A_Stable") {
            slider_range_offset = slider_range * 0.0005f;
        }
        if (slider_name == "Thrust") {
            slider_range_offset = slider_range * 0.5f;
        }
        if (slider_name == "Weight") {
            slider_range_offset = slider_range * 0.2f;
        }
    }
    
    public virtual void  Main ()
    {
    }
}
