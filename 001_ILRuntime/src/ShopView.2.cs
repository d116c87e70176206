using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shop screen: currency readouts, time text, refresh button with its diamond cost, tabs and items.
/// </summary>
public class ShopView : View
{
    public static ShopView Instance;
    public Text DesCoin;
    public Text DesDiamond;
    public Text DesTime; 
    public Text DesRefreshCostDiamond; 
    public Image ImageCoin;

    public GameObject BtnClose;
    public GameObject BtnRefresh;
    public List<GameObject> Tabs;
    public List<GameObject> Items;
}
