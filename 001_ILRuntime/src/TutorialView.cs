/*
 * Holds the tutorial overlay's panels, effects and markers, and shows or hides a raycast-blocking
 * mask. SetTopMaskPos places TopRaycastMask and shows it, and HideTopMask hides it again.
 */
using DG.Tweening;
using UnityEngine;

public class TutorialView : View
{
    public TutorialChaDetailView TutorialChaDetailView;
    public GameObject HandPoint;
    public CanvasGroup FightPanel;
    public CanvasGroup TipWin2Panel;
    public CanvasGroup TipNight;
    public GameObject BtnClickPoint;
    public GameObject FxSeatKingP;
    public GameObject FxSeatKingE;
    public CanvasGroup TextSeatKingP;
    public CanvasGroup TextSeatKingE;
    public GameObject ObjMaskAll;
    public Transform NextMovePoint;
    public CanvasGroup TipFightWin;
    public CanvasGroup Move1;
    public CanvasGroup Move2;
    public Transform TopRaycastMask;

    public override void Start()
    {
        base.Start();
    }

    public void SetHandPointPos(Vector3 pos)
    {
    }

    public void SetTopMaskPos(Vector3 pos)
    {
        // The mask sits at pos, moved 0.1 toward negative z.
        TopRaycastMask.transform.position = pos + new Vector3(0f, 0f, -0.1f);
        TopRaycastMask.gameObject.SetActive(true);
    }

    public void HideHandPoint()
    {
    }

    public void HideTopMask()
    {
        TopRaycastMask.gameObject.SetActive(false);
    }
}
