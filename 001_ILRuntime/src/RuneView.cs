using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rune bag screen: the bag pages, the selected rune's details and the forge, sell and make buttons.
/// </summary>
public class RuneView : View
{
    public static RuneView Instance;
    public GameObject BtnGoMake;
    public BagMgr BagMgr;
    public int BagCurPage;
    public int BagMaxPage;
    public Image ImageIcon;
    public Image ImageRare;
    public Image ImageType;
    public Text DesName;
    public Text DesSkill;
    public Text DesCoin;
    public Text DesRuneStone;
    public Text DesCostRuneStone;
    public Text DesCostCoin;
    public Text DesTitle;
    public GameObject ObjSelect;
    public List<RuneItem> Items;
    public Image ImageFrame;
    public GameObject BtnForge;
    public GameObject BtnSell;
}
