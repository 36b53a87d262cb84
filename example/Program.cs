using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The console host: plays Unity's part. It builds the scenes, runs the frames and passes a user's
/// taps, one command per line on standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Commands.Start();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string answer = Commands.Do(line);
            if (answer.Length > 0) Console.WriteLine(answer);
        }
        if (!Host.QuitRequested) Application.Quit();
    }
}

/// <summary>
/// The host's commands, shared by the console and the tests.
/// </summary>
public static class Commands
{
    /// <summary>What the scenes' event triggers call on a drag: begin, then end.</summary>
    public static Dictionary<GameObject, (Action begin, Action end)> DragHandlers = new Dictionary<GameObject, (Action, Action)>();

    /// <summary>Resets the engine, registers the scenes and opens the main menu.</summary>
    public static void Start()
    {
        Host.Reset();
        AdNetwork.Ready = Environment.GetEnvironmentVariable("GAME_ADS") != "off";
        DragHandlers.Clear();
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Frame();
    }

    public static string Do(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string arg = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            return Run(words[0], arg);
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is KeyNotFoundException || e is IndexOutOfRangeException)
        {
            // A mistyped command: say why, and the host reads the next one.
            return "cannot " + line.Trim() + ": " + e.Message;
        }
    }

    static string Run(string command, string arg)
    {
        switch (command)
        {
            case "show": return Show();
            case "click": return Click(arg);
            case "toggle": return Toggle(arg);
            case "drag":
                int cut = arg.LastIndexOf(' ');
                return Drag(arg.Substring(0, cut), float.Parse(arg.Substring(cut + 1), CultureInfo.InvariantCulture));
            case "touch":
                string[] xy = arg.Split(' ');
                Host.SetPointer(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)), true);
                Host.Step();
                return "";
            case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); return "";
            case "prefs": return Prefs();
            case "quit": Application.Quit(); return "";
            default: return "unknown command: " + command;
        }
    }

    /// <summary>The screen: the scene's name, then each active object that shows something.</summary>
    public static string Show()
    {
        var text = new StringBuilder("scene: " + SceneManager.GetActiveScene().name);
        foreach (GameObject root in Host.Roots().ToList())
        {
            ShowObject(root, root.name, text);
        }
        foreach (string label in Host.GuiLabels)
        {
            text.Append("\nlabel: " + label);
        }
        return text.ToString();
    }

    static void ShowObject(GameObject go, string path, StringBuilder text)
    {
        if (!go || !go.activeInHierarchy) return;
        foreach (Component c in go.GetComponents<Component>())
        {
            if (c is Behaviour on && !on.enabled) continue;
            string shown = c is Text t ? t.text
                : c is TMPro.TMP_Text tmp ? tmp.text
                : c is Button b ? "button " + (b.interactable ? "[on]" : "[off]")
                : c is Slider s ? "slider " + s.value + "/" + s.maxValue
                : c is UnityEngine.UI.Toggle g ? "toggle " + (g.isOn ? "on" : "off")
                : c is Image im && im.sprite ? "image " + im.sprite.name
                : null;
            if (shown != null) text.Append("\n" + path + ": " + shown);
        }
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject child = go.transform.GetChild(i).gameObject;
            ShowObject(child, path + "/" + child.name, text);
        }
    }

    static GameObject Find(string path)
    {
        GameObject go = GameObject.Find(path);
        if (!go) throw new ArgumentException("nothing active at " + path);
        return go;
    }

    /// <summary>Taps a button, as a finger would: only when it is active and interactable.</summary>
    public static string Click(string path)
    {
        Button button = Find(path).GetComponent<Button>();
        if (!button.interactable) return path + " is locked";
        button.onClick.Invoke();
        Frame();
        return "";
    }

    public static string Toggle(string path)
    {
        UnityEngine.UI.Toggle toggle = Find(path).GetComponent<UnityEngine.UI.Toggle>();
        toggle.isOn = !toggle.isOn;
        Frame();
        return "";
    }

    /// <summary>Swipes across the object: begin drag, the pointer moves dx pixels, end drag.</summary>
    public static string Drag(string path, float dx)
    {
        var handlers = DragHandlers[Find(path)];
        Vector2 start = new Vector2(Screen.width / 2f, Screen.height / 2f);
        Host.SetPointer(start, true);
        handlers.begin();
        for (int i = 1; i <= 10; i++)
        {
            Host.SetPointer(start + new Vector2(dx * i / 10f, 0), true);
            Host.Step();
        }
        handlers.end();
        Host.SetPointer(start + new Vector2(dx, 0), false);
        Frame();
        return "";
    }

    /// <summary>The frame of a tap, and the next, which starts what a scene load brought.</summary>
    static void Frame()
    {
        Host.Step();
        Host.Step();
    }

    /// <summary>The saved prefs, as the prefs file holds them.</summary>
    public static string Prefs()
    {
        PlayerPrefs.Save();
        return File.ReadAllText(Path.Combine(Application.persistentDataPath, "prefs.json"));
    }
}
