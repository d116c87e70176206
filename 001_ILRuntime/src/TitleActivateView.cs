using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// 角色卡片脚本
/// </summary>
public partial class TitleActivateView
{
    /// <summary>
    /// 统帅
    /// </summary>
    public List<UiSlot> TakeTitles;
    /// <summary>
    /// 描述名称
    /// </summary>
    public Text DesMiaoShu;
    /// <summary>
    /// 灵魂
    /// </summary>
    public TextMeshProUGUI DesSoul;
    /// <summary>
    /// 选择
    /// </summary>
    public Transform ObjSelect;
    /// <summary>
    /// 自由
    /// </summary>
    public List<UiSlot> RoleFreeTitles;
    /// <summary>
    /// 所有武将
    /// </summary>
    public List<UiSlot> Heros;

    /// <summary>
    /// Fields below are bound for interpreted scripts, so renaming any of them breaks
    /// TitleActivateView_Binding.
    /// </summary>
    [Header("按钮")]
    public GameObject BtnAdd;
}
