using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirm panel for crafting one rune: its look, skills and costs.
/// </summary>
public class RuneMakeSubView : View
{
    public static RuneMakeSubView Instance;
    public Text DesSkill;
    public Text DesName;
    public Text DesCostCoin;
    public Text DesCostRuneStone;
    public Image ImageRare;
    public Image ImageIcon;
    public Image ImageType;
    public Image ImageFrame;
    public List<RuneItem> Items;
    public GameObject BtnMaskClose;
    public GameObject BtnMake;
}
