/*
 * Flies the quad by command and checks how sticks, input modes, a controller mapping, altitude
 * hold and saved settings change its motion and indicators. Helpers run a fresh flight with given
 * settings and return one measurement, so each test compares a changed setting against the usual
 * values. The wind check also holds the quad in place each frame and sums the speed it gains, to
 * compare open air with positions near a wall.
 */
using System;
using UnityEngine;
using Xunit;

public class FlightTests
{
    static Transform quad { get { return Play.find("Quad"); } }
    static Quad_Dynamics_independent_propeller dynamics { get { return Play.get<Quad_Dynamics_independent_propeller>("Quad"); } }

    [Fact]
    public void sticks_lift_tilt_and_turn_the_quad_and_the_indicators_follow()
    {
        Play.fresh("Units", "Imperial");
        Play.start(0, "touch Joystick_L 0 0.8", "frames 100");
        Assert.True(quad.position.y > 5);
        // Imperial units show the height in feet, rounded to whole numbers.
        Assert.Equal((quad.position.y * 3.2808f).ToString("f0") + " Ft.", Play.text("Altitude"));
        // With hold on and the left stick centred, the right stick at (0.9, 0.9) must pitch and
        // roll the quad and move it toward -x and +z.
        Play.run("button Hold", "touch Joystick_L 0 0", "touch Joystick_R 0.9 0.9", "frames 100");
        Assert.True(dynamics.pitch > 5 && dynamics.roll < -5);
        Assert.True(quad.position.x < -1 && quad.position.z > -4);
        // The pitch indicator turns the opposite way to the quad's pitch.
        Assert.Equal(360 - dynamics.pitch, Play.find("Att_Pitch").localEulerAngles.x, 1);
        Assert.Equal(18, Play.find("Stick_R").localEulerAngles.x, 1);
        // The left stick pushed sideways at zero throttle yaws the quad away from its start.
        Play.run("release Joystick_R", "touch Joystick_L 0.9 0", "frames 50");
        Assert.True(dynamics.yaw > -80);
        // The yaw indicator shows the signed yaw wrapped into 0..360.
        Assert.Equal(Mathf.Repeat(dynamics.yaw, 360), Play.find("Att_Yaw").localEulerAngles.z, 1);
    }

    [Fact]
    public void altitude_shows_metres_unless_the_units_are_imperial()
    {
        Play.fresh("Units", "Metric");
        Play.start(0, "touch Joystick_L 0 0.8", "frames 60");
        Assert.Equal(quad.position.y.ToString("f0") + " M", Play.text("Altitude"));
    }

    [Theory]
    [InlineData(0, "Joystick_L", "Joystick_R")]
    [InlineData(1, "Joystick_R", "Joystick_R")]
    [InlineData(3, "Joystick_R", "Joystick_L")]
    [InlineData(4, "Joystick_L", "Joystick_L")]
    [InlineData(5, "Joystick_L", "tilt")]
    public void each_input_mode_takes_throttle_and_roll_from_its_sticks(int mode, string throttle, string roll)
    {
        Play.fresh("Input_mode", mode);
        // The throttle stick is pushed to 0.9 vertically in each mode.
        Play.start(0, "touch " + throttle + " 0 0.9", "frames 50");
        Assert.True(quad.position.y > 1);
        // When roll shares the throttle's stick (modes 1 and 4), its vertical 0.9 is kept so the
        // throttle is not dropped.
        Play.run(roll == "tilt" ? "tilt 0.9 0 0" : "touch " + roll + " 0.9 " + (roll == throttle ? "0.9" : "0"), "frames 25");
        Assert.True(dynamics.roll < -5);
        // Rolling must leave the heading near -90.
        Assert.InRange(dynamics.yaw, -91, -89);
    }

    [Fact]
    public void the_controller_drives_the_sticks_through_the_mapping_and_hides_the_touch_sticks()
    {
        // With this mapping, axis Vertical at -0.9 reaches the left stick as 0.9 and Third_Axis at
        // 0.5 becomes the right stick's x.
        Play.fresh("Controller_Status", 1, "Left_Vertical_Joy", 2, "Left_Vertical_Joy_Inv", -1, "Right_Horizontal_Joy", 3, "Right_Horizontal_Joy_Inv", 1);
        Play.start(0, "axis Vertical -0.9", "axis Third_Axis 0.5", "frames 50");
        Assert.Equal(0.9f, Play.get<Joystick>("Joystick_L").position.y, 3);
        Assert.Equal(0.5f, Play.get<Joystick>("Joystick_R").position.x, 3);
        Assert.True(quad.position.y > 1);
        // Controller_Status 1 makes Joystick_Cam_Pos deactivate both joystick cameras.
        Assert.False(GameObject.Find("Joystick_Cam_L").activeSelf || GameObject.Find("Joystick_Cam_R").activeSelf);
    }

    [Fact]
    public void hold_keeps_the_height_it_had_until_pressed_again()
    {
        Play.fresh();
        Play.start(0, "touch Joystick_L 0 0.8", "frames 60", "button Hold", "release Joystick_L", "frames 250");
        Assert.True(dynamics.altitude_hold);
        // After 250 frames with the stick released, hold keeps the height within 0.3 of
        // level_flight.
        Assert.InRange(quad.position.y, dynamics.level_flight - 0.3f, dynamics.level_flight + 0.3f);
        Assert.Equal(0.5f, Play.get<GUITexture>("Hold_On").color.a);
        Assert.Equal(0f, Play.get<GUITexture>("Hold_Off").color.a);
        // Tapping Hold_On turns hold off, and with the stick released the quad drops more than 2
        // below level_flight.
        Play.run("tap Hold_On", "frames 50");
        Assert.True(quad.position.y < dynamics.level_flight - 2);
        Assert.Equal(0f, Play.get<GUITexture>("Hold_On").color.a);
    }

    [Fact]
    public void missing_settings_get_the_defaults_and_set_ones_are_kept()
    {
        // Only the thrust is preset. The other settings, and the mass from Mass_Multiplier, must
        // come from Start's defaults.
        Play.fresh("Thrust_Multiplier", 0.15f);
        Play.start(0);
        Assert.Equal(0.01f, PlayerPrefs.GetFloat("Senstivity_Control"));
        Assert.Equal(0.03f, PlayerPrefs.GetFloat("Senstivity_Control_Yaw"));
        Assert.Equal(0.0002f, PlayerPrefs.GetFloat("Auto_Stabilize"));
        Assert.Equal(0.04f, quad.GetComponent<Rigidbody>().mass);
        Assert.True(PlayerPrefs.HasKey("Input_mode"));
        Assert.Equal(0.15f, PlayerPrefs.GetFloat("Thrust_Multiplier"));
    }

    [Fact]
    public void on_a_fresh_start_settings_saved_without_defaults_still_lift_the_quad_and_let_the_wind_drift_it()
    {
        Play.fresh();
        // Changes two sliders through the menus: the first to 0.02, which becomes
        // Senstivity_Control, and the second to 10 on the next page. Back is then clicked twice.
        Play.start(0, "tap Settings", "frames 1", "slide 1 0.02", "click Settings", "slide 2 10", "click Back", "click Back", "frames 1");
        Assert.Equal(0.02f, PlayerPrefs.GetFloat("Senstivity_Control"));
        // After the menus, full throttle and then Hold must still keep the quad above 5 and drift
        // it past x 2.
        Play.run("touch Joystick_L 0 1", "frames 100", "button Hold", "release Joystick_L", "frames 200");
        Assert.True(quad.position.y > 5);
        Assert.True(quad.position.x > 2);
    }

    static float climb(float thrust, float mass)
    {
        Play.fresh("Thrust_Multiplier", thrust, "Mass_Multiplier", mass);
        // Returns the height reached after 50 frames at 0.8 stick.
        Play.start(0, "touch Joystick_L 0 0.8", "frames 50");
        return quad.position.y;
    }

    [Fact]
    public void more_thrust_climbs_faster_and_more_weight_slower()
    {
        float usual = climb(0.1f, 0.04f);
        // A margin of 1 in height separates the changed settings from the usual ones.
        Assert.True(climb(0.15f, 0.04f) > usual + 1);
        Assert.True(climb(0.1f, 0.06f) < usual - 1);
    }

    static float[] pitch_then_let_go(float sensitivity, float stabilize)
    {
        Play.fresh("Senstivity_Control", sensitivity, "Auto_Stabilize", stabilize);
        // Pitch is read while the right stick is held forward, and again 100 frames after release.
        Play.start(0, "touch Joystick_L 0 0.8", "frames 60", "button Hold", "release Joystick_L", "touch Joystick_R 0 1", "frames 50");
        float held = dynamics.pitch;
        Play.run("release Joystick_R", "frames 100");
        return new[] { held, dynamics.pitch };
    }

    [Fact]
    public void sensitivity_sets_the_tilt_and_auto_stabilize_levels_the_quad()
    {
        float[] usual = pitch_then_let_go(0.01f, 0.0002f);
        // The usual stabilisation brings the quad back within a degree of level.
        Assert.InRange(usual[1], -1, 1);
        Assert.True(pitch_then_let_go(0.02f, 0.0002f)[0] > usual[0] * 1.5f);
        // Without stabilisation the quad stays tilted beyond 10 degrees.
        Assert.True(pitch_then_let_go(0.01f, 0)[1] > 10);
    }

    // The push of the wind on the quad held at x, from the speed it gains in a frame; the wall's
    // face is at x 6.5, in the line of a wind of direction 180.
    static float push(int direction, float x)
    {
        Play.fresh("Aerodynamic_Drag", 0.3f, "Wind_Magnitude", 10f, "Wind_Direction", direction);
        Play.start(0, "touch Joystick_L 0 0.7", "frames 60", "button Hold", "release Joystick_L");
        Rigidbody body = quad.GetComponent<Rigidbody>();
        float pushed = 0;
        // x and its speed are reset each frame, so each step measures one frame's gain. Only the
        // last 100 of 300 frames are summed, after the quad has settled.
        for (int frame = 0; frame < 300; frame++)
        {
            quad.position = new Vector3(x, quad.position.y, quad.position.z);
            body.velocity = new Vector3(0, body.velocity.y, body.velocity.z);
            Play.run("frames 1");
            if (frame >= 200) pushed += body.velocity.x;
        }
        return pushed;
    }

    [Fact]
    public void wind_drifts_the_quad_its_way_and_a_wall_close_behind_the_quad_weakens_it()
    {
        // The near position is 1.5 from the wall's face and the far one 17 from it. With direction
        // 180 the wind pushes toward -x, so its sums are negative.
        float open = push(0, 0), near_wall = push(180, 5), far_wall = push(180, -10.5f);
        Assert.True(open > 0);
        Assert.True(near_wall < 0 && -near_wall < open / 3);
        Assert.True(-far_wall > open / 3);
    }
}
