// Stand-in for Unity's immediate-mode GUI (a renderer, not rebuilt): nothing is drawn and no
// OnGUI is called, so a button is never pressed and a field returns what it was given.
namespace UnityEngine
{
    /// <summary>
    /// Has only Normal and Bold here, while Unity's FontStyle also has Italic and BoldAndItalic.
    /// </summary>
    public enum FontStyle
    {
        Normal = 0,
        Bold = 1
    }

    public partial class GUIStyleState
    {
        public Color textColor { get; set; }
        public Texture2D background { get; set; }
    }

    public partial class GUIStyle
    {
        public GUIStyle() { }

        /// <summary>
        /// Copies only three properties and shares other's normal object, while Unity copies the
        /// whole style.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            normal = other.normal;
        }

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();

        /// <summary>
        /// Gives a new default style whatever the name, while Unity looks the name up in the
        /// current skin.
        /// </summary>
        public static implicit operator GUIStyle(string styleName) { return new GUIStyle(); }
    }

    public partial class GUISkin
    {
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
    }

    public static partial class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();

        public static void BeginGroup(Rect position) { }

        public static void EndGroup() { }

        public static void Box(Rect position, string text) { }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) { return scrollPosition; }

        public static void EndScrollView() { }
    }

    public static partial class GUILayout
    {
        public static bool Button(string text) { return false; }

        public static void Label(string text) { }

        public static string TextField(string text) { return text; }

        public static string TextField(string text, int maxLength) { return text; }

        public static bool Toggle(bool value, string text) { return value; }

        public static void Space(float pixels) { }

        public static void BeginHorizontal() { }

        public static void BeginHorizontal(GUIStyle style) { }

        public static void EndHorizontal() { }

        public static void BeginVertical() { }

        public static void BeginVertical(GUIStyle style) { }

        public static void EndVertical() { }
    }
}
