// Stand-in for the Unity engine's player loop and services (frames, Time, Screen, Application,
// Random, PlayerPrefs, Input, GUI), written from the project's callers. Engine is the host's handle
// on it: the host registers its level loader, loads a level and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Action<int> LevelLoader;
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Empties the scene, lets the host's loader build level n and starts its scripts.
        public static void Load(int n)
        {
            GameObject.scene.Clear();
            started.Clear();
            GUI.Begin();
            Application.loadedLevel = n;
            LevelLoader(n);
            Run(null);
        }

        // One frame of 0.02 s: Start where due, FixedUpdate and a physics step, Update, LateUpdate, OnGUI.
        public static void Frame()
        {
            Run(null);
            Run("FixedUpdate");
            Physics.Step(Time.deltaTime);
            Run("Update");
            Run("LateUpdate");
            GUI.Begin();
            Run("OnGUI");
            Time.time += Time.deltaTime;
            Input.EndFrame();
            int level = Application.pending;
            Application.pending = -1;
            if (level >= 0) Load(level);
        }

        static bool Live(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        static void Run(string method)
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject o in GameObject.scene)
                foreach (Component c in o.components)
                    if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
            foreach (MonoBehaviour b in all)
            {
                if (!Live(b)) continue;
                if (started.Add(b)) Call(b, "Start");
                if (method != null && Live(b)) Call(b, method);
            }
        }

        // Calls a script's message method, public or private, as Unity does.
        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m;
            if (!methods.TryGetValue((b.GetType(), name), out m))
                methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    args.Length == 0 ? Type.EmptyTypes : new[] { typeof(Collider) }, null);
            try { if (m != null) m.Invoke(b, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(b.GetType().Name + "." + name + ": " + e.InnerException); }
        }

        internal static void Send(GameObject o, string name, Collider other)
        {
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Call((MonoBehaviour)c, name, other);
        }
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// This is fixed at 0.02 s per frame, unlike Unity, where deltaTime follows the real frame
        /// time.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Screen
    {
        /// <summary>
        /// This is fixed at 1280×800, unlike Unity, which reports the device's screen. At 800 high,
        /// Slider_SRP picks its medium layout.
        /// </summary>
        public static int width = 1280;
        public static int height = 800;
    }

    public static class Application
    {
        public static int loadedLevel;
        internal static int pending = -1;
        // The level is loaded at the end of the frame.
        public static void LoadLevel(int n) { pending = n; }
        // The player ends.
        public static void Quit() { Environment.Exit(0); }
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static int Range(int min, int max) { return min >= max ? min : source.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
    }

    // Kept in memory by type: a key saved as one type reads as the default under another.
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory only, unlike Unity, which keeps PlayerPrefs across runs.
        /// </summary>
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static T Get<T>(string key, T fallback) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
        public int tapCount;
    }

    // What the host feeds in: touches, buttons and keys down this frame, axes and the tilt.
    public static class Input
    {
        public static List<Touch> touches = new List<Touch>();
        public static HashSet<string> buttons_down = new HashSet<string>();
        public static HashSet<KeyCode> keys_down = new HashSet<KeyCode>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 acceleration;

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int i) { return touches[i]; }
        public static bool GetButtonDown(string name) { return buttons_down.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return keys_down.Contains(key); }
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }

        // A touch that ended is gone after its frame; one that began or moved rests.
        internal static void EndFrame()
        {
            buttons_down.Clear();
            keys_down.Clear();
            touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < touches.Count; i++)
            {
                Touch t = touches[i];
                t.phase = TouchPhase.Stationary;
                touches[i] = t;
            }
        }
    }

    // Immediate-mode GUI: each control drawn in a frame is recorded for the host to show; a control
    // the host presses (the Nth with its text) or a slider it sets (by its place in drawing order) answers once.
    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin;
        public static List<string> drawn = new List<string>();
        public static string press;
        public static int press_nth = 1;
        public static int slider_to_set;
        public static float slider_value;
        static int sliders;

        internal static void Begin() { drawn.Clear(); sliders = 0; }

        static bool Pressed(string text)
        {
            if (press != text || --press_nth > 0) return false;
            press = null;
            return true;
        }

        public static void Label(Rect position, string text) { drawn.Add("label: " + text); }

        public static bool Button(Rect position, string text)
        {
            drawn.Add("button: " + text);
            return Pressed(text);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            if (Pressed(text)) value = !value;
            drawn.Add("toggle: " + text + (value ? " [on]" : " [off]"));
            return value;
        }

        /// <summary>
        /// The pointer and position are ignored, unlike Unity, where the user drags the slider.
        /// Here the value changes only through slider_to_set.
        /// </summary>
        public static float HorizontalSlider(Rect position, float value, float left, float right)
        {
            if (++sliders == slider_to_set)
            {
                value = Mathf.Clamp(slider_value, Math.Min(left, right), Math.Max(left, right));
                slider_to_set = 0;
            }
            drawn.Add("slider " + sliders + ": " + value.ToString("0.####"));
            return value;
        }

        public static Rect Window(int id, Rect position, WindowFunction function, string title)
        {
            drawn.Add("window: " + title);
            function(id);
            return position;
        }
    }
}
