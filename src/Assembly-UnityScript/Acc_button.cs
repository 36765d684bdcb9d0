/*
 * Sizes and places a toggle button and its matching "off" texture at the left edge, at half screen
 * height, in one of three sizes chosen from the screen height, and reads an input mode from
 * PlayerPrefs once. Each frame it hides both textures while the Camera_GUI_Change_button on
 * current_cam reports a cam_sel above zero or the mode is 5. It also shows whichever of the pair
 * matches the acc_move flag of the Move_Human_Cam on Cam_human_cont. A touch that begins on the
 * button, or the "Move" input button, flips that flag through execute_move.
 */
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

    /// <summary>
    /// Copied from cam_sel on every Update; any value above zero hides both textures.
    /// </summary>
    private int camera_selected;

    /// <summary>
    /// Read once in Start from "Input_mode"; the value 5 keeps both textures hidden for the whole
    /// session.
    /// </summary>
    private int mode_sel;

    private int height_pos;

    public Acc_button()
    {

    }

    public virtual void Start()
    {
        // Three size tiers by screen height: above 900 px gives 200x60, 701 to 900 gives 170x50,
        // anything lower gives 135x45. Both textures get the same size so that they overlap
        // exactly; for example, an 800 px tall screen gives 170x50.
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
        // Position is set after size. pixelInset is a struct, so each field is copied out, changed
        // and written back. The y value is half the screen height, for example 540 on a 1080 px
        // screen.
        Rect rect13 = this.guiTexture.pixelInset;
        rect13.x = 20;
        this.guiTexture.pixelInset = rect13;
        Rect rect14 = this.guiTexture.pixelInset;
        rect14.y = Screen.height * 0.5f;
        this.guiTexture.pixelInset = rect14;
        Rect rect15 = this.butt_off.guiTexture.pixelInset;
        rect15.x = 20;
        this.butt_off.guiTexture.pixelInset = rect15;
        Rect rect16 = this.butt_off.guiTexture.pixelInset;
        rect16.y = Screen.height * 0.5f;
        this.butt_off.guiTexture.pixelInset = rect16;
        // PlayerPrefs.GetInt returns 0 when the key is absent, which does not hide the buttons.
        this.mode_sel = PlayerPrefs.GetInt("Input_mode");
    }

    public virtual void Update()
    {
        this.camera_selected = ((Camera_GUI_Change_button)this.current_cam.GetComponent(typeof(Camera_GUI_Change_button))).cam_sel;
        // Hiding and showing only toggle the enabled flags; the alpha values set below are applied
        // independently of this.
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

        // The on texture shows at alpha 0.5 when acc_move is true, and the off texture shows when
        // it is false; the other one drops to alpha 0.
        if (!((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
        {
            Color color1 = this.guiTexture.color;
            color1.a = 0;
            this.guiTexture.color = color1;
            Color color2 = this.butt_off.guiTexture.color;
            color2.a = 0.5f;
            this.butt_off.guiTexture.color = color2;
        }
        if (((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
        {
            Color color3 = this.guiTexture.color;
            color3.a = 0.5f;
            this.guiTexture.color = color3;
            Color color4 = this.butt_off.guiTexture.color;
            color4.a = 0;
            this.butt_off.guiTexture.color = color4;
        }

        int index;
        // Every touch is checked, so two touches beginning on the button in the same frame flip
        // the flag twice and leave it unchanged.
        if (Input.touchCount > 0)
        {
            for (index = 0; index < Input.touchCount; index++)
            {
                Touch touch = Input.GetTouch(index);
                if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
                {
                    this.execute_move();
                }
            }
        }

        // Keyboard or controller path to the same toggle as a touch.
        if (Input.GetButtonDown("Move"))
        {
            this.execute_move();
        }
    }

    /// <summary>
    /// Reads and writes acc_move on the same component, inverting it.
    /// </summary>
    public virtual void execute_move()
    {
        ((Move_Human_Cam) this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move = !((Move_Human_Cam)this.Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move;
    }

    public virtual void Main()
    {

    }
}
