/*
 * Maps each piece character to a move handler, an attack handler and, for two characters only, a
 * partner-magic handler, and implements those handlers as tweened animations. Callers get a
 * handler by character through the lazily created singleton and invoke it with the acting hero
 * manager and a target blank or partner. Move handlers record FightHeroData.MovePath, animate
 * U3DHero with LeanTween or DOTween, and finish by calling mgr.OnEndMove, usually after clearing
 * FightSelectMgr's current selectable. Most tween-starting paths first cancel the running
 * LeanTween tweens on that sprite so two moves do not drive it at once. JumpMove lands in JumpHit,
 * which knocks the struck hero and surrounding enemies one blank away and relies on
 * MyLastFightBlank and MyCurAttackTarget set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game.Model;
using Lean.Touch;
using Spine;
using UnityEngine;
using Newtonsoft.Json;
using TMPro;

namespace HotFix_Project.Fight
{
    
    /// <summary>
    /// Stateless apart from the three handler tables, so every handler works only through the hero
    /// managers, blanks and other singletons it is given or reaches.
    /// </summary>
    public class FightActionMgr
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static FightActionMgr _instance;

        public static FightActionMgr Instance
        {
            get { return _instance ?? (_instance = new FightActionMgr()); }
        }

        /// <summary>
        /// Move handlers keyed by character, filled once in the constructor.
        /// </summary>
        private Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightBlank>> _storeActionMove =
            new Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightBlank>>();

        /// <summary>
        /// Attack handlers keyed by character; every registered character gets the same
        /// NormalAttack.
        /// </summary>
        private Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightBlank>> _storeActionAttack =
            new Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightBlank>>();

        /// <summary>
        /// Ally-targeted magic handlers; only 士 and 相 have an entry.
        /// </summary>
        private Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightHeroMgr>>
            _storeActionMagicToPartner =
                new Dictionary<global::Game.Model.Character, Action<FightHeroMgr, FightHeroMgr>>();

        /// <summary>
        /// Registers all handlers; a character not registered here has no move or attack handler.
        /// </summary>
        public FightActionMgr()
        {
            _storeActionMove[global::Game.Model.Character.兵] = DirectMove;
            _storeActionMove[global::Game.Model.Character.弓] = DirectMove;
            _storeActionMove[global::Game.Model.Character.炮] = DirectMove;
            // 车 gets the charge move that stops at an occupied blank, 刺 and 相 follow a computed
            // path, 马 jumps, and the rest tween straight to the blank.
            _storeActionMove[global::Game.Model.Character.车] = DirectMoveMoreSp;
            _storeActionMove[global::Game.Model.Character.刺] = FindPathMove;
            _storeActionMove[global::Game.Model.Character.相] = FindPathMove;
            _storeActionMove[global::Game.Model.Character.士] = DirectMove;
            _storeActionMove[global::Game.Model.Character.马] = JumpMove;
            _storeActionMove[global::Game.Model.Character.王] = DirectMove;

            _storeActionAttack[global::Game.Model.Character.兵] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.弓] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.炮] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.车] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.刺] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.相] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.士] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.马] = NormalAttack;
            _storeActionAttack[global::Game.Model.Character.王] = NormalAttack;

            // 士 swaps places with the ally, 相 heals it.
            _storeActionMagicToPartner[global::Game.Model.Character.士] = ChangeSeat;
            _storeActionMagicToPartner[global::Game.Model.Character.相] = RecoverHp;
        }

        public Action<FightHeroMgr, FightBlank> GetMoveAction(global::Game.Model.Character character)
        {
            // Uses the dictionary indexer, so an unregistered character throws
            // KeyNotFoundException.
            return _storeActionMove[character];
        }

        public Action<FightHeroMgr, FightBlank> GetAttackAction(Character character)
        {
            return _storeActionAttack[character];
        }

        /// <summary>
        /// Unlike the other getters this returns null for a character with no partner magic, so
        /// callers can test for null.
        /// </summary>
        public Action<FightHeroMgr, FightHeroMgr> GetMagicToPartner(Character character)
        {
            if (!_storeActionMagicToPartner.ContainsKey(character))
            {
                return null;
            }
            return _storeActionMagicToPartner[character];
        }

        /// <summary>
        /// Swaps the two heroes' positions; each sprite tweens to the other's blank while its
        /// ObjPosition is reparented straight away.
        /// </summary>
        private void ChangeSeat(FightHeroMgr mgr, FightHeroMgr target)
        {
            mgr.OnDeselect();
            // The acting hero's blank is read before either move, so the second move sends the
            // partner to mgr's original blank.
            var myBlank = mgr.MyFightBlank;
            MoveToBlank(mgr, target.MyFightBlank);
            // ObjPosition is reparented and zeroed at once, so the logical position changes while
            // the sprite is still tweening.
            mgr.U3DHero.ObjPosition.SetParent(target.MyFightBlank.transform);
            mgr.U3DHero.ObjPosition.localPosition = Vector3.zero;
            MoveToBlank(target, myBlank);
            target.U3DHero.ObjPosition.SetParent(myBlank.transform);
            target.U3DHero.ObjPosition.localPosition = Vector3.zero;
            AudioController.Play("瞬间移动");
            // Clearing CurHeroMgr leaves no hero selected after the swap.
            FightMainMgr.Instance.CurHeroMgr = null;
        }

        /// <summary>
        /// Starts the magic animation and stores two callbacks on mgr; the heal is applied only
        /// when ActionMagicToPartnerHit is invoked, and player control stays locked until
        /// ActionMagicToPartnerEnd runs.
        /// </summary>
        private void RecoverHp(FightHeroMgr mgr, FightHeroMgr target)
        {
            mgr.OnDeselect();
            // Stays true until the end callback below resets it.
            FightMainMgr.Instance.LimitControl = true;
            mgr.ShowMagicTip(true);
            target.ShowMagicTip(true, 2);
            mgr.State = HeroState.Magic;
            Magic(mgr);
            mgr.ActionMagicToPartnerHit = () =>
            {
                // The heal amount is mgr's Atk, carried in the Damage field of a HurtInfo built
                // from mgr's Count.
                HurtInfo hurt = new HurtInfo(mgr.FightHeroData.Count);
                hurt.Damage = mgr.FightHeroData.Atk;
                target.OnRecover(hurt);
                FxMgr.CreatFx(FxType.RecoverHp, target.U3DHero.transform.position);
            };
            // Undoes everything set above: unlocks control, hides both tips and returns mgr to
            // Idle.
            mgr.ActionMagicToPartnerEnd = () =>
            {
                FightMainMgr.Instance.LimitControl = false;
                mgr.ShowMagicTip(false);
                target.ShowMagicTip(false);
                mgr.State = HeroState.Idle;
            };
            FightMainMgr.Instance.CurHeroMgr = null;
        }

        //移动到空地
        public void MoveToBlank(FightHeroMgr mgr, FightBlank moveBlank, Action finish = null, float time = 0)
        {
            // Tweens only the sprite; it neither reparents ObjPosition nor ends the move, which
            // callers do themselves.
            var sprite = mgr.U3DHero;
            var toPos = moveBlank.transform.position;
            //距离
            var distance = 0.1f;
            if (moveBlank == mgr.MyFightBlank)
            {
                distance = 0.1f;
            }
            else
            {
                //移动距离
                var moveVal = FightHelp.GetBlankDicVal(mgr.MyFightBlank, moveBlank);
                // Duration grows with the blank distance, for example moveVal 2 gives 0.22 + 0.14
                // = 0.36 seconds.
                distance = 0.22f + 0.07f * moveVal;
            }

            //设置朝向
            SetFaceTo(moveBlank, mgr);

            // A positive time overrides the computed duration, as JumpHit does with 0.2 seconds.
            if (time > 0)
            {
                distance = time;
            }

            // Checked again after the override, so staying on the same blank always takes 0.1
            // seconds whatever time was passed.
            if (moveBlank == mgr.MyFightBlank)
            {
                distance = .1f;
            }

            // Stops any earlier LeanTween on the sprite so it cannot pull against this move.
            LeanTween.cancel(sprite.gameObject);
            LeanTween.move(sprite.gameObject, toPos, distance).setEase(LeanTweenType.easeInSine)
                .setOnComplete(() =>
                {
                    //延迟0.2秒
                    LeanTween.delayedCall(0.2f, () =>
                    {
                        // finish runs 0.2 seconds after the sprite arrives, or not at all when it
                        // is null.
                        finish?.Invoke();
                    });
                });
        }
        //寻路移动
        private void FindPathMove(FightHeroMgr mgr, FightBlank moveBlank)
        {
            // Choosing the hero's own blank ends the move after 0.1 seconds with no animation and
            // no path stored.
            if (moveBlank == mgr.MyFightBlank)
            {
                LeanTween.delayedCall(0.1f, () =>
                {
                    FightSelectMgr.Instance.CurrentSelectable = null;
                    mgr.OnEndMove(moveBlank);
                });
                return;
            }
            SetFaceTo(moveBlank, mgr);

            var sprite = mgr.U3DHero;
            //寻路
            var listPath = FightHelp.GetShortestPath(mgr, moveBlank);
            mgr.FightHeroData.MovePath = listPath;
            //距离
            var moveVal = listPath.Count;
            // Duration scales with path length, for example 3 blanks give 0.2 + 0.24 = 0.44
            // seconds.
            var distance = 0.2f + 0.08f * moveVal;

            var moves = new List<Vector3>();
            foreach (var fightBlank in listPath)
            {
                moves.Add(fightBlank.transform.position);
            }

            // The sprite walks through each blank's position in order; the end of the move comes
            // 0.2 seconds after the walk completes.
            U3dFightMgr.Instance.DoMovePath(sprite.transform, moves, distance, () =>
            {
                //延迟0.2秒
                LeanTween.delayedCall(0.2f, () =>
                {
                    FightSelectMgr.Instance.CurrentSelectable = null;
                    mgr.OnEndMove(moveBlank);
                });
            });
        }
        //传送移动
        public void TransferMove(FightHeroMgr mgr, FightBlank moveBlank)
        {
            // MovePath holds only the destination, since no blanks are crossed in between.
            List<FightBlank> listPath = new List<FightBlank>(){moveBlank};
            mgr.FightHeroData.MovePath = listPath;
            AudioController.Play("瞬间移动");
            mgr.U3DHero.SpriteGhost.FlipX = mgr.U3DHero.SkeletonAnimation.skeleton.FlipX;
            mgr.U3DHero.SpriteGhost.GoGhostTrail();
            // The slide offset is 0.6 units, negated to +0.6 when the hero faces left.
            float moveOffset = -0.6f;
            if (mgr.U3DHero.FaceToleft)
            {
                moveOffset = -moveOffset;
            }

            float duration = 0.5f;
            LeanTween.cancel(mgr.U3DHero.gameObject);
            // Alpha goes from 1 to 0 over 0.5 seconds and then back to 1 over another 0.5 seconds,
            // matching the two 0.5-second slides below.
            LeanTween.value(mgr.U3DHero.gameObject, f =>
            {
                mgr.U3DHero.SkeletonAnimation.skeleton.A = f;
            }, 1, 0, duration).setOnComplete(() =>
            {
                LeanTween.value(mgr.U3DHero.gameObject, f =>
                {
                    mgr.U3DHero.SkeletonAnimation.skeleton.A = f;
                }, 0, 1, duration);
            });
            var pos = mgr.MyFightBlank.transform.position;
            // Kills running DOTween tweens on the transform before starting the slide out.
            mgr.U3DHero.transform.DOKill();
            mgr.U3DHero.transform.DOMove(pos + new Vector3(moveOffset, 0, 0), duration)
                .OnComplete(() =>
                {
                    var pos1 = moveBlank.transform.position;
                    // After the first slide the sprite is placed at the same offset beside the
                    // destination and slides into it, so the whole move takes about one second
                    // before OnEndMove.
                    var newPos = moveBlank.transform.position + new Vector3(moveOffset, 0, 0);
                    mgr.U3DHero.transform.position = newPos;
                    mgr.U3DHero.transform.DOMove(pos1, duration)
                        .OnComplete(() =>
                        {
                            mgr.OnEndMove(moveBlank);
                        });
                });

        }
        //直接瞬移
        public void DirectMove(FightHeroMgr mgr, FightBlank moveBlank)
        {
            // MovePath holds only the destination; the end of the move comes 0.2 seconds after
            // arrival through MoveToBlank's finish callback.
            List<FightBlank> listPath = new List<FightBlank>() { moveBlank };
            mgr.FightHeroData.MovePath = listPath;

            MoveToBlank(mgr, moveBlank, () =>
            {
                FightSelectMgr.Instance.CurrentSelectable = null;
                mgr.OnEndMove(moveBlank);
            });
        }
        //车：直接瞬移,移动到碰到单位为止,遇到敌方单位进行攻击
        public void DirectMoveMoreSp(FightHeroMgr mgr, FightBlank moveBlank)
        {
            // Choosing its own blank ends the move at once with no animation.
            if (moveBlank == mgr.MyFightBlank)
            {
                FightSelectMgr.Instance.CurrentSelectable = null;
                mgr.OnEndMove(mgr.MyFightBlank);
            }
            else
            {
                var moveVal = FightHelp.GetBlankDicVal(mgr.MyFightBlank, moveBlank);
                // An occupied destination becomes the attack target; if it is adjacent (distance
                // 1) the hero ends the move in place instead of moving.
                var fightHero = moveBlank.CurHero;
                if (fightHero != null)
                {
                    FightHeroMgr heroMgr = FightMainMgr.Instance.GetMapHeroMgr(fightHero);
                    mgr.MyCurAttackTarget = heroMgr;
                    if (moveVal == 1)
                    {
                        FightSelectMgr.Instance.CurrentSelectable = null;
                        mgr.OnEndMove(mgr.MyFightBlank);
                        return;
                    }
                }
                List<FightBlank> listPath = new List<FightBlank>() { moveBlank };
                mgr.FightHeroData.MovePath = listPath;

                //直接移动代码
                var sprite = mgr.U3DHero;
                // The collider is on only during the charge and turned off when the tween
                // completes.
                sprite.BoxCollider2D.enabled = true;
                var toPos = moveBlank.transform.position;
                //距离
                var distance = 0.1f;
                if (moveBlank == mgr.MyFightBlank)
                {
                    distance = .1f;
                }
                else
                {
                    //移动距离
                    var blankVal = FightHelp.GetBlankDicVal(mgr.MyFightBlank, moveBlank);
                    // For example blankVal 4 gives 0.25 + 0.34 = 0.59 seconds.
                    distance = 0.25f + 0.085f * blankVal;
                }
                //设置朝向
                SetFaceTo(moveBlank, mgr);

                // The ghost trail is mirrored to match the skeleton's current flip.
                mgr.U3DHero.SpriteGhost.FlipX = mgr.U3DHero.SkeletonAnimation.skeleton.FlipX;
                mgr.U3DHero.SpriteGhost.GoGhostTrail();
                LeanTween.cancel(sprite.gameObject);
                LeanTween.move(sprite.gameObject, toPos, distance).setEase(LeanTweenType.easeInSine)
                    .setOnComplete(() =>
                    {
                        FightSelectMgr.Instance.CurrentSelectable = null;
                        mgr.U3DHero.BoxCollider2D.enabled = false;
                        // OnEndMove receives the chosen blank even when it holds the attack
                        // target.
                        mgr.OnEndMove(moveBlank);
                    });
            }
        }
        //跳跃
        public void JumpMove(FightHeroMgr mgr, FightBlank moveBlank)
        {
            var listPath = new List<FightBlank> { moveBlank };
            mgr.FightHeroData.MovePath = listPath;
            var sprite = mgr.U3DHero;
            // Choosing its own blank clears any range targets and falls back to a plain
            // DirectMove, so no landing hit happens.
            if (moveBlank == mgr.MyFightBlank)
            {
                mgr.MyCurRangeAttackTargets.Clear();
                DirectMove(mgr, moveBlank);
            }
            else
            {
                //设置朝向
                SetFaceTo(moveBlank, mgr);
                AudioController.Play("start_jump");
                var toPos = moveBlank.transform.position;
                var moveTime = 0.6f;
                LeanTween.cancel(sprite.gameObject);
                // The hop scales the sprite to 1.25 over 0.36 seconds and back to 1 over 0.24
                // seconds, together matching the 0.6-second move.
                LeanTween.scale(sprite.gameObject, Vector3.one * 1.25f, 3f * moveTime / 5).setEase(LeanTweenType.easeInOutQuad).setOnComplete(() =>
                {
                    LeanTween.scale(sprite.gameObject, Vector3.one, 2f * moveTime / 5).setEase(LeanTweenType.easeInSine);
                });
                LeanTween.move(sprite.gameObject, toPos, moveTime).setEase(LeanTweenType.easeInOutQuad)
                    .setOnComplete(() =>
                    {
                        FightSelectMgr.Instance.CurrentSelectable = null;
                        // Landing handling, including the end of the move, is left to JumpHit.
                        JumpHit(mgr, moveBlank);
                    });
            }
        }

        /// <summary>
        /// Runs on landing: plays the drop effect, sets the landed-on hero as the attack target,
        /// knocks heroes away, applies the hit and ends the move after delays.
        /// </summary>
        public void JumpHit(FightHeroMgr mgr, FightBlank moveBlank)
        {
            AudioController.Play("drop_damage");
            FxMgr.CreatFx(FxType.FxDropDamage, moveBlank.transform.position);
            // If the blank is empty, MyCurAttackTarget keeps whatever value it already had, and
            // that value decides the branch below.
            if (moveBlank.CurHero)
            {
                FightHeroMgr heroMgr = FightMainMgr.Instance.GetMapHeroMgr(moveBlank.CurHero);
                mgr.MyCurAttackTarget = heroMgr;
            }

            // The jumper's ObjPosition now sits under the landing blank.
            mgr.U3DHero.ObjPosition.SetParent(moveBlank.transform);
            mgr.U3DHero.ObjPosition.localPosition = Vector3.zero;

            mgr.MyCurRangeAttackTargets.Clear();
            if (mgr.MyCurAttackTarget != null)
            {
                var delayTime = 0.2f;
                //默认原路返回
                var allEnemys = FightHelp.GetNearEnemys(mgr);
                var lastDirect = 0;
                var lastFightBlank = mgr.MyLastFightBlank;
                var curFightBlank = moveBlank;
                var offsetPos = curFightBlank.PosXy - lastFightBlank.PosXy;
                // The knock-back direction comes from the jump offset: a horizontal offset of 2
                // picks Right or Left by sign, otherwise the sign of y picks UpButtom or Down; for
                // example (1,1) to (2,3) gives x 1 and y 2, so UpButtom.
                if (Mathf.Abs(offsetPos.x) == 2)
                {
                    lastDirect = offsetPos.x > 0 ? (int) Direction.Right : (int) Direction.Left;
                }
                else
                {
                    lastDirect = offsetPos.y > 0 ? (int) Direction.UpButtom : (int) Direction.Down;
                }

                FightBlank targetBlank = FightHelp.CanMoveUseDirect(mgr.MyCurAttackTarget, (Direction) lastDirect);
                var seatInfo = FightHelp.CheckMoveToKingSeat(moveBlank, mgr.FightHeroData.IsPlayer);
                // The target is pushed only if a free blank lies that way, it is not a 王, and the
                // jumper's landing seat is not the enemy king seat; otherwise the jumper itself
                // steps back through MoveBack.
                if (targetBlank != null&&mgr.MyCurAttackTarget.FightHeroData.Character!=Character.王&&seatInfo!=EndMoveInfo.EnemyKingSeat)
                {
                    // The push tween takes 0.2 seconds; the jumper's move ends 0.3 seconds after
                    // the push's 0.2-second finish delay.
                    MoveToBlank(mgr.MyCurAttackTarget, targetBlank,
                        () => { JumpHitEndDelay(mgr, curFightBlank); }, delayTime);
                    mgr.MyCurAttackTarget.U3DHero.ObjPosition.SetParent(targetBlank.transform);
                    mgr.MyCurAttackTarget.U3DHero.ObjPosition.localPosition = Vector3.zero;
                }
                else
                {
                    MoveBack(mgr);
                }
                //四面环绕的
                foreach(var heroMgr in allEnemys)
                {
                    Direction curDirectOn4 = FightHelp.Get4Direct(mgr.MyFightBlank, heroMgr.MyFightBlank);
                    FightBlank blank = FightHelp.CanMoveUseDirect(heroMgr, curDirectOn4);
                    if (blank != null&& heroMgr.FightHeroData.Character != Character.王 && FightHelp.CheckMoveToKingSeat(blank, heroMgr.FightHeroData.IsPlayer) != EndMoveInfo.MyKingSeat)
                    {
                        MoveToBlank(heroMgr, blank, null, delayTime);
                        heroMgr.U3DHero.ObjPosition.SetParent(blank.transform);
                        heroMgr.U3DHero.ObjPosition.localPosition = Vector3.zero;
                    }
                }
                // The gathered enemies become the range targets before HitEnemy(true) is applied
                // and the attack count is raised.
                mgr.MyCurRangeAttackTargets = allEnemys;
                mgr.HitEnemy(true);
                mgr.FightHeroData.CurAtkCount++;

            }
            else
            {
                // With no target the move simply ends 0.3 seconds later.
                JumpHitEndDelay(mgr, moveBlank);
            }
        }

        /// <summary>
        /// Returns the blank the jumper retreats to: first the blank one step back against the
        /// direction from from to to, for example (3,3) minus a direction of (1,0) gives (2,3),
        /// used if it exists and is empty.
        /// </summary>
        public FightBlank GetMyBackBlank(FightHeroMgr mgr,FightBlank from, FightBlank to)
        {
            FightBlank blank;
            var direct = FightHelp.GetAttackDirect(from, to);
            var backPos = (Vector2)mgr.MyFightBlank.PosXy - (Vector2)direct;
            var curBlank = U3dFightMgr.Instance.GetBlank(backPos);
            if (curBlank != null && curBlank.CurHero == null)
            {
                blank = curBlank;
            }
            else
            {
                //检测跳跃目标相邻空位
                var enemyPosXy = mgr.MyCurAttackTarget.MyFightBlank.PosXy;
                List<FightBlank> nearEmpty = FightHelp.GetNearCorssEmptyBlank(enemyPosXy);
                var attackDirect = mgr.FightHeroData.MyAttackDirect;
                // If GetNearCorssEmptyBlank finds nothing, GetNearEmptyBlank is tried, and null is
                // returned when that is empty too.
                if (nearEmpty.Count == 0)
                {
                    nearEmpty = FightHelp.GetNearEmptyBlank(enemyPosXy);
                    if (nearEmpty.Count == 0)
                    {
                        return null;
                    }
                    attackDirect = mgr.FightHeroData.MyAttackDirect;
                    // With an attack direction whose y is positive, the lowest-y candidate wins,
                    // otherwise the highest; for example candidates at y 2 and 4 give y 2 when y
                    // is positive.
                    if (attackDirect.y > 0)
                    {
                        nearEmpty = nearEmpty.OrderBy(p => p.PosXy.y).ToList();
                    }
                    else
                    {
                        nearEmpty = nearEmpty.OrderByDescending(p => p.PosXy.y).ToList();
                    }
                    blank = nearEmpty[0];
                }
                else
                {
                    if (attackDirect.y > 0)
                    {
                        nearEmpty = nearEmpty.OrderBy(p => p.PosXy.y).ToList();
                    }
                    else
                    {
                        nearEmpty = nearEmpty.OrderByDescending(p => p.PosXy.y).ToList();
                    }
                    blank = nearEmpty[0];
                }
            }

            return blank;
        }
        /// <summary>
        /// Retreats the jumper to GetMyBackBlank's result, or to its previous blank when that
        /// returns null, then ends the move.
        /// </summary>
        public void MoveBack(FightHeroMgr mgr)
        {
            FightBlank offsetBlank = GetMyBackBlank(mgr,mgr.MyLastFightBlank,mgr.MyFightBlank);
            if (offsetBlank == null)
            {
                offsetBlank = mgr.MyLastFightBlank;
            }
            MoveToBlank(mgr, offsetBlank,
                () => { JumpHitEndDelay(mgr, offsetBlank); });
            // Reparenting right after the tween starts makes the retreat blank the logical
            // position immediately.
            mgr.U3DHero.ObjPosition.SetParent(offsetBlank.transform);
            mgr.U3DHero.ObjPosition.localPosition = Vector3.zero;
        }

        private void JumpHitEndDelay(FightHeroMgr mgr, FightBlank moveBlank)
        {
            // Adds 0.3 seconds before OnEndMove, on top of any delay already in the caller's
            // finish callback.
            LeanTween.delayedCall(0.3f, () => { mgr.OnEndMove(moveBlank); });
        }

        public static void HitBackTarget(FightHeroMgr mgr, FightHeroMgr target, int backCount = 1)
        {
            var direct = mgr.FightHeroData.MyAttackDirect;
        }

        /// <summary>
        /// Only horizontal moves change facing; a blank in the same column leaves it as it was.
        /// </summary>
        private void SetFaceTo(FightBlank moveBlank, FightHeroMgr mgr)
        {
            //设置朝向
            if (moveBlank.PosXy.x > mgr.MyFightBlank.PosXy.x)
            {
                mgr.U3DHero.SetFaceTo(Direction.Right);
            }

            if (moveBlank.PosXy.x < mgr.MyFightBlank.PosXy.x)
            {
                mgr.U3DHero.SetFaceTo(Direction.Left);
            }
        }
        //普通攻击
        public void NormalAttack(FightHeroMgr mgr, FightBlank moveBlank)
        {
            var fight = mgr.U3DHero;
            //设置朝向
            var direct = FightHelp.GetDirectOnlyLeftAndRight(mgr.MyFightBlank, moveBlank);
            fight.SetFaceTo(direct);
            fight.FighterAni.State = FightState.Attack;
        }
        //魔法攻击
        public void Magic(FightHeroMgr mgr)
        {
            var fight = mgr.U3DHero;
            fight.FighterAni.State = FightState.Magic;
        }
    }
}
