/*
 * Plays the treasure-shop chest sequence: Spine animation events on SkeletonGraphic are passed on
 * as callbacks, and spawned effect balls jump onto reward slots to reveal them. SetEvent has to
 * run before the chest animations play, so that the appear and open events reach
 * DropTreasureEvent, OpenTreasureEvent and FinishOpenTreasure. GoDropAni pairs each ball in
 * FxBalls with the reward at the same index in RewardsItems. Clear destroys the balls once the
 * sequence is over.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class TreasureShopView : View
{
    public static TreasureShopView Instance;
    public SkeletonGraphic SkeletonGraphic;
    public Action FinishOpenTreasure;
    public Action OpenTreasureEvent;
    public Action DropTreasureEvent;
    public Action<TreasureRewards> OnDropTreasureItem;

    public SkeletonDataAsset TreasureHum;
    public SkeletonDataAsset TreasureJade;
    public SkeletonDataAsset TreasureDragon;
    public SkeletonDataAsset TreasureNight;
    public GameObject BtnTreasure;
    public GameObject BtnGoShop;
    public GameObject ObjShopOpen;
    public GameObject ObjShopClose;
    public GameObject BtnOk;
    public ParticleSystem FxDash;
    public CanvasGroup PanelShopGroup;
    public CanvasGroup PanelCount;
    public Text DesCount;
    public Transform ParentBall;
    public List<GameObject> PreFabFxBalls;
    public List<TreasureItem> Items;
    public List<TreasureRewards> RewardsItems;
    public List<GameObject> FxBalls;

    public void Clear()
    {
        // Under Unity's overloaded equality, entries already destroyed elsewhere compare equal to
        // null, so they are skipped instead of being destroyed a second time.
        foreach (var gameObject in FxBalls)
        {
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        }
        // Emptying the list means a later GoDropAni call does not walk stale references.
        FxBalls.Clear();
    }

    public void SetEvent()
    {
        // Clearing drops all current tracks before the handlers are attached. The handlers are
        // added with +=, so each further call adds another subscription.
        SkeletonGraphic.AnimationState.Clear();
        SkeletonGraphic.AnimationState.Complete += AniFinishEvent;
        SkeletonGraphic.AnimationState.Event += AniEvent;
    }

    private void AniEvent(TrackEntry trackentry, Spine.Event e)
    {
        // This runs for every Spine event key fired during the appear animation, not once per
        // animation.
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

    /// <summary>
    /// Spine raises Complete each time an animation finishes, including every loop of a looping
    /// track, so this check is by name only.
    /// </summary>
    private void AniFinishEvent(TrackEntry trackentry)
    {
        if (trackentry.Animation.Name == "open")
        {
            if (null == FinishOpenTreasure) return;
            FinishOpenTreasure();
        }
    }

    public void GoDropAni()
    {
        // Ball i lands on RewardsItems[i], so RewardsItems needs at least as many entries as
        // FxBalls.
        for (int i = 0; i < FxBalls.Count; i++)
        {
            var ball = FxBalls[i];
            ball.SetActive(true);
            // One random x sets both the arc height and the flight time. For example, x = 0.5
            // gives a height of 5.1 and a 1.5 s flight, so the balls land one after another and
            // higher arcs take longer.
            var x = UnityEngine.Random.Range(0f, 1.4f);
            var high = 4.6f + x;
            var duration = 1f + x;
            // dropItem is declared inside the loop, so each closure captures its own reward.
            var dropItem = RewardsItems[i];
            var pos = dropItem.DropPos.transform.position;
            ball.transform.DOJump(pos, high, 1, duration).SetEase(Ease.Linear).OnComplete(() =>
            {
                //这里要通知整体的要修改内容
                if (null != OnDropTreasureItem) OnDropTreasureItem(dropItem);
                // A further 0.1 s move to the same landing point runs before the reward is shown.
                ball.transform.DOMove(pos, 0.1f).OnComplete(() =>
                {
                    var par = ball.GetComponent<ParticleSystem>();
                    par.Stop();
                    LeanTween.delayedCall(ball.gameObject, 0.7f, () => { par.Stop(true); });
                    dropItem.gameObject.SetActive(true);
                    // The emission module is a struct that writes through to its particle system,
                    // so enabling it on this copy takes effect.
                    var es = dropItem.Particle.emission;
                    es.enabled = true;
                    dropItem.Particle.Play();
                    // The reward grows to full scale with an overshoot. Then its three rarity
                    // groups fade in over 0.6 s, and the info group fades in over 2 s after a 0.3
                    // s delay while rising to local y 54.
                    dropItem.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack).OnComplete(() =>
                    {
                        dropItem.CanvasGroupSsr.DOFade(1, 0.6f);
                        dropItem.CanvasGroupBr.DOFade(1, 0.6f);
                        dropItem.CanvasGroupEr.DOFade(1, 0.6f);
                        dropItem.CanvasGroupInfo.DOFade(1, 2f).SetDelay(0.3f);
                        dropItem.CanvasGroupInfo.transform.DOLocalMoveY(54, 2f).SetEase(Ease.OutBack);
                        var matSeat = dropItem.GetComponent<Image>().material;
                        // Brightness goes from 2 down to 1 over 0.6 s, so the slot flashes and
                        // then settles.
                        LeanTween.value(dropItem.gameObject, f => { matSeat.SetFloat("_Brightness", f); }, 2f, 1f,
                            0.6f);
                    });
                });
            });
        }
    }
}
