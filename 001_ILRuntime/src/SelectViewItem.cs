/*
 * Inspector widgets for one selectable entry: frame, icon, type and rarity images, equip, attack
 * and HP markers, and stat and skill texts.
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectViewItem : MonoBehaviour
{
    public Image Frame;
    public Image ImageIcon;
    public Image ImageType;
    public Image ImageRare;

    public GameObject ObjHaveEquip;
    public GameObject ObjAtk;
    public GameObject ObjHp;
    public Text DesName;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;
    public Text DesSkill;
    /// <summary>
    /// Flag kept on the entry; nothing in this class sets or reads it.
    /// </summary>
    public bool HaveData;
}
