/*
 * Plays each challenge mode by picking it with Challenge_selected, lifting off with the left stick
 * and then placing the quad directly at chosen spots. The checks read the challenge texts and
 * saved best times. put_quad and the loop helper let each stage of a challenge be reached in a few
 * frames rather than by flying there.
 */
using UnityEngine;
using Xunit;

public class ChallengeTests
{
    static Transform quad { get { return Play.find("Quad"); } }

    static void put_quad(float x, float y, float z)
    {
        quad.position = new Vector3(x, y, z);
        // Zeroing the velocity makes the next frames start at rest from the placed spot.
        quad.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    [Fact]
    public void challenge_1_times_the_flight_through_the_rectangle_to_the_pad()
    {
        Play.fresh("Challenge_selected", 1);
        Play.start(0, "frames 50");
        // After 50 frames without stick input the timer still reads zero.
        Assert.Equal("0.00 secs", Play.text("Challenge_Time"));
        Play.run("touch Joystick_L 0 0.6", "frames 50", "release Joystick_L");
        put_quad(-25, 2, -5);
        Play.run("frames 100");
        Assert.Equal("Climb and Fly North through yellow rectangle at around 18 ft.", Play.text("Challenge_Text"));
        // At this height the quad meets the rectangle's trigger within 10 frames.
        put_quad(-13, 5.66f, -5);
        Play.run("frames 10");
        Assert.Equal("Land at yellow Quadpad ahead", Play.text("Challenge_Text"));
        put_quad(-25, 1, -5);
        // One Hold press with 100 frames leaves the challenge open. After a second press and 100
        // more frames on the pad, it is complete.
        Play.run("button Hold", "frames 100");
        Assert.Equal("Land at yellow Quadpad ahead", Play.text("Challenge_Text"));
        Play.run("button Hold", "frames 100");
        Assert.Equal("Congrats.. Challenge Completed", Play.text("Challenge_Text"));
        // The elapsed time is compared and stored to within two decimals.
        Assert.Equal("New Record Time!! 5.58 secs", Play.text("Challenge_Time"));
        Assert.Equal(5.58f, PlayerPrefs.GetFloat("Challenge_1_Best_time"), 2);
    }

    [Fact]
    public void challenge_2_ends_on_the_pad_in_the_tower_and_keeps_a_better_best_time()
    {
        // The saved best of 1.5 must survive a slower run, so no record is shown.
        Play.fresh("Challenge_selected", 2, "Challenge_2_Best_time", 1.5f);
        Play.start(0, "touch Joystick_L 0 0.6", "frames 100", "release Joystick_L");
        put_quad(-23.73f, 10, 5);
        Play.run("frames 100");
        // The quad rests on the raised pad rather than dropping past it.
        Assert.True(quad.position.y > 8.1f);
        Assert.Equal("Congrats.. Challenge Completed", Play.text("Challenge_Text"));
        Assert.DoesNotContain("New Record", Play.text("Challenge_Time"));
        Assert.Equal(1.5f, PlayerPrefs.GetFloat("Challenge_2_Best_time"));
    }

    [Theory]
    [InlineData(3)]
    [InlineData(5)]
    public void challenges_3_and_5_put_the_pad_at_one_of_ten_places(int challenge)
    {
        Play.fresh("Challenge_selected", challenge);
        Play.start(0);
        Vector3 pad = Play.find("Landing_Pad").position;
        // Only the pad's height is checked, and it must be one of the listed values.
        Assert.Contains(pad.y, new[] { 9.25f, 3.17f, 19.53f, 0.15f, 24.05f, 0.31f, 24.5f });
        // The pad is shown and the rectangle hidden in these modes.
        Assert.True(Play.get<Renderer>("Landing_Pad").enabled && !Play.get<Renderer>("Rectangle").enabled);
    }

    [Fact]
    public void challenge_4_needs_the_rectangle_before_the_pad()
    {
        Play.fresh("Challenge_selected", 4);
        Play.start(0, "touch Joystick_L 0 0.6", "frames 10", "release Joystick_L");
        put_quad(-6.3f, 17, -29.5f);
        Play.run("frames 100");
        // Landing before passing the rectangle keeps the rectangle as the task.
        Assert.Equal("Find and Fly through Yellow Rectangle", Play.text("Challenge_Text"));
        put_quad(-6.3f, 13.9f, -29.5f);
        // Placed at the rectangle's height, the quad passes through it within 5 frames.
        Play.run("frames 5");
        Assert.Equal("Find and Land at Quadpad", Play.text("Challenge_Text"));
        put_quad(-6.3f, 17, -29.5f);
        Play.run("frames 100");
        Assert.Equal("Congrats.. Challenge Completed", Play.text("Challenge_Text"));
    }

    // A whole sideways loop, step degrees a frame, the other way round for a negative step.
    static void roll_once(int step)
    {
        for (int angle = step; System.Math.Abs(angle) <= 360; angle += step)
        {
            // Example: step -10 sets z to 350, 340, ... 0 over 36 frames, and step 20 sets it to
            // 20, 40, ... 0 over 18 frames, because 360 % 360 is 0.
            quad.eulerAngles = new Vector3(0, 270, (360 + angle) % 360);
            Play.run("frames 1");
        }
    }

    [Fact]
    public void challenge_5_counts_five_sideways_loops_then_the_landing()
    {
        // Auto_Stabilize is 0, so no levelling torque acts between the angles set each frame.
        Play.fresh("Challenge_selected", 5, "Auto_Stabilize", 0f);
        Play.start(0, "touch Joystick_L 0 0.6", "frames 10", "release Joystick_L", "button Hold");
        put_quad(0, 10, -5);
        // Odd loops roll at -10 a frame and even ones at 20, so loops in both directions and at
        // both speeds must count.
        for (int loop = 1; loop <= 5; loop++) roll_once(loop % 2 == 0 ? 20 : -10);
        Assert.Equal("Find Quadpad and Land", Play.text("Challenge_Text"));
        Vector3 pad = Play.find("Landing_Pad").position;
        Play.run("button Hold");
        // The quad is placed 1 above the pad to settle onto it.
        put_quad(pad.x, pad.y + 1, pad.z);
        Play.run("frames 100");
        Assert.Equal("Congrats.. Challenge Completed", Play.text("Challenge_Text"));
    }

    [Fact]
    public void challenge_5_fails_above_100_ft()
    {
        Play.fresh("Challenge_selected", 5);
        Play.start(0, "touch Joystick_L 0 0.6", "frames 10");
        // 32 m is about 105 ft (32*3.2808), past the 100 ft limit.
        put_quad(0, 32, -5);
        Play.run("frames 2");
        Assert.Equal("Crossed Height 100 ft .. Challenge Failed", Play.text("Challenge_Text"));
    }
}
