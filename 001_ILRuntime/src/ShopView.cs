/*
 * Declares ShopView's UI references as public fields; ShopView_Binding finds each by its exact
 * name, so renames must be matched there.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class ShopView
{
    public Text DesTime;
    public Text DesDiamond;
    public Text DesCoin;
    public GameObject BtnRefresh;
    public Text DesRefreshCostDiamond;
    public Image ImageCoin;
    public List<GameObject> Tabs;
    public GameObject BtnClose;
    public List<GameObject> Items;
}
