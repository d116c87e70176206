/*
 * Inspector references for the arena screen: its selection and action buttons, progress slider,
 * texts, reward and hero slots, and the static Instance; the component itself holds no logic.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ArenaView : View
{
    /// <summary>
    /// Assigned from AllViews.Awake.
    /// </summary>
    public static ArenaView Instance;

    public TavernViewItem CurSelectItem;

    public GameObject ObjSelect;
    public GameObject BtnSelect;
    public GameObject BtnRank;
    public GameObject BtnRefresh;
    public GameObject BtnGoShop;
    public GameObject ObjGetTreasure;

    public Slider Slider;

    public Text DesTargetMan;
    public Text DesChallengeCount;
    public Text DesRefreshCost;

    public UiSlot ImageTreasure;

    public List<TavernViewItem> Items;
    public List<UiSlot> TeamHeroItem;
    public List<TaskTreasureItem> BtnRewards;
}
