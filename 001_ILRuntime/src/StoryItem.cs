/*
 * One story entry: a Guid string, an icon, food cost and count texts, add, subtract and self
 * buttons, and ObjYuanZheng markers.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class StoryItem : MonoBehaviour
{
    public string Guid;
    public Image ImageIcon; 
    public Text DesCostFood;
    public Text DesCount; 
    public GameObject BtnAdd; 
    public GameObject BtnSub; 
    public GameObject BtnSelf;
    public GameObject ObjYuanZheng;
    public GameObject ObjYuanZhengTip;
 
}
