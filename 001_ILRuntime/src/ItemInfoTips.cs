/*
 * Holds references, set in the inspector, for an item tip window: a canvas group, equip and goods
 * tip panels, and a small text tip.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ItemInfoTips : MonoBehaviour
{
    public CanvasGroup CanvasGroup;
    public ShopTipsEquip ShopTipsEquip;
    public ShopTipsGoods ShopTipsGoods;
    public Transform WindowLittleTip;
    public Text DesLittleTipName;
    public Text DesLittleTipInfo;
    public Transform WindowFlip;
}
