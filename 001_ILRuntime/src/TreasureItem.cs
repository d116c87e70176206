using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One chest in the treasure shop.
/// </summary>
public class TreasureItem : MonoBehaviour
{
    public GameObject ObjSelect;
    public GameObject BtnCheckInfo;
    public Image ImageActive;
    public Text DesName;
    public Image ImageIcon;
}
