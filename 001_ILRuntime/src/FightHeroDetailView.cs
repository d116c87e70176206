/*
 * Declares only scene references for a hero detail panel: a Spine skeleton graphic, a radar chart,
 * text labels for stats, skill, equipment and runes, their images, an extra button and a list of
 * star objects.
 */
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine;
using Spine;

public class FightHeroDetailView : View {

    /// <summary>
    /// Static slot for one instance; nothing in this class assigns it.
    /// </summary>
    public static FightHeroDetailView Instance;
    public SkeletonGraphic HeroGraphic;
    public TFTRadarChart TftRadarChart;
    public Text DesName;
    public Text DesTitle;
    public Text DesLv;
    public Text DesRace;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public Text DesSkillInfo;
    public Text DesEquip1;
    public Text DesEquip2;
    public Text DesRune1;
    public Text DesRune2;
    public Image ImageRune1;
    public Image ImageRune2;
    public Image ImageEquip1;
    public Image ImageEquip2;
    public Image ImageCharacter;
    public Image ImageRare;
    public CanvasGroup CanvasGroupImageEx;
    public GameObject BtnEx;
    public List<GameObject> ObjStars;
}
