using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One shop goods entry.
/// </summary>
public class GoodsItem : MonoBehaviour
{
    public GameObject ObjSell;
    public Text DesCost;
    public Text DesName;
    public Image Frame;
    public Image Icon;
    public Image ImageType;
    public GameObject FxStar;
    public GameObject FxBlue;
    /// <summary>
    /// A GameObject here, not a Button as in CastleItem.
    /// </summary>
    public GameObject BtnBuy;
}
