/*
 * Holds the references of the castle screen, with no behaviour of its own, reachable through the
 * static Instance: upgrade button, resource readouts, race tabs and the list of CastleItem
 * entries.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Castle screen: upgrade button, resource readouts, race tabs and the hero list.
/// </summary>
public class CastleView : View
{
    public static CastleView Instance;
    public GameObject BtnCastleUpgrade;
    public Text DesLvup;
    /// <summary>
    /// Each of the five resources has two readouts, a DesShow field here and a Des field below, so
    /// adding a resource means adding to both sets.
    /// </summary>
    public TextMeshProUGUI DesShowCoin;
    public TextMeshProUGUI DesShowFood;
    public TextMeshProUGUI DesShowBone;
    public TextMeshProUGUI DesShowWood;
    public TextMeshProUGUI DesShowSoul;
    public Text DesTime;
    public List<GameObject> BtnRace;
    public TextMeshProUGUI DesCoin;
    public TextMeshProUGUI DesBone;
    public TextMeshProUGUI DesFood;
    public TextMeshProUGUI DesSoul;
    public TextMeshProUGUI DesWood;
    public Image ImageCountry;
    public Text DesNameRace;
    public Text DesHeroTip;
    public List<CastleItem> Items;
}
