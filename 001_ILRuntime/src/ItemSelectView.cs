/*
 * Holds state and references for an item selection view: slot indexes and type strings for
 * equipment and runes, bag paging, the current and replacement items, equip and unequip buttons,
 * four stat images and a list of up/down images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemSelectView : View
{
    public static ItemSelectView Instance;
    public int IndexEquip;
    public int IndexRune;
    public string StrEquipType;
    public string StrRuneType;

    public BagMgr BagMgr;
    public int BagCurPage;
    public int BagMaxPage;

    public SelectViewItem CurItem;
    public SelectViewItem ReplaceItem;
    public GameObject BtnUnEquip;
    public GameObject BtnEquip;

    public Text DesTipRune;
    public Text DesTipTpye;
    public Text DesTitle;

    public UnityEngine.UI.Image ObjAtk;
    public UnityEngine.UI.Image ObjDef;
    public UnityEngine.UI.Image ObjSpd;
    public UnityEngine.UI.Image ObjMag;
    public List<UnityEngine.UI.Image> AllObjUpDown;

}
