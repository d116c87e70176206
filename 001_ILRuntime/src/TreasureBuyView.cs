/*
 * Gathers the scene references of the chest shop screen behind one static Instance slot; the class
 * declares no methods, so everything shown or hidden here is driven by code outside it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chest shop: tabs, the chest's contents and rarities, the normal and limited panels.
/// </summary>
public class TreasureBuyView : View
{
    /// <summary>
    /// Nothing in this class assigns Instance, so it stays null until something outside sets it.
    /// </summary>
    public static TreasureBuyView Instance;
    public Text DesBuyMoney;
    public Text DesInfo;
    public List<GameObject> TabBtns;
    public GameObject ObjArrow;
    public Image ImageTreasure;
    public Text DesTreasureName;
    public Text DesContent;
    public Text DesLimitName;
    public Text DesLimitInfo;
    public GameObject PanelNormal;
    public GameObject PanelLimit;
    public Text DesRareEquip;
    public Text DesRareRune;
    public Text DesRareHero;
    public List<GameObject> TabBtns2;
    public GameObject PanelTab2;
    public GameObject BtnLimitBuy;
    public List<GameObject> Items;
}
