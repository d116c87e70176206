using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Yes/no dialog of TipsView: title, text and the two buttons with their labels.
/// </summary>
public class DialogPanelView : View
{
    public Text DesTitle;
    public Text DesInfo;
    public GameObject BtnYes;
    public GameObject BtnNo;
    public Text DesBtnYes;
    public Text DesBtnNo;
}
