// Stand-in for TextMesh Pro (a renderer, not rebuilt): text components hold their text and colour
// as UI graphics; nothing is drawn.
namespace TMPro
{
    public abstract class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    /// <summary>Text on a UI canvas.</summary>
    public class TextMeshProUGUI : TMP_Text
    {
    }

    /// <summary>Text in the world (mesh text).</summary>
    public class TextMeshPro : TMP_Text
    {
    }
}
