// Stand-in for Unity's immediate-mode GUI (a renderer, not rebuilt): nothing is drawn and no
// OnGUI is called, so a button is never pressed and a field returns what it was given.
namespace UnityEngine
{
    public static partial class GUILayout
    {
        public static bool Button(string text) { return false; }
    }
}
