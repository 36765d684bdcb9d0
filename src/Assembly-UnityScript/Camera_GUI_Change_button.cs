using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Camera_GUI_Change_button : MonoBehaviour
{
    private int screen_center_width;

    public GUISkin customSkin;

    public Transform[] cams;

    private int count;

    public Transform joystick_cam;

    public int cam_sel;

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
            int num = 200;
            Rect pixelInset = this.guiTexture.pixelInset;
            pixelInset.width = (float)num;
            this.guiTexture.pixelInset = pixelInset;
            int num2 = 60;
            Rect rect2 = this.guiTexture.pixelInset;
            rect2.height = (float)num2;
            this.guiTexture.pixelInset = rect2;
            this.height_pos = 150;
        }
        else if ((Screen.height > 700) && (Screen.height <= 900))
        {
            int num3 = 170;
            Rect rect3 = this.guiTexture.pixelInset;
            rect3.width = (float)num3;
            this.guiTexture.pixelInset = rect3;
            int num4 = 50;
            Rect rect4 = this.guiTexture.pixelInset;
            rect4.height = (float)num4;
            this.guiTexture.pixelInset = rect4;
            this.height_pos = 120;
        }
        else
        {
            int num5 = 135;
            Rect rect5 = this.guiTexture.pixelInset;
            rect5.width = (float)num5;
            this.guiTexture.pixelInset = rect5;
            int num6 = 45;
            Rect rect6 = this.guiTexture.pixelInset;
            rect6.height = (float)num6;
            this.guiTexture.pixelInset = rect6;
            this.height_pos = 100;
        }

        if (!PlayerPrefs.HasKey("Camera"))
        {
            PlayerPrefs.SetFloat("Camera", 0);
        }

        this.camera_change = PlayerPrefs.GetInt("Camera");
        this.screen_center_width = Screen.width / 2;
        int num12 = Screen.width / 2;
        Vector2 pixelOffset = this.guiText.pixelOffset;
        float num17 = (float)num12;
        pixelOffset.x = num17;
        this.guiText.pixelOffset = pixelOffset;
        int num13 = Screen.height - 20;
        Vector2 vector2 = this.guiText.pixelOffset;
        float num18 = (float)num13;
        vector2.y = num18;
        this.guiText.pixelOffset = vector2;
        float num14 = (Screen.width / 2) - (this.guiTexture.pixelInset.width / 2);
        Rect rect7 = this.guiTexture.pixelInset;
        float num19 = (float)num14;
        rect7.x = num19;
        this.guiTexture.pixelInset = rect7;
        int num15 = Screen.height - this.height_pos;
        Rect rect8 = this.guiTexture.pixelInset;
        float num20 = (float)num15;
        rect8.y = num20;
        this.guiTexture.pixelInset = rect8;
        this.count = this.camera_change;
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
                var obj = Input.GetTouch(index);
                if (obj.phase == TouchPhase.Began && this.guiTexture.HitTest(obj.position))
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
        this.cam_sel = this.count;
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
