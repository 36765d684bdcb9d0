using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Alt_hold_button : MonoBehaviour
{
    public Transform Quad;

    public Transform butt_off;

    private int height_pos;

    public Alt_hold_button()
    {

    }

    public virtual void Start()
    {
        if (Screen.height > 900)
        {
            int num = 200;
            Rect pixelInset = this.guiTexture.pixelInset;
            pixelInset.width = (float)num;
            this.guiTexture.pixelInset = pixelInset;
            int num2 = 60;
            Rect rect2 = this.guiTexture.pixelInset;
            rect2.height = (float)num2;
            this.guiTexture.pixelInset = rect2;
            int num3 = 200;
            Rect rect3 = this.butt_off.guiTexture.pixelInset;
            rect3.width = (float)num3;
            this.butt_off.guiTexture.pixelInset = rect3;
            int num7 = 60;
            Rect rect4 = this.butt_off.guiTexture.pixelInset;
            rect4.height = (float)num7;
            this.butt_off.guiTexture.pixelInset = rect4;
            this.height_pos = 150;
        }
        else if ((Screen.height > 700) && (Screen.height <= 900))
        {
            int num10 = 170;
            Rect rect5 = this.guiTexture.pixelInset;
            rect5.width = (float)num10;
            this.guiTexture.pixelInset = rect5;
            int num11 = 50;
            Rect rect6 = this.guiTexture.pixelInset;
            rect6.height = (float)num11;
            this.guiTexture.pixelInset = rect6;
            int num12 = 170;
            Rect rect7 = this.butt_off.guiTexture.pixelInset;
            rect7.width = (float)num12;
            this.butt_off.guiTexture.pixelInset = rect7;
            int num17 = 50;
            Rect rect8 = this.butt_off.guiTexture.pixelInset;
            rect8.height = (float)num17;
            this.butt_off.guiTexture.pixelInset = rect8;
            this.height_pos = 120;
        }
        else
        {
            int num19 = 135;
            Rect rect9 = this.guiTexture.pixelInset;
            rect9.width = (float)num19;
            this.guiTexture.pixelInset = rect9;
            int num20 = 45;
            Rect rect10 = this.guiTexture.pixelInset;
            rect10.height = (float)num20;
            this.guiTexture.pixelInset = rect10;
            int num21 = 135;
            Rect rect11 = this.butt_off.guiTexture.pixelInset;
            rect11.width = (float)num21;
            this.butt_off.guiTexture.pixelInset = rect11;
            int num27 = 45;
            Rect rect12 = this.butt_off.guiTexture.pixelInset;
            rect12.height = (float)num27;
            this.butt_off.guiTexture.pixelInset = rect12;
            this.height_pos = 100;
        }
        float num9 = Screen.width - (this.guiTexture.pixelInset.width + 20);
        Rect rect13 = this.guiTexture.pixelInset;
        float num13 = (float)num9;
        rect13.x = num13;
        this.guiTexture.pixelInset = rect13;
        int num14 = Screen.height - this.height_pos;
        Rect rect14 = this.guiTexture.pixelInset;
        float num22 = (float)num14;
        rect14.y = num22;
        this.guiTexture.pixelInset = rect14;
        float num15 = Screen.width - (this.guiTexture.pixelInset.width + 20);
        Rect rect15 = this.butt_off.guiTexture.pixelInset;
        float num16 = (float)num15;
        rect15.x = num16;
        this.butt_off.guiTexture.pixelInset = rect15;
        int num23 = Screen.height - this.height_pos;
        Rect rect16 = this.butt_off.guiTexture.pixelInset;
        float num18 = (float)num23;
        rect16.y = num18;
        this.butt_off.guiTexture.pixelInset = rect16;
    }

    public virtual void Update()
    {
        int num;
        if (!((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
        {
            num = 0;
            var color1 = this.guiTexture.color;
            float num1 = (float)num;
            color1.a = num1;
            this.guiTexture.color = color1;
            float a = 0.5f;
            Color color2 = this.butt_off.guiTexture.color;
            float num2 = (float)a;
            color2.a = num2;
            this.butt_off.guiTexture.color = color2;
        }
        if (((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
        {
            float num3 = 0.5f;
            Color color3 = this.guiTexture.color;
            float num4 = (float)num3;
            color3.a = num4;
            this.guiTexture.color = color3;
            int num5 = 0;
            Color color4 = this.butt_off.guiTexture.color;
            float num6 = (float)num5;
            color4.a = num6;
            this.butt_off.guiTexture.color = color4;
        }

        int index;
        if (Input.touchCount > 0)
        {
            for (index = 0; index < Input.touchCount; index++)
            {
                var obj = Input.GetTouch(index);
                if ((obj.phase == TouchPhase.Began) && this.guiTexture.HitTest(obj.position))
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

    public virtual void execute_hold()
    {
        ((Quad_Dynamics_independent_propeller) this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).level_flight = this.Quad.transform.position.y;
        ((Quad_Dynamics_independent_propeller) this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold = !((Quad_Dynamics_independent_propeller)this.Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold;
    }

    public virtual void Main()
    {

    }
}
