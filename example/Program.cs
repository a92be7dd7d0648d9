// The start: does the engine's part on the stand-in. It loads scene 0, then reads commands from
// standard input, one a line, and delivers them as the phone's engine would deliver taps, keys,
// drags and touches; what the scripts log, scene loads, ads, URLs and quitting are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Commands.Run("load 0");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
            Commands.Run(line);
    }
}

public static class Commands
{
    static int javaCallsPrinted;

    public static void Run(string line)
    {
        var w = Words(line);
        if (w.Count == 0 || w[0].StartsWith("#")) return;
        try
        {
            switch (w[0])
            {
                case "frames": Host.RunFrames(int.Parse(w[1])); break;
                case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
                case "send": Send(w[1], w[2], w.Count > 3 ? Value(w[3]) : null); break;
                case "trigger": Trigger(w[1], w[2], w[3]); break;
                case "drag": Drag(w[1], Number(w[2]), Number(w[3])); break;
                case "axis": Input.SetAxis(w[1], Number(w[2])); break;
                case "slide": Slide(w[1], Number(w[2])); break;
                case "load": Load(w[1]); break;
                case "show": Console.WriteLine(Show(w[1])); break;
                case "pref": Console.WriteLine(w[1] + " = " + PlayerPrefs.GetInt(w[1])); break;
                default: Console.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
        }
        // The intent that the phone's share chooser was started with.
        var calls = AndroidJavaObject.calls;
        if (javaCallsPrinted > calls.Count) javaCallsPrinted = 0;
        foreach (var call in calls.Skip(javaCallsPrinted).Where(c => c.Contains(".startActivity(")))
            Console.WriteLine("[android] " + call);
        javaCallsPrinted = calls.Count;
    }

    public static void Load(string scene)
    {
        if (int.TryParse(scene, out int index)) SceneManager.LoadScene(index);
        else SceneManager.LoadScene(scene);
        Host.RunFrame();
    }

    /// <summary>Holds the key for one frame.</summary>
    public static void Key(KeyCode key)
    {
        Input.Hold(key);
        Host.RunFrame();
        Input.Hold(key, false);
    }

    /// <summary>A tapped button, a UI event or an animation event.</summary>
    public static void Send(string name, string message, object value = null)
    {
        Active(name).SendMessage(message, value);
    }

    /// <summary>What physics does when the other's collider touches the trigger: each side hears of
    /// the other, if both colliders are on.</summary>
    public static bool Trigger(string name, string other, string phase)
    {
        GameObject a = Active(name), b = Active(other);
        if (!ColliderOn(a) || !ColliderOn(b))
        {
            Console.WriteLine("no contact: " + name + " and " + other + " have no collider on");
            return false;
        }
        string message = "OnTrigger" + char.ToUpper(phase[0]) + phase.Substring(1);
        a.SendMessage(message, b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        b.SendMessage(message, a.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        return true;
    }

    /// <summary>Picks the object up with the finger, where it is, and moves the finger to x, y. Only
    /// an object with its collider on is under the finger.</summary>
    public static void Drag(string name, float x, float y)
    {
        var g = Active(name);
        if (!ColliderOn(g))
        {
            Console.WriteLine(name + " has no collider on to take the finger");
            return;
        }
        Input.mousePosition = g.transform.position;
        g.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
        Input.mousePosition = new Vector3(x, y, 0);
        g.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
        g.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
    }

    public static void Slide(string name, float value)
    {
        Active(name).GetComponent<Scrollbar>().value = value;
        if (Scenes.changes.TryGetValue(name, out var to)) Send(to[0], to[1]);
    }

    public static string Show(string name)
    {
        var g = GameObject.All.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? GameObject.All.FirstOrDefault(o => o.name == name);
        if (g == null) return name + ": no such object";
        var lines = new List<string> { name + (g.activeInHierarchy ? " (active)" : " (inactive)") };
        foreach (var c in g.Components)
        {
            var parts = new List<string>();
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (m is FieldInfo f) parts.Add(f.Name + "=" + Format(f.GetValue(c)));
                    else if (m is PropertyInfo p && p.GetIndexParameters().Length == 0) parts.Add(p.Name + "=" + Format(p.GetValue(c)));
                }
            lines.Add("  " + c.GetType().Name + ": " + string.Join(" ", parts));
        }
        return string.Join(Environment.NewLine, lines);
    }

    static string Format(object value)
    {
        if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
        if (value is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
        if (value is string s) return "\"" + s + "\"";
        if (value is System.Collections.ICollection list) return "[" + list.Count + "]";
        return value?.ToString() ?? "null";
    }

    // Only an object with its collider on takes touches and the finger.
    static bool ColliderOn(GameObject g)
    {
        var collider = g.GetComponent<Collider>();
        return collider != null && collider.enabled;
    }

    static GameObject Active(string name)
    {
        return GameObject.Find(name) ?? throw new InvalidOperationException("no active object " + name);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static object Value(string word)
    {
        if (int.TryParse(word, out int i)) return i;
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        if (bool.TryParse(word, out bool b)) return b;
        return word;
    }

    // Words, with names in double quotes kept whole.
    static List<string> Words(string line)
    {
        var words = new List<string>();
        var word = new System.Text.StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line)
        {
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (char.IsWhiteSpace(ch) && !quoted) { if (any) words.Add(word.ToString()); word.Clear(); any = false; }
            else { word.Append(ch); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }
}
