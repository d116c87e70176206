using Spine.Unity;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using YIUIFramework;
using TMPro;

public class TitleActivateView : View
{
    /// <summary>
    /// Shared instance reference. Nothing in this class assigns it.
    /// </summary>
    public static TitleActivateView Instance;
    public TextMeshProUGUI DesSoul;
	public Text DesMiaoShu;
    public GameObject BtnAdd;

    public Transform ObjSelect;
    /// <summary>
    /// Slot lists filled through the inspector for the title panel.
    /// </summary>
    public List<UiSlot> TakeTitles;
    public List<UiSlot> Heros;
    public List<UiSlot> RoleFreeTitles;

}
