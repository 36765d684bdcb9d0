using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Acc_button : MonoBehaviour
{
    public Transform Cam_human_cont;

    public Transform butt_off;

    public Transform current_cam;

    private int camera_selected;

    private int mode_sel;

    private int height_pos;

    public Acc_button()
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
        int num9 = 20;
        Rect rect13 = this.guiTexture.pixelInset;
        float num13 = (float)num9;
        rect13.x = num13;
        this.guiTexture.pixelInset = rect13;
        float a = (float)Screen.height * 0.5f;
        Rect rect14 = this.guiTexture.pixelInset;
        float num22 = (float)a;
        rect14.y = num22;
        this.guiTexture.pixelInset = rect14;
        int num14 = 20;
        Rect rect15 = this.butt_off.guiTexture.pixelInset;
        float num15 = (float)num14;
        rect15.x = num15;
        this.butt_off.guiTexture.pixelInset = rect15;
        float num16 = (float)Screen.height * 0.5f;
        Rect rect16 = this.butt_off.guiTexture.pixelInset;
        float num23 = (float)num16;
        rect16.y = num23;
        this.butt_off.guiTexture.pixelInset = rect16;
        this.mode_sel = PlayerPrefs.GetInt("Input_mode");
    }

    public virtual void Update()
    {
        this.camera_selected = ((Camera_GUI_Change_button)this.current_cam.GetComponent(typeof(Camera_GUI_Change_button))).cam_sel;
        if ((this.camera_selected > 0) || (this.mode_sel == 5))
        {
            this.butt_off.transform.guiTexture.enabled = false;
            this.transform.guiTexture.enabled = false;
        }
        else
        {
            this.butt_off.transform.guiTexture.enabled = true;
            this.transform.guiTexture.enabled = true;
        }

        int num;
        if (!((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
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
        if (((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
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
                    this.execute_move();
                }
            }
        }

        if (Input.GetButtonDown("Move"))
        {
            this.execute_move();
        }
    }

    public virtual void execute_move()
    {
        ((Move_Human_Cam) this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move = !((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move;
    }

    public virtual void Main()
    {

    }
}
