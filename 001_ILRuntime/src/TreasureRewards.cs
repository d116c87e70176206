using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward dropped from an opened chest; a ball lands on DropPos and reveals it.
/// </summary>
public class TreasureRewards : MonoBehaviour
{
    public CanvasGroup CanvasGroupInfo;
    public ParticleSystem Particle;
    public Image Icon;
    public Image ImageBottom;
    public CanvasGroup CanvasGroupSsr;
    public CanvasGroup CanvasGroupEr;
    public CanvasGroup CanvasGroupBr;
    public Text DesName;
    public UiSlot HeroItem;
    public Text DesCount;
    public Transform DropPos;

    /// <summary>
    /// Empties the texts and images and hides the rarity highlights and the hero card.
    /// </summary>
    public void Clear()
    {
        DesName.text = "";
        DesCount.text = "";
        ResMgr.Intance.SetEmpty(Icon);
        ResMgr.Intance.SetEmpty(ImageBottom);
        CanvasGroupSsr.gameObject.SetActive(false);
        CanvasGroupEr.gameObject.SetActive(false);
        CanvasGroupBr.gameObject.SetActive(false);
        HeroItem.Clear();
        HeroItem.gameObject.SetActive(false);
    }
}
