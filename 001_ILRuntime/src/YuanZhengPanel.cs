/*
 * Holds the buttons, cost display and reward slots assigned in the inspector for this panel. It
 * has no behaviour of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class YuanZhengPanel : MonoBehaviour
{
    public GameObject BtnStartYuanZheng;
    public GameObject BtnGetReward;
    public GameObject BtnCloseMask;
    public Text DesCostGoods;
    public Image ImageCostType;
    public CanvasGroup CanvasGroup;
    public List<UiSlot> YuanZhenRewards;
}
