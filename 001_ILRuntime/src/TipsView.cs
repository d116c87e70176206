using TMPro;
using UnityEngine;
using UnityEngine.UI;
public partial class TipsView
{
    /// <summary>
    /// 手指提示
    /// </summary>
    public GameObject ObjHandTip;

    /// <summary>
    /// Bound for interpreted scripts by TipsView_Binding. Renaming any public member here needs the
    /// bindings regenerated.
    /// </summary>
    public CanvasGroup CanvasGroupFloat;
    /// <summary>
    /// Plain Unity UI text, unlike the TextMeshPro labels elsewhere.
    /// </summary>
    public Text DesTips;
    /// <summary>
    /// 提示框
    /// </summary>
    public DialogPanelView DialogPanelView;
    /// <summary>
    /// 增加金币
    /// </summary>
    public AdGetPropView AdGetPropView;
    /// <summary>
    /// 增加钻石
    /// </summary>
    public AdShopView AdShopView;
    /// <summary>
    /// 道具信息
    /// </summary>
    public ItemInfoTips ItemInfoTips;
    /// <summary>
    /// 获得奖励
    /// </summary>
    public GetRewardsView GetRewardsView;
}
