/*
 * One tavern entry; Clear empties its Info string and name text, hides its win marker and resets
 * its icon when one is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TavernViewItem : MonoBehaviour
{
    public string Info;
    public Image Icon;
    public Image Frame;
    public Text DesName;
    public GameObject ObjWin;
    public void Clear()
    {
        this.Info = string.Empty;
        // Only Icon is checked for null; DesName and ObjWin must be assigned, or Clear throws.
        if (this.Icon != null)
        {
            //清空敌人形象
            ResMgr.Intance.SetEmpty(this.Icon);
        }
        this.DesName.text = string.Empty;
        this.ObjWin.gameObject.SetActive(false);
    }
}
