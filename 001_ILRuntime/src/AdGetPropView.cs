using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reward offer of TipsView: title, text, reward slots and ok/no buttons.
/// </summary>
public class AdGetPropView : View
{
    public GameObject ObjDesSelect;
    public Text DesInfo;
    public Text DesTitle;
    public GameObject BtnOk;
    public GameObject BtnNo;
    public List<UiSlot> Rewards;
    public Text DesOk;
    public Text DesNo;
}
