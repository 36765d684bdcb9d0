// The host's part: starts a level on a 1280x800 screen, runs the engine stand-in's frames and
// lets a person drive them with typed commands (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Maps each object name to the fingerId of the touch the host put on it. start clears it, and
    /// release removes the name's entry.
    /// </summary>
    static Dictionary<string, int> fingers = new Dictionary<string, int>();
    /// <summary>
    /// Ids only count up and are not reset by start, so a new touch never takes the fingerId of one
    /// that ended earlier.
    /// </summary>
    static int next_finger;

    public static void Main(string[] args)
    {
        // The optional first argument picks the level loaded after level 0. A non-numeric argument
        // makes int.Parse throw before any command is read.
        start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        // Reading stops at end of input or at a trimmed "quit". run's messages carry their own
        // "\n", so Write adds none.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Console.Write(run(line));
    }

    public static void start(int level)
    {
        // Set before loading, so scripts whose Start reads Screen see 1280x800.
        Screen.width = 1280;
        Screen.height = 800;
        fingers.Clear();
        // Must be registered before Load, which calls LevelLoader straight away.
        Engine.LevelLoader = Levels.load;
        Engine.Load(0);
        // Level 0 is always built first. A nonzero level then replaces it, because Load empties
        // the scene.
        if (level != 0) Engine.Load(level);
    }

    static void frames(int n)
    {
        for (int i = 0; i < n; i++) Engine.Frame();
    }

    /// <summary>
    /// The invariant culture makes "0.6" parse with a dot in any locale.
    /// </summary>
    static float number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    // Where the finger on the named object stands in Input.touches, or -1.
    static int finger(string name)
    {
        // The index is looked up by fingerId each time, not stored, because Input.EndFrame removes
        // ended touches and shifts the list.
        return fingers.ContainsKey(name) ? Input.touches.FindIndex(f => f.fingerId == fingers[name]) : -1;
    }

    // Puts a finger on the named GUITexture, moved from its centre by x and y halves of its size.
    static string touch(string name, float x, float y, int taps)
    {
        GameObject o = GameObject.Find(name);
        if (o == null || o.GetComponent<GUITexture>() == null) return "no GUITexture " + name + "\n";
        Rect inset = o.GetComponent<GUITexture>().pixelInset;
        // Example: a centre of (100, 50), size 80x40, x 0.6 and y -1 give (100 + 0.6*40, 50 -
        // 1*20) = (124, 30). An offset of 1 reaches the edge.
        Touch t = new Touch { position = new Vector2(inset.center.x + x * inset.width / 2, inset.center.y + y * inset.height / 2), phase = TouchPhase.Began, tapCount = taps };
        int i = finger(name);
        // The first touch on a name adds a Began touch with a new id. A repeat replaces it in
        // place as Moved with the same id, so scripts see one finger dragged.
        if (i < 0)
        {
            fingers[name] = t.fingerId = next_finger++;
            Input.touches.Add(t);
        }
        else
        {
            t.fingerId = fingers[name];
            t.phase = TouchPhase.Moved;
            Input.touches[i] = t;
        }
        return "";
    }

    static string release(string name)
    {
        int i = finger(name);
        // The name is forgotten even when its touch has already left Input.touches.
        fingers.Remove(name);
        if (i < 0) return "no finger on " + name + "\n";
        Touch t = Input.touches[i];
        // The touch is marked Ended rather than removed, so scripts see the end in the next frame
        // before EndFrame drops it.
        t.phase = TouchPhase.Ended;
        Input.touches[i] = t;
        return "";
    }

    static string show(string name)
    {
        StringBuilder s = new StringBuilder();
        // With a name, this gives one line of transform details plus camera or GUITexture fields.
        // Without one, it lists the level, the controls drawn in the last GUI pass, and enabled
        // texts, textures and cameras on active objects.
        if (name != null)
        {
            GameObject o = GameObject.Find(name);
            if (o == null) return "no object " + name + "\n";
            s.Append(name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", eulerAngles " + o.transform.eulerAngles + ", localScale " + o.transform.localScale);
            Camera camera = o.GetComponent<Camera>();
            if (camera != null) s.Append(", nearClipPlane " + camera.nearClipPlane);
            GUITexture texture = o.GetComponent<GUITexture>();
            if (texture != null) s.Append(", pixelInset x " + texture.pixelInset.x.ToString("f1") + " width " + texture.pixelInset.width);
            return s.Append("\n").ToString();
        }
        s.Append("level " + Application.loadedLevel + "\n");
        foreach (string control in GUI.drawn) s.Append(control + "\n");
        foreach (GameObject o in GameObject.scene)
        {
            if (!o.activeInHierarchy) continue;
            GUIText text = o.GetComponent<GUIText>();
            GUITexture texture = o.GetComponent<GUITexture>();
            Camera camera = o.GetComponent<Camera>();
            if (text != null && text.enabled) s.Append("text " + o.name + ": " + text.text + "\n");
            if (texture != null && texture.enabled) s.Append("texture " + o.name + " alpha " + texture.color.a + "\n");
            if (camera != null && camera.enabled) s.Append("camera " + o.name + "\n");
        }
        return s.ToString();
    }

    // Runs one command line and gives back what it prints.
    public static string run(string line)
    {
        // This is the char overload of Split. Empty entries are dropped, so repeated spaces
        // between words do no harm.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        // rest keeps everything after the command word with its inner spaces, so control and
        // object names may contain spaces.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try
        {
            switch (words[0])
            {
                case "frames": frames(int.Parse(words[1])); return "";
                case "click":
                    int nth;
                    // "click 2 Save" presses the second control drawn with text "Save". With only
                    // two words, as in "click 2", the "2" is the text itself.
                    if (words.Length > 2 && int.TryParse(words[1], out nth)) rest = rest.Substring(words[1].Length).Trim();
                    else nth = 1;
                    GUI.press = rest;
                    GUI.press_nth = nth;
                    frames(1);
                    // GUI clears press when the chosen control is drawn. If press is still set
                    // after the frame, no control matched.
                    bool missed = GUI.press != null;
                    GUI.press = null;
                    return missed ? "no button or toggle " + rest + "\n" : "";
                case "slide":
                    // Sliders are counted from 1 in drawing order. HorizontalSlider sets
                    // slider_to_set back to 0 when it applies the value.
                    GUI.slider_to_set = int.Parse(words[1]);
                    GUI.slider_value = number(words[2]);
                    frames(1);
                    missed = GUI.slider_to_set != 0;
                    GUI.slider_to_set = 0;
                    return missed ? "no slider " + words[1] + "\n" : "";
                // The offsets are used only when both are given. Otherwise the touch lands at the
                // centre.
                case "touch": return touch(words[1], words.Length > 3 ? number(words[2]) : 0, words.Length > 3 ? number(words[3]) : 0, 1);
                case "release": return release(words[1]);
                case "tap":
                    // A tap is held down for one frame, released, and then run for one more frame
                    // so the Ended touch is seen and removed.
                    string said = touch(words[1], 0, 0, words.Length > 2 ? int.Parse(words[2]) : 1);
                    if (said != "") return said;
                    frames(1);
                    release(words[1]);
                    frames(1);
                    return "";
                // Buttons and keys are cleared by Input.EndFrame, so the frame run here is the
                // only one in which they read as down.
                case "button": Input.buttons_down.Add(rest); frames(1); return "";
                case "key": Input.keys_down.Add((KeyCode)Enum.Parse(typeof(KeyCode), rest)); frames(1); return "";
                // Axes and tilt persist until set again, and no frame is run.
                case "axis": Input.axes[words[1]] = number(words[2]); return "";
                case "tilt": Input.acceleration = new Vector3(number(words[1]), number(words[2]), number(words[3])); return "";
                case "level": Engine.Load(int.Parse(words[1])); return "";
                case "show": return show(words.Length > 1 ? rest : null);
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Missing arguments give IndexOutOfRangeException, malformed numbers FormatException,
            // and unknown key names ArgumentException. Each is reported instead of ending the
            // command loop.
            return "bad command: " + line.Trim() + "\n";
        }
        // This is reached only when no case returned.
        return "unknown command: " + words[0] + "\n";
    }
}
