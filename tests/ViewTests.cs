/*
 * Checks cameras, view aids and scenery in the flight level, and the quad models on level 3.
 * Touches, tilt, buttons and frames are driven through Play, with assertions on camera button
 * text, active objects, transforms and renderers. Tests set the stored Camera, Scene or Input_mode
 * first to choose the starting view.
 */
using UnityEngine;
using Xunit;

public class ViewTests
{
    static bool active(string name) { return GameObject.Find(name).activeInHierarchy; }

    [Fact]
    public void the_camera_button_cycles_the_cameras_from_the_one_chosen_in_the_settings()
    {
        // Stored camera 2 starts on FPV 2; the cycle then runs Follow, Eye Level and FPV 1,
        // whether stepped by Next or by tapping the camera button.
        Play.fresh("Camera", 2);
        Play.start(0);
        Assert.Equal("Camera FPV 2", Play.text("Camera_Button"));
        Assert.True(active("FPV_Cam_2") && !active("Eye_Level_Cam") && !active("Joy_Center"));
        Play.run("button Next");
        Assert.Equal("Camera Follow", Play.text("Camera_Button"));
        Assert.True(active("Follow_Cam") && !active("FPV_Cam_2"));
        Play.run("tap Camera_Button");
        Assert.Equal("Camera Eye Level", Play.text("Camera_Button"));
        Play.run("button Next");
        Assert.Equal("Camera FPV 1", Play.text("Camera_Button"));
        Assert.True(active("FPV_Cam_1") && active("Joy_Center"));
    }

    [Fact]
    public void the_look_stick_turns_the_eye_level_and_fpv_cameras_and_a_double_tap_centres_them()
    {
        Play.fresh();
        // Holding Joy_Center at (1, −1) for 31 frames turns the eye level camera 30 degrees in
        // yaw, and FPV 1 by 30 in both yaw and pitch.
        Play.start(0, "touch Joy_Center 1 -1", "frames 31");
        Assert.Equal(30, Play.find("Eye_Level_Cam").localEulerAngles.y, 1);
        Play.run("release Joy_Center", "button Next", "touch Joy_Center 1 -1", "frames 31");
        Assert.Equal(30, Play.find("FPV_Cam_1").localEulerAngles.y, 1);
        Assert.Equal(30, Play.find("FPV_Cam_1").localEulerAngles.x, 1);
        // A single tap lets FPV 1 keep turning past 30, while a double tap returns its yaw to 0.
        Play.run("release Joy_Center", "tap Joy_Center 1", "frames 2");
        Assert.True(Play.find("FPV_Cam_1").localEulerAngles.y > 30);
        Play.run("tap Joy_Center 2", "frames 1");
        Assert.Equal(0, Play.find("FPV_Cam_1").localEulerAngles.y, 1);
    }

    [Fact]
    public void the_follow_camera_follows_the_quad_from_above_and_behind()
    {
        Play.fresh("Camera", 3);
        // After 200 frames of left stick, the follow parent matches the quad's height and the
        // camera sits 1 above and 3 along x.
        Play.start(0, "touch Joystick_L 0 0.8", "frames 200");
        Vector3 quad = Play.find("Quad").position, follow = Play.find("Follow_Cam").position;
        Assert.Equal(quad.y, Play.find("Follow_Parent").position.y, 3);
        Assert.Equal(quad.y + 1, follow.y, 1);
        Assert.Equal(quad.x + 3, follow.x, 1);
    }

    [Fact]
    public void the_fpv_near_clip_plane_follows_the_height_in_scene_1()
    {
        Play.fresh("Scene", 1, "Camera", 1);
        Play.start(0, "frames 1");
        Assert.Equal(0.04f, Play.get<Camera>("FPV_Cam_1").nearClipPlane);
        // Moving the quad to height 60 directly is enough for the next frame to raise the near
        // clip plane from 0.04 to 1.
        Play.find("Quad").position = new Vector3(0, 60, -5);
        Play.run("frames 1");
        Assert.Equal(1f, Play.get<Camera>("FPV_Cam_1").nearClipPlane);
    }

    [Fact]
    public void the_walk_button_lets_the_tilt_walk_the_eye_level_viewer_only_while_on()
    {
        Play.fresh();
        // Tilt alone leaves the viewer at x 6; after Move, 50 frames carry it about 0.7 toward
        // smaller x, and with Walk_On added x tilt turns it to 270.
        Play.start(0, "tilt 0 0.5 0", "frames 20");
        Assert.Equal(6, Play.find("Human_Cam").position.x, 3);
        Play.run("button Move", "frames 50");
        Assert.Equal(6 - 0.7f, Play.find("Human_Cam").position.x, 1);
        Play.run("tap Walk_On", "tilt 0.5 0.5 0", "frames 50");
        Assert.Equal(270, Play.find("Human_Cam").eulerAngles.y, 0);
        Assert.True(Play.get<GUITexture>("Walk_On").enabled);
        Play.run("button Next");
        Assert.False(Play.get<GUITexture>("Walk_On").enabled || Play.get<GUITexture>("Walk_Off").enabled);
    }

    [Fact]
    public void accelerometer_mode_hides_the_walk_button_and_the_right_stick()
    {
        Play.fresh("Input_mode", 5);
        Play.start(0, "frames 1");
        Assert.False(Play.get<GUITexture>("Walk_On").enabled);
        Assert.False(active("Joystick_Cam_R"));
    }

    [Fact]
    public void the_shadow_follows_the_quad_and_stretches_with_its_speed()
    {
        Play.fresh();
        Play.start(0, "frames 1");
        // At rest the shadow is 0.05 in y; after full left stick it sits at the quad's x, one
        // above its y, stretched to 0.7.
        Assert.Equal(0.05f, Play.find("Shadow").localScale.y);
        Play.run("touch Joystick_L 0 1", "frames 100");
        Vector3 quad = Play.find("Quad").position;
        Assert.Equal(quad.x, Play.find("Shadow").position.x, 3);
        Assert.Equal(quad.y + 1, Play.find("Shadow").position.y, 3);
        Assert.Equal(0.7f, Play.find("Shadow").localScale.y);
    }

    [Fact]
    public void the_quad_models_turn_on_quad_select()
    {
        Play.fresh();
        Play.start(3, "frames 30");
        Assert.Equal(30, Play.find("Quad_0").eulerAngles.y, 1);
    }

    [Fact]
    public void open_sea_shows_moving_boats()
    {
        Play.fresh("Scene", 2);
        // After 100 frames Boat_1 has passed z 21 and turned beyond 300 degrees of yaw.
        Play.start(0, "frames 100");
        Assert.True(active("Scene_2") && !active("Scene_0") && !active("Challenges"));
        Assert.True(Play.find("Boat_1").position.z > 21);
        Assert.True(Play.find("Boat_1").eulerAngles.y > 300);
    }
}
