// Stand-in for Sirenix Odin Inspector's attributes: editor-only markers, no behaviour here.
using System;

namespace Sirenix.OdinInspector
{
    /// <summary>
    /// These enums hold only the members the game uses; Odin's own have more, such as the Medium,
    /// Large and Gigantic button sizes.
    /// </summary>
    public enum ButtonSizes { Small }

    public enum InlineEditorModes { GUIOnly, SmallPreview }

    public enum InlineEditorObjectFieldModes { Boxed }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AssetListAttribute : Attribute
    {
        public bool AutoPopulate;
        public string Path;
        public string Tags;
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ButtonAttribute : Attribute
    {
        /// <summary>
        /// The attribute constructors here drop their arguments, while Odin keeps them in the
        /// attribute's public members (a LabelTextAttribute's text, for example) for its editor
        /// drawing.
        /// </summary>
        public ButtonAttribute(string name, ButtonSizes buttonSize) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class EnumToggleButtonsAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class HorizontalGroupAttribute : Attribute
    {
        public HorizontalGroupAttribute(string group, float width = 0, int marginLeft = 0, int marginRight = 0, float order = 0) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class IndentAttribute : Attribute
    {
        public IndentAttribute(int indentLevel = 1) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class InlineEditorAttribute : Attribute
    {
        public InlineEditorAttribute(InlineEditorModes inlineEditorMode = InlineEditorModes.GUIOnly,
            InlineEditorObjectFieldModes objectFieldMode = InlineEditorObjectFieldModes.Boxed) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class LabelTextAttribute : Attribute
    {
        public LabelTextAttribute(string text) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ListDrawerSettingsAttribute : Attribute
    {
        public bool HideAddButton;
        public string OnBeginListElementGUI;
        public string OnEndListElementGUI;
        public int NumberOfItemsPerPage { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class OnValueChangedAttribute : Attribute
    {
        public OnValueChangedAttribute(string methodName, bool includeChildren = false) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ShowIfAttribute : Attribute
    {
        public ShowIfAttribute(string condition, bool animate = true) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ShowInInspectorAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TabGroupAttribute : Attribute
    {
        public TabGroupAttribute(string tab, bool useFixedHeight = false, float order = 0) { }
    }
}
