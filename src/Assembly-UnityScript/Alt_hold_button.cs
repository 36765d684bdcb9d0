/*
 * Sizes a toggle button and its "off" texture by screen height and places both at the top-right
 * corner. Each frame it shows the texture that matches the altitude_hold flag of the
 * Quad_Dynamics_independent_propeller on Quad. A touch that begins on the button, or the "Hold"
 * input button, calls execute_hold. execute_hold stores the quad's current height as level_flight
 * and then flips altitude_hold.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Alt_hold_button : MonoBehaviour
{
    public Transform Quad;

    public Transform butt_off;

    /// <summary>
    /// Distance of the button's bottom edge below the top of the screen: 150, 120 or 100 px by size
    /// tier.
    /// </summary>
    private int height_pos;

    public Alt_hold_button()
    {

    }

    public virtual void Start()
    {
        // Same size tiers as the other buttons: 200x60 above 900 px, 170x50 from 701 to 900, and
        // 135x45 below that.
        if (Screen.height > 900)
        {
            Rect pixelInset = this.guiTexture.pixelInset;
            pixelInset.width = 200;
            this.guiTexture.pixelInset = pixelInset;
            Rect rect2 = this.guiTexture.pixelInset;
            rect2.height = 60;
            this.guiTexture.pixelInset = rect2;
            Rect rect3 = this.butt_off.guiTexture.pixelInset;
            rect3.width = 200;
            this.butt_off.guiTexture.pixelInset = rect3;
            Rect rect4 = this.butt_off.guiTexture.pixelInset;
            rect4.height = 60;
            this.butt_off.guiTexture.pixelInset = rect4;
            this.height_pos = 150;
        }
        else if ((Screen.height > 700) && (Screen.height <= 900))
        {
            Rect rect5 = this.guiTexture.pixelInset;
            rect5.width = 170;
            this.guiTexture.pixelInset = rect5;
            Rect rect6 = this.guiTexture.pixelInset;
            rect6.height = 50;
            this.guiTexture.pixelInset = rect6;
            Rect rect7 = this.butt_off.guiTexture.pixelInset;
            rect7.width = 170;
            this.butt_off.guiTexture.pixelInset = rect7;
            Rect rect8 = this.butt_off.guiTexture.pixelInset;
            rect8.height = 50;
            this.butt_off.guiTexture.pixelInset = rect8;
            this.height_pos = 120;
        }
        else
        {
            Rect rect9 = this.guiTexture.pixelInset;
            rect9.width = 135;
            this.guiTexture.pixelInset = rect9;
            Rect rect10 = this.guiTexture.pixelInset;
            rect10.height = 45;
            this.guiTexture.pixelInset = rect10;
            Rect rect11 = this.butt_off.guiTexture.pixelInset;
            rect11.width = 135;
            this.butt_off.guiTexture.pixelInset = rect11;
            Rect rect12 = this.butt_off.guiTexture.pixelInset;
            rect12.height = 45;
            this.butt_off.guiTexture.pixelInset = rect12;
            this.height_pos = 100;
        }
        Rect rect13 = this.guiTexture.pixelInset;
        // The right edge sits 20 px from the screen's right side. For example, a 1920x1080 screen
        // in the largest tier gives x = 1920 - 220 = 1700 and y = 1080 - 150 = 930.
        rect13.x = Screen.width - (this.guiTexture.pixelInset.width + 20);
        this.guiTexture.pixelInset = rect13;
        Rect rect14 = this.guiTexture.pixelInset;
        rect14.y = Screen.height - this.height_pos;
        this.guiTexture.pixelInset = rect14;
        Rect rect15 = this.butt_off.guiTexture.pixelInset;
        // Uses this button's width, which equals butt_off's width because Start gave both the same
        // size.
        rect15.x = Screen.width - (this.guiTexture.pixelInset.width + 20);
        this.butt_off.guiTexture.pixelInset = rect15;
        Rect rect16 = this.butt_off.guiTexture.pixelInset;
        rect16.y = Screen.height - this.height_pos;
        this.butt_off.guiTexture.pixelInset = rect16;
    }

    public virtual void Update()
    {
        // Alpha 0.5 on the on texture while hold is active; otherwise the off texture is shown at
        // 0.5.
        if (!((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
        {
            Color color1 = this.guiTexture.color;
            color1.a = 0;
            this.guiTexture.color = color1;
            Color color2 = this.butt_off.guiTexture.color;
            color2.a = 0.5f;
            this.butt_off.guiTexture.color = color2;
        }
        if (((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
        {
            Color color3 = this.guiTexture.color;
            color3.a = 0.5f;
            this.guiTexture.color = color3;
            Color color4 = this.butt_off.guiTexture.color;
            color4.a = 0;
            this.butt_off.guiTexture.color = color4;
        }

        int index;
        if (Input.touchCount > 0)
        {
            // Every touch that begins on the button toggles hold, so two such touches in one frame
            // cancel out.
            for (index = 0; index < Input.touchCount; index++)
            {
                Touch touch = Input.GetTouch(index);
                if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
                {
                    this.execute_hold();
                }
            }
        }

        if (Input.GetButtonDown("Hold"))
        {
            this.execute_hold();
        }
    }

    /// <summary>
    /// level_flight is overwritten with the current y before the flip, whether hold is being turned
    /// on or off.
    /// </summary>
    public virtual void execute_hold()
    {
        ((Quad_Dynamics_independent_propeller) this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).level_flight = this.Quad.transform.position.y;
        ((Quad_Dynamics_independent_propeller) this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold = !((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold;
    }

    public virtual void Main()
    {

    }
}
