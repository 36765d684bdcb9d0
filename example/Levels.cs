// The host's part: builds each level's objects in code, as the Unity scenes would hold them,
// with the fields that the scripts expect the scene to set.
using System;
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// The stub constructor adds the object to GameObject.scene. The parent is set before the
    /// position, so x, y and z count from the parent when one is given, and as world coordinates
    /// when parent is null.
    /// </summary>
    static GameObject make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// The pixel inset is a square of side size with its lower-left corner at (x, y) in pixels.
    /// With the default size 0 the inset is a single point, so a touch hits it only exactly on that
    /// corner.
    /// </summary>
    static GameObject texture(string name, float x = 0, float y = 0, float size = 0)
    {
        GameObject o = make(name);
        o.AddComponent<GUITexture>().pixelInset = new Rect(x, y, size, size);
        return o;
    }

    static GameObject camera(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = make(name, parent, x, y, z);
        o.AddComponent<Camera>();
        return o;
    }

    /// <summary>
    /// Adds a box of the given full size, centred on the object except for a lift of center_y along
    /// the object's own y axis. With trigger set, it is a zone that reports entries instead of a
    /// solid box.
    /// </summary>
    static BoxCollider box(GameObject o, Vector3 size, bool trigger = false, float center_y = 0)
    {
        BoxCollider c = o.AddComponent<BoxCollider>();
        c.size = size;
        c.isTrigger = trigger;
        c.center = new Vector3(0, center_y, 0);
        return c;
    }

    /// <summary>
    /// Builds three objects named name0, name1 and name2 in a row at x = -2, 0 and 2 (i * 2 - 2).
    /// Each has a Renderer, plus a Rotate script when turning is set, and the array keeps that
    /// left-to-right order.
    /// </summary>
    static Transform[] models(string name, bool turning)
    {
        Transform[] quads = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject o = make(name + i, null, i * 2 - 2);
            o.AddComponent<Renderer>();
            if (turning) o.AddComponent<Rotate>();
            quads[i] = o.transform;
        }
        return quads;
    }

    /// <summary>
    /// Picks the level by its number: 0 flight, 1 settings, 3 quad choice, 5 challenges, 6 quit, 7
    /// scene choice, 9 input mapping. Any other number, such as 2, 4 or 8, only prints a line and
    /// builds nothing.
    /// </summary>
    public static void load(int level)
    {
        if (level == 0) flight();
        else if (level == 1) settings();
        else if (level == 3) make("Quad_Menu").AddComponent<Quad_Select>().quads = models("Quad_", true);
        else if (level == 5) make("Challenges_Menu").AddComponent<Challenges_Select>();
        else if (level == 6) make("Quit_Menu").AddComponent<Quit_Page>();
        else if (level == 7) make("Scene_Menu").AddComponent<Scene_Select>().scene = make("Scene_Preview").transform;
        else if (level == 9)
        {
            Input_Mapping mapping = make("Mapping_Menu").AddComponent<Input_Mapping>();
            mapping.Controller_L = make("Controller_L").transform;
            mapping.Controller_R = make("Controller_R").transform;
        }
        else Console.WriteLine("level " + level + " is a store screen, not part of this project: it is left empty");
    }

    static void settings()
    {
        Slider_SRP menu = make("Settings_Menu").AddComponent<Slider_SRP>();
        menu.quads = models("Quad_", false);
        menu.Quad_cam = camera("Quad_Cam").transform;
        menu.Controller_cam = camera("Controller_Cam").transform;
        menu.Controller_L = make("Controller_L").transform;
        menu.Controller_R = make("Controller_R").transform;
        Transform track = texture("Slider_Track", 100, 100, 420).transform;
        string[] names = { "Senstivity_P_R", "Senstivity_Y", "A_Stable", "Thrust", "Weight" };
        for (int i = 0; i < names.Length; i++)
        {
            // Each knob is a 40-pixel square at x 0 whose y steps by 60: knob 0 starts at 100 and
            // knob 4 at 340. All five share the one track transform.
            Slider_Behavior knob = texture("Knob_" + names[i], 0, 100 + i * 60, 40).AddComponent<Slider_Behavior>();
            knob.slider_name = names[i];
            knob.slider_touch = track;
        }
    }

    /// <summary>
    /// Each link is set as soon as its target exists. The scene manager's links are filled in last,
    /// once every object they point at has been made.
    /// </summary>
    static void flight()
    {
        GameObject manager = make("Scene_Manager");
        Scene_Load scenes = manager.AddComponent<Scene_Load>();
        manager.AddComponent<Exit>();
        // Ground is centred at y = -0.5 with a box 1 high, so its top face lies at y = 0, the
        // height that the quad's and boats' start positions rest on.
        GameObject ground = make("Ground", null, 0, -0.5f, 0);
        ground.AddComponent<Renderer>();
        box(ground, new Vector3(500, 1, 500));
        scenes.Scene_0 = make("Scene_0").transform;
        // As a child of Scene_0, the wall's (7, 3, -5) counts from that object. Colliders are
        // gathered only from objects active in the hierarchy, so the wall stops blocking when
        // Scene_0 is set inactive.
        box(make("Factory_Wall", scenes.Scene_0, 7, 3, -5), new Vector3(1, 6, 10));
        scenes.Scene_1 = make("Scene_1").transform;
        scenes.Scene_2 = make("Scene_2").transform;
        Boat_Control boats = scenes.Scene_2.gameObject.AddComponent<Boat_Control>();
        Transform[] boat = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // Boats stand at x 20, 0 and -20 and z 20, 30 and 40. Their y of 0.75 is half the box
            // height of 1.5, so each box's bottom touches the ground's top at 0.
            boat[i] = make("Boat_" + (i + 1), scenes.Scene_2, 20 - 20 * i, 0.75f, 20 + 10 * i).transform;
            box(boat[i].gameObject, new Vector3(3, 1.5f, 10));
            Rigidbody body = boat[i].gameObject.AddComponent<Rigidbody>();
            body.useGravity = false;
            body.mass = 100;
            body.drag = 1;
            body.angularDrag = 1;
        }
        boats.Boat_1 = boat[0];
        boats.Boat_2 = boat[1];
        boats.Boat_3 = boat[2];

        // Each stick is a 300-pixel square in a bottom corner: the left covers x 0 to 300 and the
        // right x 980 to 1280.
        GameObject left = texture("Joystick_L", 0, 0, 300), right = texture("Joystick_R", 980, 0, 300);
        left.AddComponent<Joystick>();
        right.AddComponent<Joystick>().is_joystick_right = true;
        camera("Joystick_Cam_L").AddComponent<Joystick_Cam_Pos>();
        camera("Joystick_Cam_R").AddComponent<Joystick_Cam_Pos>().is_cam_right = true;
        GameObject[] sticks = { make("Stick_L"), make("Stick_R") };
        for (int i = 0; i < 2; i++)
        {
            sticks[i].AddComponent<joystick_movement_L_R>().joystick = (i == 0 ? left : right).transform;
            sticks[i].AddComponent<joystick_movement_f_b>().joystick = (i == 0 ? left : right).transform;
        }

        // The quad starts at y = 0.05, half its box height of 0.1, so it rests on the ground's top
        // face, turned 270 degrees about y.
        GameObject quad = make("Quad", null, 0, 0.05f, -5);
        quad.transform.eulerAngles = new Vector3(0, 270, 0);
        quad.AddComponent<Renderer>();
        box(quad, new Vector3(0.3f, 0.1f, 0.3f));
        Rigidbody quad_body = quad.AddComponent<Rigidbody>();
        quad_body.drag = 0.5f;
        quad_body.angularDrag = 8;
        Quad_Dynamics_independent_propeller dynamics = quad.AddComponent<Quad_Dynamics_independent_propeller>();
        dynamics.joystick_left = left.transform;
        dynamics.joystick_right = right.transform;
        quad.AddComponent<Wind_Behavior>().wind_magnitude = 1;

        GameObject look = texture("Joy_Center", 540, 80, 200);
        look.AddComponent<Joystick_Camera_FPV>();
        // The camera button receives these six in this order: 0 the human viewpoint, which has no
        // Camera component; 1 its eye-level camera; 2 and 3 the two cameras on the quad; 4 the
        // follow anchor; 5 the follow camera.
        Transform[] cams = new Transform[6];
        cams[0] = make("Human_Cam", null, 6, 1.6f, -5).transform;
        cams[0].eulerAngles = new Vector3(0, 270, 0);
        Move_Human_Cam human = cams[0].gameObject.AddComponent<Move_Human_Cam>();
        cams[1] = camera("Eye_Level_Cam", cams[0]).transform;
        for (int i = 2; i < 4; i++)
        {
            // Both onboard cameras sit at the same spot, 0.05 up and 0.1 forward along the quad's
            // own axes, and move and turn with it as children.
            cams[i] = camera("FPV_Cam_" + (i - 1), quad.transform, 0, 0.05f, 0.1f).transform;
            cams[i].gameObject.AddComponent<Camera_Near_Distance>().quad_c = quad.transform;
        }
        cams[1].gameObject.AddComponent<Camera_rotate>().joystick_Center = look.transform;
        cams[2].gameObject.AddComponent<Camera_rotate>().joystick_Center = look.transform;
        // The follow anchor starts where the quad starts but is not its child, so it is given the
        // quad to track. The follow camera hangs off this anchor.
        cams[4] = make("Follow_Parent", null, 0, 0.05f, -5).transform;
        cams[4].gameObject.AddComponent<Cam_follow_Parent>().follow_Object = quad.transform;
        cams[5] = camera("Follow_Cam", cams[4]).transform;
        Cam_Follow follow = cams[5].gameObject.AddComponent<Cam_Follow>();
        follow.follow_height = 1;
        follow.follow_distance = 3;
        GameObject camera_button = texture("Camera_Button");
        camera_button.AddComponent<GUIText>();
        Camera_GUI_Change_button changer = camera_button.AddComponent<Camera_GUI_Change_button>();
        changer.cams = cams;
        changer.joystick_cam = look.transform;

        camera("Attitude_Cam").AddComponent<cam_attitude>();
        make("Att_Pitch").AddComponent<Att_pitch>().quad = quad.transform;
        make("Att_Roll").AddComponent<Att_roll>().quad = quad.transform;
        make("Att_Yaw").AddComponent<Att_yaw>().quad = quad.transform;
        GameObject altitude = make("Altitude");
        altitude.AddComponent<GUIText>();
        altitude.AddComponent<Altitude_Display>().quad_altitude = quad.transform;

        Alt_hold_button hold = texture("Hold_On").AddComponent<Alt_hold_button>();
        hold.Quad = quad.transform;
        hold.butt_off = texture("Hold_Off").transform;
        Acc_button walk = texture("Walk_On").AddComponent<Acc_button>();
        walk.Cam_human_cont = human.transform;
        walk.butt_off = texture("Walk_Off").transform;
        walk.current_cam = camera_button.transform;
        texture("Reset").AddComponent<Reset>();
        texture("Settings").AddComponent<Settings>();
        GameObject challenges_button = texture("Challenges_Button");
        challenges_button.AddComponent<Challenges_button>();

        Challenge1 challenge = make("Challenges").AddComponent<Challenge1>();
        // The pad's solid box spans y 0.1 to 0.2 around 0.15. Its trigger box, 0.2 high and raised
        // 0.1, spans 0.15 to 0.35, so a body resting on the pad's top at 0.2 is inside the
        // trigger.
        GameObject pad = make("Landing_Pad", challenge.transform, -25, 0.15f, -5);
        pad.AddComponent<Renderer>();
        box(pad, new Vector3(1.5f, 0.1f, 1.5f));
        box(pad, new Vector3(1.2f, 0.2f, 1.2f), true, 0.1f);
        pad.AddComponent<Landing_Rect>();
        // The rectangle is a 3 by 3 trigger slab, 0.3 thick, at height 5.66. Pass_through_Rect
        // sets its flag when a body with a Rigidbody first enters it.
        GameObject rectangle = make("Rectangle", challenge.transform, -13, 5.66f, -5);
        rectangle.AddComponent<Renderer>();
        box(rectangle, new Vector3(3, 0.3f, 3), true);
        rectangle.AddComponent<Pass_through_Rect>();
        challenge.landing_pad = pad.transform;
        challenge.rectangle = rectangle.transform;
        challenge.displaytext = make("Challenge_Text", challenge.transform).transform;
        challenge.displaytext.gameObject.AddComponent<GUIText>();
        challenge.displaytime = make("Challenge_Time", challenge.transform).transform;
        challenge.displaytime.gameObject.AddComponent<GUIText>();
        challenge.quads = quad.transform;

        GameObject shadow = make("Shadow");
        shadow_follow shadow_follow = shadow.AddComponent<shadow_follow>();
        shadow_follow.follow_object = quad.transform;
        shadow_follow.follow_height = 1;
        shadow.AddComponent<collision>().target = quad.transform;

        scenes.challenges_button = challenges_button.transform;
        scenes.Walk_on = walk.transform;
        scenes.Walk_off = walk.butt_off;
        scenes.Joy_Center = look.transform;
        scenes.challenges = challenge.transform;
    }
}
