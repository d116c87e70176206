using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hero screen: the hero bag, the selected hero's stats, skills, stars, spine and equipment and rune slots.
/// </summary>
public class HeroView : View
{
    /// <summary>
    /// Static, as on CastleView; nothing here assigns it.
    /// </summary>
    public static HeroView Instance;
    public Image ImageCharacter;
    public Text DesSkillInfo;
    public GameObject ObjDesSkillInfo;
    public List<GameObject> ProEmptyRayCast;
    /// <summary>
    /// The bag's paging state is kept on the view as plain ints.
    /// </summary>
    public int BagCurPage;
    public BagMgr BagMgr;
    public int BagMaxPage;
    public GameObject ObjTipEuip1;
    public List<Text> DesProChange;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public Text DesHp;
    public List<Image> ObjProChange;
    public Image ImageRare;
    public Image ImageEquipType1;
    public Image ImageEquipType2;
    public Image ImageRuneType1;
    public Image ImageRuneType2;
    public SkeletonGraphic HeroGraphic;
    public Text DesLv;
    public Text DesGrow;
    public Text DesTitle;
    public Text DesName;
    public List<Text> DesHeroSkill;
    public List<Text> DesEquip1Skill;
    public List<Text> DesEquip2Skill;
    public Text DesRuneSkill1;
    public Text DesRuneSkill2;
    public List<GameObject> Stars;
    /// <summary>
    /// Equipment and runes come in pairs numbered 1 and 2. Each has an image, a type image, a tip
    /// object, a button and skill text.
    /// </summary>
    public Image ImageEquip1;
    public Image ImageEquip2;
    public Image ImageRune1;
    public Image ImageRune2;
    public GameObject ObjTipEuip2;
    public GameObject ObjTipRune1;
    public GameObject ObjTipRune2;
    public List<GameObject> BagHeroTips;
    public GameObject BtnEquip1;
    public GameObject BtnEquip2;
    public GameObject BtnRune1;
    public GameObject BtnRune2;
    public GameObject BtnCharacter;
    public List<Text> AllDesSkills;
}
