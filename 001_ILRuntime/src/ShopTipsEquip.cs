/*
 * Tooltip widgets for an equipment item in the shop: two type images, a name, four stat texts and
 * a skill text.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopTipsEquip : MonoBehaviour
{

    public Image ImageType;
    public Image ImageType2;
    public Text DesName;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public Text DesSkill;
}
