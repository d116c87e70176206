/*
 * Plays the treasure-chest opening sequence: Spine animation events become callbacks, and effect
 * balls fly onto reward slots to reveal them. SetEvent wires AniEvent and AniFinishEvent to the
 * skeleton before the appear and open animations play. GoDropAni drives the full reward slots in
 * RewardsItems. GoDropAniLittle fills at most two small slots in RewardsLittle and gives each one
 * a landing burst from FxDropBalls. Clear destroys both ball lists once the sequence is over.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class TreasureView : View
{
    public static TreasureView Instance;
    public SkeletonGraphic SkeletonGraphic;
    public Action FinishOpenTreasure;
    public Action OpenTreasureEvent;
    public Action DropTreasureEvent;
    public Action<TreasureRewards> OnDropTreasureItem;
    public Action<UiSlot> OnDropTreasureItemLittle;

    public GameObject BtnOk;
    public List<UiSlot> TreasureItemFree;
    public List<UiSlot> RewardsLittle;
    public Transform ParentBall;
    public CanvasGroup PanelTreasureItem;
    public ParticleSystem FxDash;

    public List<GameObject> PreFabFxBalls;
    public List<GameObject> PreFxDrop;
    public List<Color> Colors = new List<Color>()
    {
        Color.white,
        Color.green,
        Color.cyan,
        Color.magenta,
        Color.yellow,
        Color.red
    };

    /// <summary>
    /// Spawned ball objects. Clear destroys these, and FxDropBalls, and then empties both lists.
    /// </summary>
    public List<GameObject> FxBalls;
    public List<GameObject> FxDropBalls;
    public Text DesTime;
    public List<TreasureRewards> RewardsItems;
    public SkeletonDataAsset TreasureNewMan;
    public SkeletonDataAsset TreasureDemon;
    public SkeletonDataAsset TreasureHum;

    public void Clear()
    {
        // Entries that are already destroyed compare equal to null under Unity's equality, so they
        // are skipped.
        foreach (var gameObject in FxBalls)
        {
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        }

        FxBalls.Clear();

        foreach (var gameObject in FxDropBalls)
        {
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        }

        FxDropBalls.Clear();
    }

    public void SetEvent()
    {
        // Clearing drops all current tracks first. The handlers are added with +=, so each further
        // call adds another subscription.
        SkeletonGraphic.AnimationState.Clear();
        SkeletonGraphic.AnimationState.Complete += AniFinishEvent;
        SkeletonGraphic.AnimationState.Event += AniEvent;
    }

    private void AniEvent(TrackEntry trackentry, Spine.Event e)
    {
        // This fires for every Spine event key in the appear animation. The dash effect plays
        // whether or not a listener is set.
        if (trackentry.Animation.Name == "appear")
        {
            if (null != DropTreasureEvent) DropTreasureEvent();
            FxDash.Play();
        }

        if (trackentry.Animation.Name == "open")
        {
            if (null == OpenTreasureEvent) return;
            OpenTreasureEvent();
        }
    }

    private void AniFinishEvent(TrackEntry trackentry)
    {
        // Complete also fires on each loop of a looping track. Only the open animation is
        // forwarded.
        if (trackentry.Animation.Name == "open")
        {
            if (null == FinishOpenTreasure) return;
            FinishOpenTreasure();
        }
    }

    /// <summary>
    /// Ball i jumps onto RewardsItems[i] and reveals it, so RewardsItems needs at least as many
    /// entries as FxBalls.
    /// </summary>
    public void GoDropAni()
    {
        for (int i = 0; i < FxBalls.Count; i++)
        {
            var ball = FxBalls[i];
            var dropItem = RewardsItems[i];
            ball.SetActive(true);
            // Killing earlier tweens on the ball stops a previous jump from fighting this one when
            // the method is called again.
            ball.transform.DOKill();
            // Each jump has a height of 5 and lasts 1 s, staggered by 0.1 s per index. For
            // example, ball 3 starts at 0.3 s and lands at 1.3 s.
            ball.transform.DOJump(dropItem.DropPos.position, 5f, 1, 1f).SetDelay(0.1f * i).SetEase(Ease.Linear).OnComplete(() =>
            {
                // Listeners hear about the reward before it becomes visible.
                if (null != OnDropTreasureItem) OnDropTreasureItem(dropItem);
                ball.GetComponent<ParticleSystem>().Stop();
                dropItem.gameObject.SetActive(true);
                dropItem.Particle.Play();
                // ClearRewards left the reward small, hidden and bright: it grows, settles and
                // its info fades in.
                var mat = dropItem.GetComponent<Image>().material;
                LeanTween.value(dropItem.gameObject, f => { mat.SetFloat("_Brightness", f); }, 2f, 1f, 0.6f);
                dropItem.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    dropItem.CanvasGroupInfo.DOFade(1f, 2f);
                });
            });
        }
    }

    /// <summary>
    /// Moves at most two balls straight into the small slots; a second ball, if any, follows half a
    /// second later.
    /// </summary>
    public void GoDropAniLittle()
    {
        // One ball keeps the first slot centred. With two or more, the first slot shifts to x =
        // -90 to make room for the second. The shift also happens when FxBalls is empty.
        if (FxBalls.Count == 1)
        {
            var doneLitem = RewardsLittle[0];
            doneLitem.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            var doneLitem = RewardsLittle[0];
            doneLitem.transform.localPosition = new Vector3(-90, 0, 0);
        }

        // Only the first two balls are moved. With five balls, balls 2 to 4 are not activated
        // here.
        var count = Mathf.Min(2, FxBalls.Count);
        for (int i = 0; i < count; i++)
        {
            var ball = FxBalls[i];
            ball.SetActive(true);
            var dropItem = RewardsLittle[i];
            var pos = dropItem.transform.position;
            // The for-loop variable is shared across iterations, so this copy gives each closure
            // the right index into FxDropBalls.
            var closure = i;
            ball.transform.DOKill();
            // Each move lasts 0.4 s and starts 0.5 s after the previous one, so the second ball
            // starts at 0.5 s and lands at 0.9 s.
            ball.transform.DOMove(pos, 0.4f).SetEase(Ease.Linear).SetDelay(0.5f * i).OnComplete(() =>
            {
                // FxDropBalls needs an entry for each moved ball. The burst is placed on the slot
                // it lands on.
                var fxDrop = FxDropBalls[closure];
                fxDrop.transform.position = dropItem.transform.position;
                fxDrop.gameObject.SetActive(true);
                fxDrop.GetComponent<ParticleSystem>().Play();
                //这里要通知整体的要修改内容
                if (null != OnDropTreasureItemLittle) OnDropTreasureItemLittle(dropItem);
                AudioController.Play("treasureItemDrop", 0.6f);
                var par = ball.GetComponent<ParticleSystem>();
                par.Stop();
                LeanTween.delayedCall(ball.gameObject, 0.7f, () => { par.Stop(true); });
                // Resetting the scale to 0.4 makes the OutBack growth back to 1 visible on every
                // call.
                dropItem.transform.localScale = Vector3.one * 0.4f;
                dropItem.gameObject.SetActive(true);
                dropItem.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    // Any running fade is killed so that this 2 s fade to full opacity is the only
                    // one. UiSlot.Clear leaves the alpha at 0.
                    dropItem.CanvasGroup.DOKill();
                    dropItem.CanvasGroup.DOFade(1f, 2f);
                });
            });
        }
    }
}
