using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A paged bag of BagItem cells. Clicks on a cell and on the page buttons are passed on to the
/// screen's handlers; the screen fills the cells and keeps the page numbers.
/// </summary>
public class BagMgr : MonoBehaviour
{
    public Text DesPage;
    /// <summary>
    /// When set, a refresh does not select the first cell.
    /// </summary>
    public bool CancelAutoSelect;
    public Transform ObjSelect;
    public GameObject BtnNextPage;
    public GameObject BtnLastPage;
    public Action OnNextPage;
    public Action OnLastPage;
    public Action<BagItem> OnSelectBagItem;
    public List<BagItem> Items;

    /// <summary>
    /// A page shows one item per cell.
    /// </summary>
    public int CountInPage { get { return this.Items.Count; } }

    private void Awake()
    {
        foreach (var item in Items)
        {
            var cell = item;
            EventTriggerListener.Get(cell.gameObject).onClick = go => OnSelectItem(cell);
        }
        EventTriggerListener.Get(BtnNextPage).onClick = go =>
        {
            if (OnNextPage != null) OnNextPage();
        };
        EventTriggerListener.Get(BtnLastPage).onClick = go =>
        {
            if (OnLastPage != null) OnLastPage();
        };
    }

    /// <summary>
    /// Puts ObjSelect on a cell that holds data, then tells the screen; an empty cell is passed
    /// on too, unmarked.
    /// </summary>
    public void OnSelectItem(BagItem item)
    {
        if (item.HaveData)
        {
            ObjSelect.SetParent(item.transform);
            ObjSelect.localPosition = Vector3.zero;
        }
        if (OnSelectBagItem != null) OnSelectBagItem(item);
    }
}
