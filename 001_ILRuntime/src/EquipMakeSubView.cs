using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirm panel for crafting one piece of equipment: its look, stats, skills and costs.
/// </summary>
public class EquipMakeSubView : View
{
    public static EquipMakeSubView Instance;
    public Text DesName;
    public Text DesCostStone;
    public Text DesCostCoin;
    public Image ImageCostStoneType;
    public Image ImageRare;
    public Image ImageType;
    public Image ImageIcon;
    public Image ImageFrame;
    public EquipInfoItem Item;
    public Text DesSkillDes1;
    public Text DesSkillDes2;
    public Text DesFname;
    public GameObject BtnMaskClose;
    public GameObject BtnMake;
}
