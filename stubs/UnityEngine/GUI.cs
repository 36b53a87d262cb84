// Stand-in for Unity's immediate-mode GUI: GUI.Label and GUILayout.Label keep their text in Host.GuiLabels; nothing is drawn.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => Host.GuiLabels.Add(text);
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    /// <summary>Editor lists (inspector drawing). A button is pressed only when the user presses it.</summary>
    public static class GUILayout
    {
        /// <summary>Host-facing: the text of the editor button the user presses once, in the next GUI pass that draws it.</summary>
        public static string Pressed;

        public static void Label(string text, params GUILayoutOption[] options) => Host.GuiLabels.Add(text);

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            if (text != Pressed) return false;
            Pressed = null;
            return true;
        }
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }
}
