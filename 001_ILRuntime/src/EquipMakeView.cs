/*
 * Holds the scene references of the equipment-making screen: currency labels, rarity and stone
 * images, tab buttons in both states, and the item rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EquipMakeView : View{
    public static EquipMakeView Instance;

    //金币
    public Text DesCoin;
    //钻石
    public Text DesStone;

    public Image ImageLvRare;

    public Image ImageStone;

    //选项卡
    public List<GameObject> TabBtn;
    public List<GameObject> TabDisableBtn;

    public List<EquipMakeViewItem> Items;

    public GameObject BtnRare;
}
