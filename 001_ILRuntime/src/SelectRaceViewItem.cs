/*
 * Inspector references for one race entry: select and go buttons, name text, Spine graphic and map
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class SelectRaceViewItem : MonoBehaviour
{
    public GameObject BtnSelect;
    public GameObject BtnGo;
    public Text DesName;
    public SkeletonGraphic SkeletonGraphic;
    public GameObject ObjMap; 
}
