/*
 * Drives one fighter's Spine animation from a FightState and turns Spine callbacks into battle
 * hooks. Setting State plays the matching clip on track 0. SetEvent must be called first: after
 * that, clip events fire the hit actions, and clip completion fires the end actions and returns
 * Attack, Hurt and Magic to Idle. Within this class, Die is final for the setter and only
 * ResetState leaves it. A fighter entering Idle copies the loop time of another idle team hero so
 * their idle loops stay in step.
 */
using Assets.zScripts;
using Spine;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FighterAni : MonoBehaviour {
    public SkeletonAnimation SkeletonAnimation;

    /// <summary>
    /// Hooks set by other code; each is invoked with ?. so an unset hook is skipped.
    /// </summary>
    public Action ActionAttackHit;
    public Action ActionMagicHit;
    public Action ActionEndMagic;
    public Action ActionEndAttack;
    public Action ActionEndHurt;
    public Action ActionEndDie;

    [SerializeField]
    private FightState _state;

    void Awake() {
        if (this.SkeletonAnimation == null) {
            this.SkeletonAnimation = this.GetComponent<SkeletonAnimation>();
        }
    }

    /// <summary>
    /// Writes _state directly, bypassing the setter, so this also revives a fighter in Die. It then
    /// restarts Idle, cancels LeanTween tweens on this object and restores full skeleton alpha.
    /// </summary>
    public void ResetState() {
        this._state = FightState.Idle;
        this.Idle();
        LeanTween.cancel(this.gameObject);
        this.SkeletonAnimation.Skeleton.A = 1;
    }

    public void SetEvent() {
        this.SkeletonAnimation.state.ClearEvent();
        this.SkeletonAnimation.state.Event += this.AniEvent;
        this.SkeletonAnimation.state.Complete += this.AniFinishEvent;
    }

    /// <summary>
    /// Switches on the current animation name, not the finished entry. So Recover, which plays
    /// "Magic", also ends through ActionEndMagic and back to Idle, while Die keeps its state.
    /// </summary>
    private void AniFinishEvent(TrackEntry trackentry) {

        switch (this.SkeletonAnimation.AnimationName) {
            case "Attack":
                this.State = FightState.Idle;
                this.ActionEndAttack?.Invoke();
                break;
            case "Hurt":
                this.State = FightState.Idle;
                this.ActionEndHurt?.Invoke();
                break;
            case "Magic":
                this.State = FightState.Idle;
                this.ActionEndMagic?.Invoke();
                break;
            case "Die":
                this.ActionEndDie?.Invoke();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Any Spine event inside Attack or Magic counts as the hit moment, because the event's name is
    /// never checked.
    /// </summary>
    private void AniEvent(TrackEntry trackentry, Spine.Event e) {
        switch (this.SkeletonAnimation.AnimationName) {
            case "Attack":
                this.ActionAttackHit?.Invoke();
                break;
            case "Magic":
                this.ActionMagicHit?.Invoke();
                break;
            default:
                break;
        }
    }

    public FightState State {
        get {
            return this._state;
        }
        set {
            // Guards run in order: a dead fighter ignores every change, a fighter without skeleton
            // data ignores it too, and Idle to Idle is skipped so the running loop is not
            // restarted.
            if (this._state == FightState.Die) {
                return;
            }
            if (this.SkeletonAnimation.SkeletonDataAsset == null) {
                return;
            }
            if (this._state == FightState.Idle && value == FightState.Idle) {
                return;
            }
            this._state = value;
            switch (value) {
                case FightState.Idle:
                    this.Idle();

                    // Only the first other hero already in Idle is used. If there is none, this
                    // fighter's loop starts from zero. Both skeletons need a track 0 entry.
                    List<FightHero> all = U3dFightMgr.Instance.TeamAllHeroes;
                    foreach (FightHero hero in all) {
                        if (hero.SkeletonAnimation == this.SkeletonAnimation) {
                            continue;
                        }
                        if (hero.FighterAni.State != FightState.Idle) {
                            continue;
                        }
                        float time = hero.SkeletonAnimation.AnimationState.Tracks.Items[0].TrackTime;
                        SkeletonAnimation.AnimationState.Tracks.Items[0].TrackTime = time;
                        break;
                    }
                    break;
                case FightState.Attack:
                    this.Attack();
                    break;
                case FightState.Hurt:
                    this.Hurt();
                    break;
                case FightState.Die:
                    this.Die();
                    break;
                case FightState.Recover:
                    this.Recover();
                    break;
                case FightState.Magic:
                    this.Magic();
                    break;
                default:
                    break;
            }

        }
    }

    /// <summary>
    /// Replays the clip for the current state; because of the setter's guards, it has no effect
    /// while Idle or Die.
    /// </summary>
    public void ReDoAction() {
        this.State = this._state;
    }

    public void Idle() {
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Idle");
        // A skeleton without the clip is left playing what it had. State still holds the new
        // value, and no end action follows from that clip.
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Idle", true);
        }
    }

    public void Attack() {
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Attack");
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Attack", false);
        }
    }

    public void Hurt() {
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Hurt");
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Hurt", false);
        }
    }

    public void Die() {
        // Restores normal speed, so the death clip ignores any time scale set earlier.
        SkeletonAnimation.timeScale = 1;
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Die");
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Die", false);
        }
    }

    public void Recover() {
        // Recover reuses the Magic clip, so its completion is handled as Magic.
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Magic");
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Magic", false);
        }
    }

    public void Magic() {
        Spine.Animation a = this.SkeletonAnimation.skeleton.Data.FindAnimation("Magic");
        if (a != null) {
            this.SkeletonAnimation.state.SetAnimation(0, "Magic", false);
        }
    }
}
