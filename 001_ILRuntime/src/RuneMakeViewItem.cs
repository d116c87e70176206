using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One craftable rune of the rune crafting screen.
/// </summary>
public class RuneMakeViewItem : MonoBehaviour
{
    public Text DesName;
    public Text DesDetail;
    public GameObject PanelBtns;
    public GameObject PanelLock;
    public Text DesCoin;
    public Text DesStone;
    public Image ImageIcon;
    public Image ImageRare;
    public Image ImageFrame;
    public GameObject PanelInfo;
    public Text DesLimit;
    public Button BtnOk;
    public Button BtnCancel;
}
