/*
 * Adds optional test tools to the main menu and level scenes, chosen by the GAME_TOOLS environment
 * variable. Tool returns the colon-separated settings after a named entry. For example, with
 * "fps:size=12,design", Tool("fps") gives ["size=12"], Tool("design") gives an empty array, and an
 * unnamed tool gives null. AddTool writes each setting into the field of the same name. The
 * "design" tool instead runs LevelDesign's list-element method for each level and prints the
 * labels it drew.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The settings GAME_TOOLS gives a tool ("tool:field=value:boolField,tool2"), or null when it is not named.</summary>
    static string[] Tool(string name) => (Environment.GetEnvironmentVariable("GAME_TOOLS") ?? "")
        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .Select(t => t.Split(':')).FirstOrDefault(t => t[0] == name)?.Skip(1).ToArray();

    /// <summary>Adds the tool on its own object, its serialized fields set as the inspector would.</summary>
    static T AddTool<T>(string[] settings) where T : MonoBehaviour
    {
        T tool = new GameObject(typeof(T).Name).AddComponent<T>();
        // Splitting into at most two parts keeps later '=' signs in the value, so "a=b=c" sets
        // field a to "b=c".
        foreach (string[] kv in settings.Select(s => s.Split('=', 2)))
        {
            FieldInfo field = typeof(T).GetField(kv[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new ArgumentException("GAME_TOOLS: " + typeof(T).Name + " has no field " + kv[0]);
            // A bare field name sets true. Other values are converted with the invariant culture,
            // so "0.5" parses the same in any locale. A value that cannot be converted makes
            // ChangeType throw.
            Host.Set(tool, kv[0], kv.Length == 1 ? true : Convert.ChangeType(kv[1], field.FieldType, CultureInfo.InvariantCulture));
        }
        return tool;
    }

    static partial void MainMenuTools(Transform canvas)
    {
        // The pattern fails only for null, so a tool named with no settings is still added, just
        // with nothing set.
        if (Tool("fps") is string[] fps) AddTool<FPSDisplay>(fps);
        if (Tool("economy") is string[] economy)
            AddTool<EconomyTesterClass>(economy).data = Resources.Load<PlayerHealthMeta>("PlayerHealthMeta");
    }

    static partial void LevelTools(Transform canvas)
    {
        if (Tool("fps") is string[] fps) AddTool<FPSDisplay>(fps);
        if (Tool("gametesting") is string[] testing) AddTool<GameTesting>(testing);
        // The Waves object found here was made by the level's earlier parts.
        if (Tool("wavestester") is string[] waves) AddTool<WavesTester>(waves).waveClass = UnityEngine.Object.FindObjectOfType<Waves>();
        if (Tool("design") != null)
        {
            // As the inspector's list drawer: each level's element begins with the method its ListDrawerSettings names.
            LevelDesign design = Resources.Load<LevelDesign>(DataConstants.LEVEL_DESIGN_ASSET_PATH);
            // The method name comes from the OnBeginListElementGUI setting of the attribute on the
            // levels field, and is then looked up among the non-public instance methods.
            string begin = typeof(LevelDesign).GetField("levels").GetCustomAttribute<Sirenix.OdinInspector.ListDrawerSettingsAttribute>().OnBeginListElementGUI;
            MethodInfo draw = typeof(LevelDesign).GetMethod(begin, BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < design.levels.Count; i++)
            {
                // The label count is noted before drawing so that only this level's labels are
                // printed and then removed. For example, with 3 labels already present and 2
                // drawn, labels 3–4 are printed and RemoveRange(3, 2) restores the list.
                int drawn = Host.GuiLabels.Count;
                draw.Invoke(design, new object[] { i });
                Host.Print("design", string.Join(" ", Host.GuiLabels.Skip(drawn)));
                Host.GuiLabels.RemoveRange(drawn, Host.GuiLabels.Count - drawn);
            }
        }
    }
}
