/*
 * Holds the adventure screen's inspector references: resource texts, buttons, day and night
 * markers, and the player and enemy hero slots. It exposes itself through the static Instance and,
 * when destroyed, raises OnDestroyGame so listeners can tear down the adventure.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/************************冒险关卡***************************/
public class AdventureView : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, and also assigned by AllViews when its reference is present.
	/// </summary>
	public static AdventureView Instance;
    public System.Action OnDestroyGame;
    public GameObject ProPropItem;
    public CanvasGroup CanvasGroupEvent;
    public CanvasGroup CanvasGroupEnemyPanel;
    public CanvasGroup CanvasGroupTipLvup;
    public CanvasGroup CanvasGroupHeroState;
    public Spine.Unity.SkeletonGraphic Skeleton;
    public UnityEngine.UI.Slider SliderRoleMp;
    public TMPro.TextMeshProUGUI DesFood;
    public TMPro.TextMeshProUGUI DesSoul;
    public TMPro.TextMeshProUGUI DesRoleMageValue;
    public UnityEngine.UI.Text DesTipTitle;
    public UnityEngine.UI.Text DesTips;
    public UnityEngine.UI.Text DesStageName;
    public UnityEngine.UI.Text DesEventInfo;
    public GameObject BtnSetting;
    public GameObject BtnTask;
    public GameObject BtnAttack;
    public GameObject BtnEnterFight;
    public GameObject BtnMagic;
    public GameObject BtnTitle;
    public GameObject BtnTaskMask;
    public GameObject ObjSun;
    public GameObject ObjMoon;
    public GameObject ObjTipPanelArrow;
    public GameObject ObjTaskTip;
    /// <summary>
    /// Transforms that mark the positions used by the sun and moon objects.
    /// </summary>
    public List<Transform> DayNightPos;
    public List<AdventureHeroItem> HeroItemsPlayer;
    public List<AdventureHeroItem> HeroItemsEnemy;
    void Awake () {
		Instance = this;
	}

    /// <summary>
    /// Raised only if a listener is attached; the null check keeps destruction from throwing
    /// otherwise.
    /// </summary>
    private void OnDestroy()
    {
        if (OnDestroyGame == null) return;
        OnDestroyGame();
    }
}
