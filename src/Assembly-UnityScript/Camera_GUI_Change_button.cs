/*
 * Cycles between four camera views. Start sizes the button by screen height, centres it near the
 * top with its label above it, and maps the saved "Camera" index to an internal state. It then
 * calls change_camera to show that view. Each touch that begins on the button, or the "Next" input
 * button, calls change_camera again. change_camera runs a small cycle over count (0, 2, 3, 4, then
 * back to 0). Each step enables its own cams entries and joystick_cam, publishes the shown state
 * in cam_sel and sets the label.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Camera_GUI_Change_button : MonoBehaviour
{
    private int screen_center_width;

    public GUISkin customSkin;

    /// <summary>
    /// change_camera indexes entries 0 to 5, so all six must be assigned.
    /// </summary>
    public Transform[] cams;

    /// <summary>
    /// The state change_camera will show next: 0, 2, 3 or 4.
    /// </summary>
    private int count;

    public Transform joystick_cam;

    /// <summary>
    /// The state just shown; 0 means eye level, and Acc_button hides its buttons for anything above
    /// 0.
    /// </summary>
    public int cam_sel;

    /// <summary>
    /// Saved view index from 0 to 3, used to index camera_selected.
    /// </summary>
    public int camera_change;

    private string[] camera_selected;

    private int height_pos;

    public Camera_GUI_Change_button()
    {
        cams = new Transform[6];
        camera_selected = new string[] { "Eye Level", "First Person View 1", "First Person View 2", "Follow" };
    }

    public virtual void Start()
    {
        if (Screen.height > 900)
        {
            Rect pixelInset = this.guiTexture.pixelInset;
            pixelInset.width = 200;
            this.guiTexture.pixelInset = pixelInset;
            Rect rect2 = this.guiTexture.pixelInset;
            rect2.height = 60;
            this.guiTexture.pixelInset = rect2;
            this.height_pos = 150;
        }
        else if ((Screen.height > 700) && (Screen.height <= 900))
        {
            Rect rect3 = this.guiTexture.pixelInset;
            rect3.width = 170;
            this.guiTexture.pixelInset = rect3;
            Rect rect4 = this.guiTexture.pixelInset;
            rect4.height = 50;
            this.guiTexture.pixelInset = rect4;
            this.height_pos = 120;
        }
        else
        {
            Rect rect5 = this.guiTexture.pixelInset;
            rect5.width = 135;
            this.guiTexture.pixelInset = rect5;
            Rect rect6 = this.guiTexture.pixelInset;
            rect6.height = 45;
            this.guiTexture.pixelInset = rect6;
            this.height_pos = 100;
        }

        if (!PlayerPrefs.HasKey("Camera"))
        {
            PlayerPrefs.SetFloat("Camera", 0);
        }

        this.camera_change = PlayerPrefs.GetInt("Camera");
        // Integer division; for example, a 1921 px wide screen gives 960.
        this.screen_center_width = Screen.width / 2;
        Vector2 pixelOffset = this.guiText.pixelOffset;
        pixelOffset.x = this.screen_center_width;
        this.guiText.pixelOffset = pixelOffset;
        Vector2 vector2 = this.guiText.pixelOffset;
        vector2.y = Screen.height - 20;
        this.guiText.pixelOffset = vector2;
        Rect rect7 = this.guiTexture.pixelInset;
        // Centres the button: for example, 960 - 200/2 gives x = 860.
        rect7.x = this.screen_center_width - (this.guiTexture.pixelInset.width / 2);
        this.guiTexture.pixelInset = rect7;
        Rect rect8 = this.guiTexture.pixelInset;
        rect8.y = Screen.height - this.height_pos;
        this.guiTexture.pixelInset = rect8;
        // Maps the saved index to a state: 0 stays 0 (eye level), and 1, 2 and 3 become 2, 3 and 4
        // (FPV 1, FPV 2, Follow).
        this.count = this.camera_change;
        // A saved value outside 0 to 3 throws IndexOutOfRangeException here; otherwise
        // change_camera replaces this text straight away.
        this.guiText.text = this.camera_selected[camera_change];
        if (this.count >= 1)
        {
            this.count += 1;
        }

        change_camera();
    }

    public virtual void Update()
    {
        int index;
        if (Input.touchCount > 0)
        {
            for (index = 0; index < Input.touchCount; index++)
            {
                Touch touch = Input.GetTouch(index);
                // Each touch that begins on the button advances one view, so two in one frame skip
                // a view.
                if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
                {
                    change_camera();
                }
            }
        }

        if (Input.GetButtonDown("Next"))
        {
            change_camera();
        }
    }

    public virtual void change_camera()
    {
        // Records the state being shown before count moves on to the next one.
        this.cam_sel = this.count;
        // Eye level: cams 0 and 1 on, joystick camera on.
        if (count == 0)
        {
            this.cams[0].gameObject.SetActive(true);
            this.cams[1].gameObject.SetActive(true);
            this.cams[2].gameObject.SetActive(false);
            this.cams[3].gameObject.SetActive(false);
            this.cams[4].gameObject.SetActive(false);
            this.cams[5].gameObject.SetActive(false);
            this.joystick_cam.gameObject.SetActive(true);
            this.count = 2;
            this.guiText.text = "Camera Eye Level";
        }
        else if (count == 2)
        {
            this.cams[0].gameObject.SetActive(false);
            this.cams[1].gameObject.SetActive(false);
            this.cams[2].gameObject.SetActive(true);
            this.cams[3].gameObject.SetActive(false);
            this.cams[4].gameObject.SetActive(false);
            this.cams[5].gameObject.SetActive(false);
            this.joystick_cam.gameObject.SetActive(true);
            this.count = 3;
            this.guiText.text = "Camera FPV 1";
        }
        else if (count == 3)
        {
            this.cams[0].gameObject.SetActive(false);
            this.cams[1].gameObject.SetActive(false);
            this.cams[2].gameObject.SetActive(false);
            this.cams[3].gameObject.SetActive(true);
            this.cams[4].gameObject.SetActive(false);
            this.cams[5].gameObject.SetActive(false);
            this.joystick_cam.gameObject.SetActive(false);
            this.count = 4;
            this.guiText.text = "Camera FPV 2";
        }
        else if (count == 4)
        {
            this.cams[0].gameObject.SetActive(false);
            this.cams[1].gameObject.SetActive(false);
            this.cams[2].gameObject.SetActive(false);
            this.cams[3].gameObject.SetActive(false);
            this.cams[4].gameObject.SetActive(true);
            this.cams[5].gameObject.SetActive(true);
            this.joystick_cam.gameObject.SetActive(false);
            this.count = 0;
            this.guiText.text = "Camera Follow";
        }

    }

    public virtual void Main()
    {
    }
}
