/*
 * Inspector references for a two-sided story dialog: a Spine graphic, canvas group, name text and
 * content text for each of the left and right speakers, plus a click button, a name object and a
 * tip object.
 */
using UnityEngine;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.UI;
public class StoryDialogView : MonoBehaviour
{
    public static StoryDialogView Instance;

    public SkeletonGraphic LeftSkeletonGraphic;
    public SkeletonGraphic RightSkeletonGraphic;
    public CanvasGroup CanvasGroupLeft;
    public CanvasGroup CanvasGroupRight;
    public Text DesLeftName;
    public Text DesRightName;
    public Text DesLeftContent;
    public Text DesRightContent;
    public GameObject BtnClick;
    public GameObject ObjDesNameLeft;
    public GameObject ObjTip;
}
