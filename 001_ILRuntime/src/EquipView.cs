/*
 * Holds the references of the equipment detail screen: a BagMgr with its page numbers, stat bonus
 * objects, icon and frame images, cost and currency labels, skill texts, and forge, sell and make
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipView : View {
    public static EquipView Instance;

    public BagMgr BagMgr;

    /// <summary>
    /// Plain values; nothing here keeps BagCurPage within BagMaxPage.
    /// </summary>
    public int BagCurPage;


    public int BagMaxPage;

    //装备增加攻击力
    public GameObject ObjProAtk;
    //装备增加生命值
    public GameObject ObjProHp;
    //装备主图标
    public Image ImageIcon;

    public Image ImageRare;

    //装备框
    public Image ImageFrame;

    public Image ImageEquipType;

    //属性
    public Image ImageType;


    //当前水晶类型
    public Image ImageCurStoneType;

    //所需水晶类型
    public Image ImageCostStoneType;

    //当前消耗
    public Text DesCostCoin;
    public Text DesCostStone;
    public Text DesCoin;
    public Text DesStone;

    public Text DesName;

    //装备名称
    public Text DesFname;

    //装备技能描述1
    public Text DesSkillDes1;
    //装备技能描述2
    public Text DesSkillDes2;


    public GameObject BtnForge;

    public GameObject BtnSell;

    public GameObject BtnGoMake;

    public EquipInfoItem Item;
}
