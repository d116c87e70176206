/*
 * Moves a map piece one tween step to a target blank and keeps its seat bookkeeping. DoMove
 * notifies OnStartMove listeners at once and turns the Spine skeleton toward the target. When the
 * 0.16 s tween finishes, it updates LastSeat, CurSeat and CurBlankType, then notifies OnMoveEnd
 * listeners.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;

public class AdventureMover : MonoBehaviour
{
    public bool IsMoving;
    public Transform FollowPoint;
    public Vector3 FollowPointOffset;
    public List<System.Action<AdventureMover>> OnMoveEnd = new List<System.Action<AdventureMover>>();
    public List<System.Action<AdventureMover>> OnStartMove = new List<System.Action<AdventureMover>>();
    public SpriteRenderer SpTip;
    public FighterAni FighterAni;
    public MapBlank CurBlankType;
    public AdventureBlank CurSeat;
    public AdventureBlank LastSeat;
    public SkeletonAnimation SkeletonAnimation;

    public void DoMove(AdventureBlank blank)
    {
        IsMoving = true;
        FollowPoint.transform.localPosition = (Vector3.zero + FollowPointOffset);

        foreach (var a in OnStartMove)
        {
            a?.Invoke(this);
        }
        var toPos = blank.transform.position;
        var tweenTime = 0.16f;
        // CurSeat must already be set before the first call. Facing changes only when x moves by
        // more than 0.1, so a purely vertical step keeps the current facing; FlipX is then true
        // when the target lies at or left of the current seat.
        if (Mathf.Abs(blank.PosXy.x - CurSeat.PosXy.x) > 0.1f)
        {
            SkeletonAnimation.Skeleton.FlipX = blank.PosXy.x <= CurSeat.PosXy.x;
        }
        // Stops any tween still running on this object, so a repeated DoMove restarts from
        // wherever the object currently is.
        LeanTween.cancel(gameObject);
        LeanTween.move(gameObject, toPos, tweenTime)
            .setEase(LeanTweenType.easeInSine)
            .setOnComplete(
                () =>
                {
                    IsMoving = false;
                    LastSeat = CurSeat;
                    CurSeat = blank;
                    // The type is reset to Ground whatever the target blank holds.
                    CurBlankType = MapBlank.Ground;
                    foreach (var a in OnMoveEnd)
                    {
                        a?.Invoke(this);
                    }
                }
            );
    }
}
