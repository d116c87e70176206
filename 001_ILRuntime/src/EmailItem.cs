using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One mail in the settings mail tab.
/// </summary>
public class EmailItem : MonoBehaviour
{
    public Text DesName;
    public Text DesInfo;
    public Button BtnSelf;
    public List<UiSlot> Rewards;
}
