using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stats and skills of one piece of equipment.
/// </summary>
public class EquipInfoItem : MonoBehaviour
{
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public Text DesSkill1;
    public Text DesSkill2;

    /// <summary>
    /// Empties every text.
    /// </summary>
    public void Clear()
    {
        DesAtk.text = "";
        DesDef.text = "";
        DesSpd.text = "";
        DesMag.text = "";
        DesSkill1.text = "";
        DesSkill2.text = "";
    }
}
