using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Full-screen chapter text, typed out by its TypeWriterFade.
/// </summary>
public class ChapterDesShowView : View
{
    public static ChapterDesShowView Instance;
    public Text Des;
    public TypeWriterFade TypeWriterFade;
}
