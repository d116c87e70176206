/*
 * Holds the result screen's scene references: separate win and loss panels, score texts, names and
 * icons for each outcome, reward slots for each, per-hero rows, treasure slots, stage stars and
 * the role level-up tip. It has no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FightWinView : View {
    public static FightWinView Instance;

    public GameObject BtnAds;
    public GameObject BtnOk;

    public GameObject ObjWinPanel;
    public GameObject ObjLostPanel;

    public GameObject ObjRoleLvipTip;
    public ParticleSystem FxRoleLvup;
    public CanvasGroup CanvasGroupScoreTip;

    public Image IconEnemy;
    public Image IconPlayer;

    public Text DesWinScoreTip;
    public Text DesLostScoreTip;

    public Text DesLostScore;
    public Text DesWinScore;

    public Text DesNamePlayer;
    public Text DesNameEnemy;
    public Text DesHonor;
    public Text DesCoin;
    public Text DesExp;
    public Text DesExpRole;
    public Text DesRoleLv;
    public Text DesRoleTip;
    public Text DesLostNameP;
    public Text DesLostNameE;
    public Image IconLostP;
    public Image IconLostE;

    public Slider SliderExp;

    public List<GameObject> StageStar;

    /// <summary>
    /// RewardItems and RewardLostItems are separate lists, so wins and losses fill different slot
    /// sets.
    /// </summary>
    public List<FightRewardItem> RewardItems;

    public List<FightRewardItem> RewardLostItems;

    public List<FightWinItem> FightWinItems;

    public List<UiSlot> TreasureItems;
}
