/*
 * Holds the references for the story screen: YuanZhengPanel and BlessingPanel, a Spine graphic,
 * texts for food cost, take count, soul, day, fatigue and its countdown, name and chapter, and
 * arrow, fight and reward buttons. It also holds the effect, time and mask objects, and lists of
 * race maps, StoryItem entries and four point groups. Other code reaches it through the static
 * Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Spine.Unity;
// 剧本视图界面
public class StoryGameView : View
{
    public static StoryGameView Instance;
    public YuanZhengPanel YuanZhengPanel;
    public BlessingPanel BlessingPanel;
    public SkeletonGraphic SkeletonGraphic;

    public Text DesActionCostFood;
    public Text DesTotalTakeCount;
    public Text DesGetSoul;
    public Text DesComputeDay;
    public Text DesFatigue;
    public Text DesFatigueTimeDown;
    public Text DesYuanZheng; 
    public Text DesName;
    public Text DesYuanZhengInfo;
    public Text DesChapterNum; 
    public Text DesChapterName; 

    public GameObject BtnArrowGo; 
    public GameObject BtnArrowBack; 
    public GameObject ObjArrow; 
    public GameObject BtnGoFight;
    public GameObject BtnGoFar;
    public GameObject BtnGetYuanZhengRewards; 
    /// <summary>
    /// Unlike the neighbouring buttons, this one is typed as a UiSlot rather than a GameObject.
    /// </summary>
    public UiSlot BtnSetTitile;
    public GameObject BtnSetPosition;
    public GameObject ObjChapterFx;
    public GameObject ObjYuanZhengTime;
    public GameObject ObjMaskAll;
    /// <summary>
    /// These lists are assigned separately in the inspector; nothing here checks that their lengths
    /// match.
    /// </summary>
    public List<GameObject> ObjRaceMaps;
    public List<StoryItem> StoryItem;
    public List<Transform> HumPoints;
    public List<Transform> UnDeadPoints;
    public List<Transform> NightPoints;
    public List<Transform> DemoPoints;
}
