using UnityEngine.UI;

/// <summary>
/// Draws nothing; only catches raycasts, so raycastTarget switches a tab's input on and off.
/// </summary>
public class Empty4Raycast : Graphic
{
}
