using Spine.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One hero card of the adventure screen; Id is the hero it shows.
/// </summary>
public class AdventureHeroItem : MonoBehaviour
{
    public Slider SliderHp;
    public TextMeshProUGUI DesHp;
    public Text DesCount;
    public Text DesName;
    public string Id;
    public SkeletonGraphic Skeleton;
}
