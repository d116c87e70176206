/*
 * Holds the scene references for a single-treasure panel: one slot, three texts and two buttons.
 * It has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasureSubView : View
{
    public static TreasureSubView Instance;
    public UiSlot TreasureItem;
    public Text DesInfo;
    public Text DesName;
    public Text DesCount;
    public GameObject BtnJieSuo;
    public GameObject BtnLiJiKaiQi;
}
