using Spine.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Hire panel for one hero: costs, the employ, recruit and buy buttons, spine and stat chart.
/// </summary>
public class EmployHeroView : View
{
    public static EmployHeroView Instance;
    public Text DesBuyInfo;
    public Text DesEmployInfo;
    public GameObject BtnEmploy;
    public GameObject BtnRecruit;
    public Image ImageRare;
    public Image ImageCharacter;
    public SkeletonGraphic HeroGraphic;
    public Text DesName;
    public TFTRadarChart TftRadarChart;
    public TextMeshProUGUI DesCost1;
    public TextMeshProUGUI DesCost2;
    public TextMeshProUGUI DesCostDiamond;
    public Image ImageSellType2;
    public GameObject BtnBuy;
}
