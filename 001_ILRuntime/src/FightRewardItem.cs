/*
 * A reward slot on the result screen; Clear blanks the icon through ResMgr and empties both
 * labels, but leaves ImageFrame untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightRewardItem : MonoBehaviour {
    public Image ImageIcon;
    public Image ImageFrame;

    public Text DesName;
    public Text DesCount;
    public CanvasGroup CanvasGroup;

    public void Clear() {
        ResMgr.Intance.SetEmpty(this.ImageIcon);
        this.DesName.text = string.Empty;
        this.DesCount.text = string.Empty;
    }
}
