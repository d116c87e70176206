/*
 * A MonoBehaviour whose six Text fields and Clear method are all bound in RuneItem_Binding.
 */
using UnityEngine;
using UnityEngine.UI;


public class RuneItem : MonoBehaviour
{
    public Text DesTitle;
    public Text DesSkill;
    public Text DesAtk;
    public Text DesDef;
    public Text DesSpd;
    public Text DesMag;

    public void Clear()
    {

    }
}
