/*
 * Tavern view holding a page of TavernViewItem slots, page buttons and text, rank and treasure
 * controls, win stars, and the currently selected item.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TavernView : View
{
    public static TavernView Instance;
    /// <summary>
    /// Selected entry; starts null.
    /// </summary>
    public TavernViewItem CurSelectItem;
 
    /// <summary>
    /// Read from Items on every access, so it always equals the number of slots assigned and throws
    /// if Items is null.
    /// </summary>
    public int CountInPage { get { return this.Items.Count; } }
    /// <summary>
    /// Both start at 0; nothing in this class changes them.
    /// </summary>
    public int CurPage = 0;
    public int MaxPage = 0;
    public GameObject ObjCurTip;
    public GameObject ObjSelect;
    public GameObject BtnSelect;
    public GameObject BtnGetTreasure;
    public GameObject BtnRankBoss;
    public GameObject BtnRankScore;
    public GameObject BtnNextPage;
    public GameObject BtnLastPage;
    public Text DesPage;
    public Text DesBossJianJie;
    public UiSlot ImageTreasure;
    public List<TavernViewItem> Items;
    public List<GameObject> WinCountStar;
    public List<UiSlot> RankItemBoss;
}
