using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rewards popup of TipsView: title, text, up to four reward slots and the ok button.
/// </summary>
public class GetRewardsView : View
{
    public Text DesTitle;
    public Text DesInfo;
    public List<UiSlot> Rewards;
    public GameObject BtnOk;
}
