/*
 * Checks the menu and flight levels end to end. Play.fresh resets stored settings and input,
 * Play.start loads a level by number, and command strings drive it. Each test then asserts on the
 * loaded level, saved PlayerPrefs, active objects and the controls recorded as drawn. PlayerPrefs,
 * input and scene objects are shared globals, so each test begins with Play.fresh, and a later
 * Play.start without it keeps what earlier commands saved. Level 0 is the flight, 1 settings, 3
 * quad select, 5 challenge select, 6 the quit page, 7 scene select and 9 controller mapping.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Matches whole GUI.drawn entries of the form kind, colon, text, such as "label: Trial time
    /// left 120 Sec.", so the formatting must match exactly.
    /// </summary>
    static bool drawn(string control) { return GUI.drawn.Contains(control); }

    [Theory]
    [InlineData("tap Reset", 0)]
    [InlineData("tap Settings", 1)]
    [InlineData("key Escape", 6)]
    public void reset_settings_and_exit_add_the_time_flown_to_the_trial(string command, int level)
    {
        // Scene 1 starts with 30 on its stored trial timer; whichever way out is taken, the stored
        // value must reach 39 or 40, either being accepted.
        Play.fresh("Scene", 1, "Scene_Try_Time_S1", 30);
        Play.start(0, "frames 500", command);
        Assert.Equal(level, Application.loadedLevel);
        Assert.InRange(PlayerPrefs.GetInt("Scene_Try_Time_S1"), 39, 40);
    }

    [Fact]
    public void a_scene_on_trial_ends_after_120_s_in_all_and_shows_trial_over()
    {
        Play.fresh();
        Play.start(7, "frames 1", "click Next Scene", "frames 1");
        Assert.True(drawn("label: Paradise Island") && drawn("label: Trial time left 120 Sec."));
        Play.run("click Try", "frames 1");
        Assert.True(GameObject.Find("Scene_1").activeSelf && !GameObject.Find("Scene_0").activeSelf);
        // The frames are split across a Reset that reloads level 0, so the trial must keep
        // counting across the reload until the limit is spent.
        Play.run("frames 3000", "tap Reset", "frames 2990");
        Assert.Equal(0, Application.loadedLevel);
        Play.run("frames 20", "click Next Scene", "frames 1");
        Assert.Equal(7, Application.loadedLevel);
        // Once the time is spent, scene select offers Trial Over in place of Try.
        Assert.True(drawn("button: Trial Over") && !drawn("button: Try"));
    }

    [Fact]
    public void a_bought_scene_is_selected_without_a_trial()
    {
        // With a purchase flag, Select loads scene 1 at once, and it is still active after 6500
        // frames, so no trial ends it.
        Play.fresh("Scene_Purchased_S1", 1);
        Play.start(7, "click Next Scene", "click Select", "frames 6500");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(GameObject.Find("Scene_1").activeSelf);
        Play.run("level 7", "frames 1", "click Prev. Scene", "click Buy");
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void settings_lock_the_advanced_sliders_until_they_are_bought()
    {
        // Without a purchase, slider 4 stays at the stored 0.1 despite the slide and the label
        // carries (Locked); Unlock loads level 2.
        Play.fresh("Thrust_Multiplier", 0.1f);
        Play.start(1, "frames 1", "slide 4 0.15", "frames 1");
        Assert.True(drawn("label: Max. Combined Thrust 1.76 lbf (Locked)") && drawn("slider 4: 0.1"));
        Play.run("click Unlock");
        Assert.Equal(2, Application.loadedLevel);
        // This Play.fresh wipes the earlier prefs; with the Inventory value both sliders move, and
        // Back saves thrust under the _Q0 key.
        Play.fresh("Inventory", "Purchase Success");
        Play.start(1, "frames 1", "slide 4 0.15", "slide 5 0.05", "frames 1");
        Assert.True(drawn("label: Max. Combined Thrust 2.65 lbf") && drawn("label: Total Weight 1.08 lb"));
        Play.run("click Back");
        Assert.Equal(0.15f, PlayerPrefs.GetFloat("Thrust_Multiplier_Q0"));
    }

    [Theory]
    [InlineData("click Select Quad", 3)]
    [InlineData("click Select Scene", 7)]
    [InlineData("click Back", 0)]
    [InlineData("key Escape", 0)]
    public void settings_buttons_change_the_settings_and_every_way_out_saves_them(string way_out, int level)
    {
        Play.fresh();
        // The expected values are what each click leaves, not what its label names: after
        // Defaults, Imperial stores Metric, the two On clicks leave both toggles Off, and Mode 2
        // then Mode 1 stores input mode 3.
        Play.start(1, "click Defaults", "slide 1 0.03", "click Imperial", "click Eye Level", "click On", "click On", "click Mode 2", "click Mode 1", way_out);
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(0.03f, PlayerPrefs.GetFloat("Senstivity_Control"));
        Assert.Equal(0.0002f, PlayerPrefs.GetFloat("Auto_Stabilize"));
        Assert.Equal("Metric", PlayerPrefs.GetString("Units"));
        Assert.Equal(1, PlayerPrefs.GetInt("Camera"));
        Assert.Equal("Off", PlayerPrefs.GetString("Attitude_Indicator"));
        Assert.Equal("Off", PlayerPrefs.GetString("Challenge_Button"));
        Assert.Equal(3, PlayerPrefs.GetInt("Input_mode"));
    }

    [Fact]
    public void the_wind_window_sets_direction_speed_and_gusts()
    {
        Play.fresh();
        // Settings opens the wind window inside level 1, so sliders 1 and 2 are its direction and
        // speed.
        Play.start(1, "click Settings", "slide 1 90", "slide 2 5", "click Wind Gusts", "frames 1");
        Assert.True(drawn("window: Wind Settings") && drawn("label: Wind Direction 90 Degrees"));
        Play.run("click Back", "click Back");
        Assert.Equal(90, PlayerPrefs.GetInt("Wind_Direction"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("Wind_Magnitude"));
        Assert.Equal(1, PlayerPrefs.GetInt("Wind_Condition"));
    }

    [Fact]
    public void the_controller_window_enables_the_controller_and_shows_its_axes()
    {
        // Horizontal at 0.8 must put the left marker at x −0.2, and Fourth_Axis at 0.4 the right
        // marker at z −0.1, under these stored mapping keys and invert flags.
        Play.fresh("Left_Horizontal_Joy", 1, "Left_Horizontal_Joy_Inv", 1, "Right_Vertical_Joy", 4, "Right_Vertical_Joy_Inv", -1);
        Play.start(1, "click Controller Settings", "click Enable Controller", "axis Horizontal 0.8", "axis Fourth_Axis 0.4", "frames 1");
        Assert.True(drawn("label: Input: Controller"));
        Assert.Equal(-0.2f, Play.find("Controller_L").localPosition.x, 3);
        Assert.Equal(-0.1f, Play.find("Controller_R").localPosition.z, 3);
        Play.run("click Controller Mapping");
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Controller_Status"));
    }

    [Fact]
    public void quad_select_shows_each_quad_and_selects_only_a_bought_one()
    {
        // Only quad 1 has a purchase flag, and Imperial units make the labels read in lbf and lb.
        Play.fresh("Units", "Imperial", "Quad_Purchased_Q1", 1, "Thrust_Multiplier", 0.1f, "Mass_Multiplier", 0.04f, "Thrust_Multiplier_Q1", 0.09f, "Mass_Multiplier_Q1", 0.05f);
        Play.start(3, "frames 1");
        Assert.True(drawn("label: Default Quad") && drawn("label: Max. Combined Thrust 1.76 lbf") && drawn("label: Total Weight 0.86 lb") && drawn("button: Buy"));
        Play.run("click Next Quad", "frames 1");
        Assert.True(drawn("label: Quad UFO") && drawn("label: Total Weight 1.08 lb") && drawn("button: Select"));
        Assert.True(Play.get<Renderer>("Quad_1").enabled && !Play.get<Renderer>("Quad_0").enabled);
        Play.run("click Select");
        Assert.Equal(1, Application.loadedLevel);
        // Select copies quad 1's _Q1 thrust into the plain Thrust_Multiplier key.
        Assert.Equal(0.09f, PlayerPrefs.GetFloat("Thrust_Multiplier"));
        // No Play.fresh here, so the prefs above still hold; quad 0 offers Buy, which loads level
        // 4.
        Play.start(3, "click Prev. Quad", "click Buy");
        Assert.Equal(4, Application.loadedLevel);
        Play.start(3, "key Escape");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void the_challenges_button_opens_challenge_select_unless_turned_off()
    {
        // The best time is shown with two decimals, 12.5 as 12.50.
        Play.fresh("Challenge_1_Best_time", 12.5f);
        Play.start(0, "tap Challenges_Button");
        Assert.Equal(5, Application.loadedLevel);
        Play.run("click Next", "frames 1");
        Assert.True(drawn("label: Practice1") && drawn("label: Best Time: 12.50"));
        Play.run("click Select");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Challenge_selected"));
        Play.start(5, "key Escape");
        Assert.Equal(0, Application.loadedLevel);
        // With Challenge_Button Off, the button object is inactive and the Challenges button
        // leaves level 0 loaded.
        Play.fresh("Challenge_Button", "Off");
        Play.start(0, "button Challenges");
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(GameObject.Find("Challenges_Button").activeSelf);
    }

    [Fact]
    public void controller_mapping_assigns_axes_to_stick_directions_and_saves()
    {
        Play.fresh();
        // After Defaults, Horizontal at 0.5 shows on slider 1 and moves the left marker to x
        // −0.125.
        Play.start(9, "click Defaults", "axis Horizontal 0.5", "frames 1");
        Assert.True(drawn("slider 1: 0.5") && drawn("label: Right / Ver. / Inv."));
        Assert.Equal(-0.125f, Play.find("Controller_L").localPosition.x, 3);
        // Mapping Right / Vertical / Inverted makes the same axis also drive the right marker on
        // z.
        Play.run("click Map", "click Right / Vertical / Inverted", "frames 1");
        Assert.True(drawn("window: Map Controls") && drawn("label: Right / Ver. / Inv."));
        Assert.Equal(-0.125f, Play.find("Controller_R").localPosition.z, 3);
        Play.run("click Back", "click Back");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Right_Vertical_Joy"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Right_Vertical_Joy_Inv"));
        // Un-Assign must be the first control drawn and leave the right marker at 0.
        Play.start(9, "click Map", "click Un-Assign", "click Back", "frames 1");
        Assert.Equal("label: Un-Assigned", GUI.drawn[0]);
        Assert.Equal(0, Play.find("Controller_R").localPosition.z);
        // Leaving and reloading level 9 still shows Un-Assigned, so the choice outlasts the level.
        Play.run("click Back", "level 9", "frames 1");
        Assert.Equal("label: Un-Assigned", GUI.drawn[0]);
    }

    [Theory]
    [InlineData("click Cancel")]
    [InlineData("key Escape")]
    public void the_quit_page_goes_back_to_the_flight(string command)
    {
        Play.fresh();
        Play.start(6, command);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void a_slider_knob_stands_on_its_track_by_its_setting_and_reads_it_back()
    {
        Play.fresh("Senstivity_Control", 0.02f, "Thrust_Multiplier", 0.1f);
        Play.start(1, "frames 1");
        Slider_Behavior knob = Play.get<Slider_Behavior>("Knob_Senstivity_P_R");
        // Sensitivity 0.02 gives 100 + 20 + 380 × 0.6 − 20 = 328, and thrust 0.1 gives 100 + 20 +
        // 380 × 0.2 − 20 = 176; the knob also reads 0.02 back through slider_range_offset.
        Assert.Equal(100 + 20 + 380 * 0.6f - 20, knob.guiTexture.pixelInset.x, 2);
        Assert.Equal(0.02f, knob.slider_range_offset, 5);
        Assert.Equal(100 + 20 + 380 * 0.2f - 20, Play.get<GUITexture>("Knob_Thrust").pixelInset.x, 2);
    }
}
