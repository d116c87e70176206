using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Hero info panel: name, rarity, talent and skills, stars, spine and the radar chart of the stats.
/// </summary>
public class HeroMakeView : View
{
    public static HeroMakeView Instance;
    public Text DesSkillShow;
    public Text DesTalentDes;
    public Image ImageRare;
    public Image ImageCharacter;
    public Image ImageEquipType1;
    public Image ImageEquipType2;
    public Image ImageRuneType1;
    public Image ImageRuneType2;
    public SkeletonGraphic HeroGraphic;
    public Text DesJianJie;
    public Text DesName;
    public List<Text> DesHeroSkill;
    public TFTRadarChart TftRadarChart;
    public List<GameObject> Stars;
    public GameObject BtnEquipTip;
    public GameObject BtnRuneTip;
}
