/*
 * One row of the equipment-making list: its own button, a confirm and cancel panel, icon and cost
 * images, and name, detail and cost labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipMakeViewItem : MonoBehaviour {
    public Button BtnSelf;
    public Button BtnOk;
    public Button BtnCancel;
    public GameObject PanelBtns;

    public Image ImageIcon;
    public Image ImageFrame;
    public Image ImageType;
    public Image ImageCostType;
    public Image ImageCostType2;

    //消耗金币
    public Text DesCoin;

    //消耗钻石
    public Text DesStone;

    public Text DesName;
    public Text DesDetail;
}
