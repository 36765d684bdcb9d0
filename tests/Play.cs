using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the levels as example/ builds them, through the host's own commands.
static class Play
{
    // Forgets every setting and input, then sets the given settings (key, value pairs).
    public static void fresh(params object[] prefs)
    {
        PlayerPrefs.DeleteAll();
        Input.touches.Clear();
        Input.axes.Clear();
        Input.acceleration = Vector3.zero;
        // Settings come in key, value pairs; an int value is stored with SetInt and a float with
        // SetFloat, so 10 and 10f land in different kinds of setting.
        for (int i = 0; i < prefs.Length; i += 2)
        {
            if (prefs[i + 1] is int) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
            else if (prefs[i + 1] is float) PlayerPrefs.SetFloat((string)prefs[i], (float)prefs[i + 1]);
            else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
        }
    }

    public static string start(int level, params string[] lines)
    {
        Host.start(level);
        return run(lines);
    }

    /// <summary>
    /// Runs each command in order and joins what each one returns.
    /// </summary>
    public static string run(params string[] lines) { return string.Concat(lines.Select(Host.run)); }
    public static Transform find(string name) { return GameObject.Find(name).transform; }
    public static T get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
    public static string text(string name) { return get<GUIText>(name).text; }
}
