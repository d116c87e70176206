using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rune crafting screen: tabs, one item per craftable rune, coin and stone readouts.
/// </summary>
public class RuneMakeView : View
{
    public static RuneMakeView Instance;
    public List<RuneMakeViewItem> Items;
    public Text DesCoin;
    public Text DesStone;
    public List<GameObject> TabBtn;
}
