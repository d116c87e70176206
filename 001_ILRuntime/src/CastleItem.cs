/*
 * Holds the references for one hero entry of the castle list, with no behaviour of its own:
 * separate panels and buttons for the neutral and normal forms, and one object per star.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One hero of the castle list, normal or neutral.
/// </summary>
public class CastleItem : MonoBehaviour
{
    public GameObject ObjLimitP;
    public TextMeshProUGUI DesCurCount;
    public GameObject PanelNeutral;
    public GameObject PanelNormal;
    public Button BtnEmploy;
    public Button BtnNeutralRecruit;
    public Image ImageHero;
    public Outline OutlineDesName;
    public Image ImageCharacter;
    public Text DesLimit;
    public Text DesName;
    public Image ImageBg;
    /// <summary>
    /// The costs use TextMeshPro text, while name, limit and hero state use legacy UI Text.
    /// </summary>
    public TextMeshProUGUI DesCostFood;
    public TextMeshProUGUI DesCostCoin;
    public Text DesHeroState;
    public List<GameObject> Stars;
    public Image ImageCostType2;
    public Button BtnSelf;
    public Button BtnBuy;
}
