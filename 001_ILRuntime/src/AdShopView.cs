using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Shop offer of TipsView: title, text and reward slots.
/// </summary>
public class AdShopView : View
{
    public Text DesInfo;
    public Text DesTitle;
    public List<UiSlot> Rewards;
}
