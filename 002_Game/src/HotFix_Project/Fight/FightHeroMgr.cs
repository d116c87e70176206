/*
 * Runs one hero on the battle grid during a fight. It builds the hero's combat stats from its
 * HeroData, wires the animation callbacks of its FightHero view, and carries the turn through
 * move, attack, counter, magic, hurt, heal and death. Player input and AI enter through DoMove,
 * DoAttack, DoAttackOrMove, DropMove and DoAiAction. Animation events then call back OnAttackHit,
 * OnEndAttack, OnEndHurt, OnEndDie and OnEndMagic, which lead into HitEnemy, EndAttack, EndMyRound
 * and finally FightMainMgr.OnHeroEndRound. At each stage one of the SkillFuncs lists is fired
 * through CheckDoSkill, which does nothing once FightMainMgr reports the fight has ended. The
 * singletons FightMainMgr, U3dFightMgr, FightSelectMgr and DragControl hold the acting hero and
 * the input lock: DoCommon sets them when an action starts and SetEndRoundInfo resets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using Lean.Touch;
using Spine.Unity;
using UnityEngine;
using Object = UnityEngine.Object;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// One instance per fighting hero; FightMainMgr maps hero view objects to these through
    /// GetMapHeroMgr and MapHeroMgrs.
    /// </summary>
    public class FightHeroMgr
    {
        /// <summary>
        /// Turn state of this hero. Death makes StartMyRound, WaitEnemyRound, OnDie and CheckDie
        /// stop early, and the Magic* values choose the branch taken in OnMagicHit and OnEndMagic.
        /// </summary>
        public HeroState State;
        /// <summary>
        /// Scene-side view: skeleton, animation controller, collider, tip objects, and the
        /// ObjPosition anchor that is reparented under whichever grid blank the hero occupies.
        /// </summary>
        public FightHero U3DHero;
        private FightHeroMgr _myCurAttackTarget;
        /// <summary>
        /// Run in order by DoAiAction: the shared DoAiConmon first, then the per-Character AI from
        /// FightAiMgr.
        /// </summary>
        public List<Action<FightHeroMgr>> ActionAi;
        /// <summary>
        /// Run in order by DoMove: DoCommon, then DoMoveConmon, then the per-Character move action.
        /// </summary>
        public List<Action<FightHeroMgr, FightBlank>> ActionMove;
        /// <summary>
        /// Multicast delegate: the per-Character attack action runs first, then DoCommon and
        /// DoAttackConmon, which the constructor appends.
        /// </summary>
        public Action<FightHeroMgr, FightBlank> ActionAttack;
        public Action<FightHeroMgr> ActionMagic;
        public Action<FightHeroMgr, FightHeroMgr> ActionMagicToPartner;
        /// <summary>
        /// Invoked only when State is MagicToPartner, from OnMagicHit for this hook and from
        /// OnEndMagic for the next; both are null-checked before the call.
        /// </summary>
        public Action ActionMagicToPartnerHit;
        public Action ActionMagicToPartnerEnd;
        public HeroData Data;
        public FightHeroData FightHeroData;
        public FightHeroHud FightHeroHud;
        /// <summary>
        /// Effect objects attached for buffs; OnDie returns each non-null one to PoolManager.
        /// </summary>
        public List<GameObject> StoreBuffFx = new List<GameObject>();
        private int ShootHeroMarkCount;

        /// <summary>
        /// The grid blank the view stands on, read fresh from FightHero on each access.
        /// </summary>
        public FightBlank MyFightBlank => U3DHero.FightBlank;

        private FightBlank _myLastFightBlank;

        /// <summary>
        /// Blank the hero started its last move from, recorded by DoMove and DropMove. Until it is
        /// set, it falls back to the current blank, so OnEndMove then sees no movement.
        /// </summary>
        public FightBlank MyLastFightBlank
        {
            get
            {
                if (_myLastFightBlank == null)
                    _myLastFightBlank = MyFightBlank;
                return _myLastFightBlank;
            }
            set => _myLastFightBlank = value;
        }

        /// <summary>
        /// Setting the target also updates FightHeroData.MainTarget and the attack direction that
        /// CollisionBack and CrashEnemy rely on. Once the fight has ended, every assignment is
        /// ignored, including null.
        /// </summary>
        public FightHeroMgr MyCurAttackTarget
        {
            get => _myCurAttackTarget;
            set
            {
                if (FightMainMgr.Instance.FightIsEnd) return;
                _myCurAttackTarget = value;
                if (_myCurAttackTarget != null)
                {
                    FightHeroData.MainTarget = _myCurAttackTarget.MyFightBlank;
                    // Direction from this hero's blank toward the target's blank. It is stored so
                    // the knockback steps can offset blank coordinates by it.
                    FightHeroData.MyAttackDirect =
                        FightHelp.GetAttackDirect(MyFightBlank, _myCurAttackTarget.MyFightBlank);
                }
                else
                {
                    FightHeroData.MyAttackDirect = Vector3.zero;
                    FightHeroData.MainTarget = null;
                }
            }
        }

        /// <summary>
        /// Enemies hittable from the current position. CheckSelectAttack and CheckCanAttack refill
        /// it, and it is cleared at round start and in SetEndRoundInfo.
        /// </summary>
        public List<FightHeroMgr> MyCurAttackTargets = new List<FightHeroMgr>();
        /// <summary>
        /// Extra heroes hit alongside the main target in HitEnemy; cleared before each attack and
        /// each counter.
        /// </summary>
        public List<FightHeroMgr> MyCurRangeAttackTargets = new List<FightHeroMgr>();
        /// <summary>
        /// Callbacks run last in StartMyRound, from the end of the list backward, and only if the
        /// hero is not in Death state after its buff ticks.
        /// </summary>
        public List<Action<FightHeroMgr>> OnStartMyRound = new List<Action<FightHeroMgr>>();
        public List<FightBuff> FightBuffs = new List<FightBuff>();
        /// <summary>
        /// Every skill of this hero; each gets ReturnGo on death. The lists below are the per-event
        /// triggers fired through CheckDoSkill.
        /// </summary>
        public List<SkillFunc> SkillFuncsAll = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnFightStart = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSelfDie = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSelfWillDie = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnHitEnemyAfter = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnFinishAttacke = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnWillHitEnemy = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnHitEnemyBefore = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnHitEnemyBeforeCharact = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnHitEnemyAfterCharact = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSelfHurtAfter = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSelfHurtAfterCharact = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnDeadCount = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnKillCount = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSelfHurtBefore = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnTargetSubHpBefore = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnBuffHurtBefore = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnEnemyDie = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnKillEnemy = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnPartnerDie = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnEndRound = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnEndAction = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnStartRound = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnStartRoundWithDead = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSunStart = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnSunEnd = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnNightStart = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnNightEnd = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnMagicRecover = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnMagicDamage = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnMagicInEndRound = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnRecoverBefore = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnOtherHeroMoveEnd = new List<SkillFunc>();
        public List<SkillFunc> SkillFuncsOnMoveEnd = new List<SkillFunc>();
        /// <summary>
        /// ShowMoveRange clears this list and calls FightHelp.GetHeroWalkPath(this) before
        /// colouring its entries; CheckCanMove reads it.
        /// </summary>
        public List<FightBlank> TempWalkRangeBlanks = new List<FightBlank>();
        public List<FightHeroMgr> TempEnemyInMoveRange = new List<FightHeroMgr>();
        public List<FightHeroMgr> TempPartnerInMoveRange = new List<FightHeroMgr>();
        /// <summary>
        /// Read by ShowCanAttackTarget after FightHelp.GetMyAttackTargets. Each key is an enemy's
        /// blank, and each value is a blank passed together with that enemy's blank to
        /// GetBlankDicVal.
        /// </summary>
        public Dictionary<FightBlank, FightBlank> TempEnemyCanBeAttack = new Dictionary<FightBlank, FightBlank>();

        /// <summary>
        /// Builds combat data from HeroDefine, copies each stat into both its Start* value and its
        /// live value, and binds the animation events and action chains. U3DHero must already carry
        /// its FighterAni and SkeletonAnimation.
        /// </summary>
        public FightHeroMgr(HeroData data, FightHero target)
        {
            U3DHero = target;
            U3DHero.SkeletonAnimation.transform.localScale = Vector3.one * 0.0836f;
            Data = data;
            // Data.Lv is set before HeroDefine is built from Data, so temporary recruits get stats
            // for the role's level.
            if (Data.GetRecruitState() == RecruitType.Temporary)
            {
                Data.Lv = GameGloble.Role.Lv;
            }

            ActionMove = new List<Action<FightHeroMgr, FightBlank>>();
            ActionAi = new List<Action<FightHeroMgr>>();
            StoreBuffFx = new List<GameObject>();
            _tempRecoverStore = new List<HurtInfo>();
            _tempHurtStore = new List<HurtInfo>();
            _tempMagicTarget = new List<FightHeroMgr>();
            var config = new HeroDefine(Data);
            FightHeroData = new FightHeroData();
            FightHeroData.Config = config;
            var maxhp = config.Hp;
            var atk = config.Atk;
            var def = config.Def;
            var spd = config.Spd;
            var power = config.Power;
            var BaseAtk = config.BaseAtk;
            var EquipAtk = config.EquipAtk;
            var BaseHp = config.BaseHp;
            var EquipHp = config.EquipHp;
            FightHeroData.Character = Data.Character;
            // Start* values are the baseline that ResetAllPro restores; Hp starts full at Maxhp.
            FightHeroData.StartHp = maxhp;
            FightHeroData.StartAtk = atk;
            FightHeroData.StartDef = def;
            FightHeroData.StartSpd = spd;
            FightHeroData.StartMag = power;
            FightHeroData.Maxhp = maxhp;
            FightHeroData.Hp = maxhp;
            FightHeroData.BaseHp = BaseHp;
            FightHeroData.EquipHp = EquipHp;
            FightHeroData.BaseAtk = BaseAtk;
            FightHeroData.EquipAtk = EquipAtk;
            FightHeroData.Def = def;
            FightHeroData.Spd = spd;
            FightHeroData.Power = power;
            FightHeroData.Skills = new List<string>();
            // Null or empty skill ids from the config are dropped, so Skills holds only real
            // entries.
            foreach (var p in config.Skill)
                if (!string.IsNullOrEmpty(p))
                    FightHeroData.Skills.Add(p);
            // Animation events are routed back here: hit frames call OnAttackHit and OnMagicHit,
            // and end frames drive EndAttack, EndMyRound and the death fade-out.
            U3DHero.FighterAni.ResetState();
            U3DHero.FighterAni.SetEvent();
            U3DHero.FighterAni.ActionAttackHit = OnAttackHit;
            U3DHero.FighterAni.ActionMagicHit = OnMagicHit;
            U3DHero.FighterAni.ActionEndAttack = OnEndAttack;
            U3DHero.FighterAni.ActionEndMagic = OnEndMagic;
            U3DHero.FighterAni.ActionEndHurt = OnEndHurt;
            U3DHero.FighterAni.ActionEndDie = OnEndDie;

            U3DHero.gameObject.SetActive(true);
            // OnColliderEnemy acts only when the touched blank holds the current attack target.
            U3DHero.OnTriggerBlank = OnColliderEnemy;
            FightHeroData.MoveRange = FightConst.MovePath[FightHeroData.Character];
            ActionAi.Add(DoAiConmon);
            ActionAi.Add(FightAiMgr.Instance.GetAiAction(FightHeroData.Character));

            ActionMove.Add(DoCommon);
            ActionMove.Add(DoMoveConmon);
            ActionMove.Add(FightActionMgr.Instance.GetMoveAction(FightHeroData.Character));
            ActionAttack = FightActionMgr.Instance.GetAttackAction(FightHeroData.Character);
            ActionMagic = FightActionMgr.Instance.Magic;
            ActionMagicToPartner = FightActionMgr.Instance.GetMagicToPartner(FightHeroData.Character);
            // Appended after the Character action, so DoCommon's control lock runs right after the
            // attack action has been called.
            ActionAttack += DoCommon;
            ActionAttack += DoAttackConmon;
        }

        /// <summary>
        /// Handles a charge into the current target: crash effect and sound, bounce this hero back,
        /// knock the target one step away, deal the hit, and mark the round's attack as used.
        /// Blanks with no hero, or with any hero other than MyCurAttackTarget, are ignored.
        /// </summary>
        private void OnColliderEnemy(FightBlank obj)
        {
            if (obj.CurHero == null) return;
            if (MyCurAttackTarget == null) return;
            if (FightMainMgr.Instance.GetMapHeroMgr(obj.CurHero) != MyCurAttackTarget) return;
            FxMgr.CreatFx(FxType.Fx_冲撞攻击, obj.transform.position);
            AudioController.Play("crashHero");
            CollisionBack(obj);
            CrashEnemy(obj, MyCurAttackTarget.MyFightBlank);
            HitEnemy();
            // With this set, the CheckCanAttack in OnEndMove (reached when CollisionBack finishes)
            // returns false, so the charge is not followed by a second attack.
            FightHeroData.HasAttackInRound = true;
        }

        /// <summary>
        /// Moves this hero to the blank one step back from moveBlank against the attack direction
        /// and ends the move there. For example, blank (3,4) with direction (0,1) gives (3,3).
        /// </summary>
        public void CollisionBack(FightBlank moveBlank)
        {
            // The collider is turned off before the 0.16-second move back; OnEndMove turns it off
            // as well.
            U3DHero.BoxCollider2D.enabled = false;
            var blankPos = (Vector2) moveBlank.PosXy - (Vector2) FightHeroData.MyAttackDirect;
            var offsetBlank = U3dFightMgr.Instance.GetBlank(blankPos);
            // The ObjPosition anchor is reparented to the destination at once, before the tween
            // arrives.
            U3DHero.ObjPosition.SetParent(offsetBlank.transform);
            U3DHero.ObjPosition.localPosition = Vector3.zero;
            FightActionMgr.Instance.MoveToBlank(this, offsetBlank, () =>
                {
                    OnEndMove(offsetBlank);
                    FightSelectMgr.Instance.CurrentSelectable = null;
                },
                0.16f);
        }

        /// <summary>
        /// Knocks MyCurAttackTarget one blank further, in the 4-way direction from the blank behind
        /// myBlank to enemyBlank, when FightHelp.CanMoveUseDirect returns a blank. Nothing moves
        /// for a Character.王 target, or when enemyBlank is reported as the enemy king seat.
        /// </summary>
        public void CrashEnemy(FightBlank myBlank, FightBlank enemyBlank)
        {
            if (MyCurAttackTarget.FightHeroData.Character == Character.王) return;
            if (FightHelp.CheckMoveToKingSeat(enemyBlank, FightHeroData.IsPlayer) == EndMoveInfo.EnemyKingSeat) return;
            var blankPos = (Vector2) myBlank.PosXy - (Vector2) FightHeroData.MyAttackDirect;
            var direct = FightHelp.Get4Direct(U3dFightMgr.Instance.GetBlank(blankPos), enemyBlank);
            var blank = FightHelp.CanMoveUseDirect(MyCurAttackTarget, direct);
            if (blank != null)
            {
                FightActionMgr.Instance.MoveToBlank(MyCurAttackTarget, blank, null, 0.2f);
                MyCurAttackTarget.U3DHero.ObjPosition.SetParent(blank.transform);
                MyCurAttackTarget.U3DHero.ObjPosition.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// Marks this hero as the one acting: locks control, flags a hero as busy, stops
        /// DragControl and records the acting blank. SetEndRoundInfo resets the lock, the busy
        /// flag, the acting blank and FightMainMgr's current hero.
        /// </summary>
        public void DoCommon(FightHeroMgr mgr, FightBlank arg2)
        {
            U3dFightMgr.Instance.CurActionHero = U3DHero.gameObject;
            FightMainMgr.Instance.LimitControl = true;
            FightMainMgr.Instance.OneHeroIsDoing = true;
            FightMainMgr.Instance.CurActionHero = this;
            DragControl.Instance.IsRun = false;
            U3dFightMgr.Instance.HeroIsDoing = mgr.MyFightBlank;
        }

        /// <summary>
        /// Only AI-controlled heroes show their tip here, in colour 1, at the start of their AI
        /// turn.
        /// </summary>
        public void DoAiConmon(FightHeroMgr mgr)
        {
            if (FightHeroData.IsPlayer)
                return;
            ShowMagicTip(true, 1);
        }

        /// <summary>
        /// Sets State to Action and plays a move sound. A player hero replays its
        /// "&lt;GuidId&gt;_select" clip only when that id exists and has more than one sub-item; an
        /// enemy plays the shared move clip.
        /// </summary>
        public void DoMoveConmon(FightHeroMgr mgr, FightBlank arg2)
        {
            State = HeroState.Action;
            if (FightHeroData.IsPlayer)
            {
                var file = FightHeroData.Config.GuidId;
                var audio = string.Format("{0}_select", file);
                if (!AudioController.IsValidAudioID(audio) || AudioController.GetAudioItem(audio).subItems.Length <= 1)
                    return;
                // Stopping first restarts the clip if it is already playing.
                AudioController.Stop(audio);
                AudioController.Play(audio);
            }
            else
            {
                AudioController.Play("hero_move");
            }
        }

        private void DoAttackConmon(FightHeroMgr mgr, FightBlank arg2)
        {
        }

        /// <summary>
        /// Places the view on the first free seat in seats, where enemies also need
        /// FightHelp.CheckEnemySeat to accept the seat, and returns that seat. If no seat is free,
        /// it takes the first empty grid blank with y above 5 for an enemy or below 5 for a player,
        /// so the fallback never uses row 5.
        /// </summary>
        public Vector2 SetPos(List<Vector2> seats)
        {
            foreach (var seat in seats)
                if (FightHeroData.IsPlayer || FightHelp.CheckEnemySeat(seat))
                {
                    var blank = U3dFightMgr.Instance.GetBlank(seat);
                    if (blank.CurHero == null)
                    {
                        U3DHero.transform.position = blank.transform.position;
                        U3DHero.ObjPosition.localPosition = Vector3.zero;
                        U3DHero.ObjPosition.SetParent(blank.transform);
                        return seat;
                    }
                }

            if (!FightHeroData.IsPlayer)
            {
                var firstOrDefault = U3dFightMgr.Instance.GridBlankMgr.Blanks.FirstOrDefault(p =>
                    p.CurHero == null && p.PosXy.y > 5);

                U3DHero.transform.position = firstOrDefault.transform.position;
                U3DHero.ObjPosition.localPosition = Vector3.zero;
                U3DHero.ObjPosition.SetParent(firstOrDefault.transform);
                return firstOrDefault.PosXy;
            }

            var firstOrDefault1 = U3dFightMgr.Instance.GridBlankMgr.Blanks.FirstOrDefault(p =>
                p.CurHero == null && p.PosXy.y < 5);

            U3DHero.transform.position = firstOrDefault1.transform.position;
            U3DHero.ObjPosition.localPosition = Vector3.zero;
            U3DHero.ObjPosition.SetParent(firstOrDefault1.transform);
            return firstOrDefault1.PosXy;
        }

        /// <summary>
        /// Runs each SkillFunc's Go from the last entry to the first, so a Go that removes its own
        /// entry does not make the loop skip the rest. A null or empty list, or an ended fight,
        /// does nothing.
        /// </summary>
        public void CheckDoSkill(List<SkillFunc> funcs)
        {
            if (FightMainMgr.Instance.FightIsEnd) return;
            if (funcs == null || funcs.Count == 0) return;
            for (var i = funcs.Count - 1; i >= 0; i--)
            {
                funcs[i].Go();
            }
        }

        /// <summary>
        /// Same reverse walk, but runs only entries whose MySkillType matches; funcs must not be
        /// null here, as there is no null check.
        /// </summary>
        public void CheckDoSkillOnlyType(List<SkillFunc> funcs, SkillType skillType)
        {
            if (FightMainMgr.Instance.FightIsEnd) return;
            for (var i = funcs.Count - 1; i >= 0; i--)
            {
                var func = funcs[i];
                if (func.MySkillType == skillType)
                {
                    func.Go();
                }
            }
        }

        /// <summary>
        /// Only the with-dead trigger list runs; none of the round reset in StartMyRound happens.
        /// </summary>
        public void StartMyRoundWhileDead()
        {
            CheckDoSkill(SkillFuncsOnStartRoundWithDead);
        }

        /// <summary>
        /// Begins this hero's turn. OnStartRound skills run before the per-round flags and target
        /// lists are reset, and then every buff ticks once.
        /// </summary>
        public void StartMyRound()
        {
            State = HeroState.Wait;
            CheckDoSkill(SkillFuncsOnStartRound);
            MyCurAttackTargets.Clear();
            MyCurRangeAttackTargets.Clear();
            MyCurAttackTarget = null;
            FightHeroData.IsWaitState = false;
            FightHeroData.HasMoveInRound = false;
            FightHeroData.HasAttackInRound = false;
            FightHeroData.IsKillEnemyInRound = false;
            FightHeroData.KillEnemyTargetInRound = null;
            FightHeroData.IsFanJi = false;
            FightHeroData.HasCounter = false;
            FightHeroData.TipSkills.Clear();
            foreach (var fightBuff in FightBuffs)
                fightBuff.GoEveryRound();
            // If the hero is in Death state after the buff ticks, the flash tip and start
            // callbacks are skipped.
            if (State == HeroState.Death) return;
            ShowFlashTips();
            for (var i = OnStartMyRound.Count - 1; i >= 0; i--)
            {
                OnStartMyRound[i](this);
            }
        }

        /// <summary>
        /// Shown only for a living player hero whose round has not ended.
        /// </summary>
        public void ShowFlashTips()
        {
            if (!FightHeroData.IsPlayer) return;
            if (FightHeroData.IsDead) return;
            if (FightHeroData.IsEndRound) return;
            U3DHero.ObjFlashTip.SetActive(true);
        }

        public void CloseFlashTips()
        {
            U3DHero.ObjFlashTip.SetActive(false);
        }

        public void ShowSelectTip(bool b)
        {
            if (!FightHeroData.IsPlayer) return;
            if (FightHeroData.IsDead) return;
            if (FightHeroData.IsEndRound) return;
            U3DHero.ObjSelect.SetActive(b);
        }

        /// <summary>
        /// Ends this hero's turn, unless the round already ended, the hero is waiting, or it is not
        /// its side's phase.
        /// </summary>
        public void EndMyRound()
        {
            if (FightHeroData.IsEndRound)
                return;
            if (FightHeroData.IsWaitState) return;
            if (FightMainMgr.Instance.CurIsPlayerPhase != FightHeroData.IsPlayer) return;
            // SetEndRoundInfo sets IsEndRound before the OnEndAction skills run; the hero is
            // greyed out only if it is alive and IsEndRound is still set after those skills.
            SetEndRoundInfo();
            CheckDoSkill(SkillFuncsOnEndAction);
            if (!FightHeroData.IsDead && FightHeroData.IsEndRound)
            {
                U3DHero.FighterAni.ResetState();
                // A frozen skeleton tinted gray marks the spent hero; WaitHeroUseMagicInEndRound
                // restores speed and colour.
                U3DHero.SkeletonAnimation.timeScale = 0;
                U3DHero.SkeletonAnimation.skeleton.SetColor(Color.gray);
            }

            // A Character.兵 that killed this round moves onto the victim's blank. If that blank is
            // the enemy king seat, CheckCurSeat ends the fight and OnHeroEndRound is not called.
            if (FightHeroData.Character == Character.兵 && FightHeroData.IsKillEnemyInRound)
            {
                var targetBlank = FightHeroData.KillEnemyTargetInRound.MyFightBlank;
                FightActionMgr.Instance.MoveToBlank(this, targetBlank, null, 0f);
                U3DHero.ObjPosition.SetParent(targetBlank.transform);
                U3DHero.ObjPosition.localPosition = Vector3.zero;
                if (CheckCurSeat())
                {
                    SetEndRoundInfo();
                    return;
                }
            }

            // Hands the turn back to FightMainMgr.
            FightMainMgr.Instance.OnHeroEndRound(this);
        }

        /// <summary>
        /// Clears tips, selection and targets, releases the control lock set by DoCommon, and marks
        /// the round ended.
        /// </summary>
        private void SetEndRoundInfo()
        {
            ShowMagicTip(false);
            // The target's tip is hidden before MyCurAttackTarget is cleared below.
            MyCurAttackTarget?.ShowMagicTip(false);
            OnDeselect();
            CloseFlashTips();
            ShowSelectTip(false);
            MyCurAttackTargets.Clear();
            MyCurRangeAttackTargets.Clear();
            MyCurAttackTarget = null;
            FightMainMgr.Instance.LimitControl = false;
            FightMainMgr.Instance.OneHeroIsDoing = false;
            U3dFightMgr.Instance.HeroIsDoing = null;
            if (FightMainMgr.Instance.CurActionHero == this)
                FightMainMgr.Instance.CurActionHero = null;
            FightSelectMgr.Instance.CurrentSelectable = null;
            DragControl.Instance.Clear(false);
            // ShowSelectTip, ShowCanAttackTarget and ShowCanMagicTarget return early once
            // IsEndRound is true, so the flag is set last, after the tips above have been hidden.
            FightHeroData.IsEndRound = true;
        }

        /// <summary>
        /// Lets a hero whose round ended animate again for an end-of-round magic: normal speed,
        /// white tint, and animation state reset to None.
        /// </summary>
        public void WaitHeroUseMagicInEndRound()
        {
            U3DHero.SkeletonAnimation.timeScale = 1;
            U3DHero.SkeletonAnimation.skeleton.SetColor(Color.white);
            U3DHero.FighterAni.State = FightState.None;
        }

        /// <summary>
        /// Resets the per-round flags and counters, including CurAtkCount and BeHurtCount, ticks
        /// every buff once, and then runs OnEndRound skills if the hero is still alive.
        /// </summary>
        public void WaitEnemyRound()
        {
            FightHeroData.IsHurtWillEndRound = false;
            FightHeroData.IsEndRound = false;
            FightHeroData.HasCounter = false;
            FightHeroData.HasUseMagic = false;
            FightHeroData.HasUseMagicToPartner = false;
            FightHeroData.IsKillEnemyInRound = false;
            FightHeroData.KillEnemyTargetInRound = null;
            FightHeroData.IsFanJi = false;
            FightHeroData.BeHurtCount = 0;
            FightHeroData.CurAtkCount = 0;
            FightHeroData.TipSkills.Clear();
            MyCurAttackTarget = null;
            OnDeselect();
            foreach (var fightBuff in FightBuffs)
                fightBuff.GoEveryRound();
            if (State == HeroState.Death) return;
            CheckDoSkill(SkillFuncsOnEndRound);
        }

        /// <summary>
        /// Clears only the tips and the attack target; the other per-round flags are left
        /// untouched.
        /// </summary>
        public void ReadyStartRound()
        {
            FightHeroData.TipSkills.Clear();
            MyCurAttackTarget = null;
        }


        /// <summary>
        /// Recomputes the walk range on every call, even when hiding. Showing colours the hero's
        /// own blank as Stay and each reachable blank as CanWalk; hiding clears them.
        /// </summary>
        public void ShowMoveRange(bool show, bool fullColor = true)
        {
            TempWalkRangeBlanks.Clear();
            if (MyFightBlank != null)
                MyFightBlank.Clear();
            FightHelp.GetHeroWalkPath(this);
            if (show)
            {
                if (MyFightBlank != null)
                    MyFightBlank.SetColor(BlankWalkState.Stay, fullColor);
                foreach (var blank in TempWalkRangeBlanks)
                    blank.SetColor(BlankWalkState.CanWalk, fullColor);
            }
            else
            {
                foreach (var blank in TempWalkRangeBlanks)
                    blank.Clear();
            }
        }

        /// <summary>
        /// Character.士 toggles the magic tip as asked on the partners FightHelp.GetNearPartners
        /// returns for 0. Character.相 shows it on the partners returned for 1 only while
        /// HasUseMagicToPartner is false, and hides it otherwise.
        /// </summary>
        private void ShowCanMagicTarget(bool show)
        {
            if (FightHeroData.IsEndRound) return;
            if (FightHeroData.Character == Character.士)
                foreach (var partner in FightHelp.GetNearPartners(this, 0))
                    partner.ShowCanMagicTips(show);
            if (FightHeroData.Character == Character.相)
            {
                if (show && !FightHeroData.HasUseMagicToPartner)
                {
                    foreach (var partner in FightHelp.GetNearPartners(this, 1))
                        partner.ShowCanMagicTips(true);
                }
                else
                {
                    foreach (var partner in FightHelp.GetNearPartners(this, 1))
                        partner.ShowCanMagicTips(false);
                }
            }
        }

        /// <summary>
        /// Showing rebuilds TempEnemyCanBeAttack and marks each enemy in it, using the second
        /// sprite when GetBlankDicVal of the pair's value and the enemy's blank is above 1. Hiding
        /// walks the dictionary left from the last show.
        /// </summary>
        private void ShowCanAttackTarget(bool show)
        {
            // Neither showing nor hiding does anything once the round has ended.
            if (FightHeroData.IsEndRound) return;
            if (show)
            {
                FightHelp.GetMyAttackTargets(this);
                foreach (var pair in TempEnemyCanBeAttack)
                {
                    var hero = pair.Key.CurHero;
                    if (hero == null) continue;

                    FightMainMgr.Instance.MapHeroMgrs.TryGetValue(hero, out var mgr);

                    if (mgr == null) continue;
                    var canBeAttackCount = FightHelp.GetBlankDicVal(pair.Value, mgr.MyFightBlank);
                    mgr.ShowCanAttackTips(true, canBeAttackCount > 1);
                }
            }
            else
            {
                foreach (var heroMgr in FightMainMgr.Instance.GetMapHeroMgrs(TempEnemyCanBeAttack))
                    heroMgr.ShowCanAttackTips(false);
            }
        }

        /// <summary>
        /// Attack and magic tips share ImageTipCanAttack, so only the sprite tells them apart.
        /// </summary>
        public void ShowCanAttackTips(bool b, bool isYuanCheng = false)
        {
            if (b)
                ResMgr.Intance.SetSprite(U3DHero.ImageTipCanAttack,
                    isYuanCheng ? "drag_signal_attack2" : "drag_signal_attack");
            U3DHero.ImageTipCanAttack.gameObject.SetActiveWhenNeeded(b);
        }

        public void ShowCanMagicTips(bool b)
        {
            if (b)
                ResMgr.Intance.SetSprite(U3DHero.ImageTipCanAttack, "drag_signal_attack3");
            U3DHero.ImageTipCanAttack.gameObject.SetActiveWhenNeeded(b);
        }

        /// <summary>
        /// True whenever that shared tip image is active, whether it was shown as an attack tip or
        /// a magic tip.
        /// </summary>
        public bool IsCanBeMagic()
        {
            return U3DHero.ImageTipCanAttack.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Gives a current answer only after ShowMoveRange has run for the hero's present blank.
        /// </summary>
        public bool CheckCanMove(FightBlank targetBlank)
        {
            if (!TempWalkRangeBlanks.Contains(targetBlank))
                return false;
            return true;
        }

        #region 动作表现

        /// <summary>
        /// Records the starting blank in MyLastFightBlank before the move actions run, so OnEndMove
        /// can count the blanks moved and tell whether the hero moved at all.
        /// </summary>
        public void DoMove(FightBlank targetBlank)
        {
            if (ActionMove == null)
                return;
            AudioController.Play("hero_move");
            OnDeselect();
            MyLastFightBlank = MyFightBlank;
            foreach (var action in ActionMove)
                action(this, targetBlank);
        }

        /// <summary>
        /// Starts one attack on MyCurAttackTarget, which must be set. The state panel appears only
        /// when CurAtkCount is 0, so repeats launched from EndAttack do not show it again.
        /// </summary>
        public void DoAttack(bool playAnimation = true)
        {
            OnDeselect();
            FightHeroData.IsEndAttack = false;
            State = HeroState.Attack;
            ShowMagicTip(true, 0);
            MyCurAttackTarget.WillBeAttack(this);
            if (FightHeroData.CurAtkCount == 0)
            {
                FightHeroData.TipSkills.Clear();
                FightViewMgr.Instance.ShowAttackStatePanel(FightHeroData, MyCurAttackTarget.FightHeroData);
            }

            FightHeroData.HasAttackInRound = true;
            MyCurRangeAttackTargets.Clear();
            // With playAnimation false, the attack state is set up but ActionAttack is not called.
            if (playAnimation)
                ActionAttack(this, MyCurAttackTarget.MyFightBlank);
        }

        /// <summary>
        /// Counterattacks MyCurAttackTarget, which OnCheckCanFanJi has set to the hero that hit.
        /// Marking that hero IsHurtWillEndRound makes its OnEndHurt or OnEndDie call its own
        /// EndMyRound, closing its turn after the counter.
        /// </summary>
        public void DoCounter()
        {
            FightHeroData.IsEndAttack = false;
            State = HeroState.Counter;
            FightHeroData.TipSkills.Clear();
            FightHeroData.HasCounter = true;
            MyCurRangeAttackTargets.Clear();
            ActionAttack(this, MyCurAttackTarget.MyFightBlank);
            MyCurAttackTarget.FightHeroData.IsHurtWillEndRound = true;
        }

        private List<FightHeroMgr> _tempMagicTarget;

        /// <summary>
        /// Highlights the heroes from FightHelp.GetMagicTargets: this hero in colour 3, same-side
        /// heroes in 2 and enemies in 1. It then refreshes the skill tips view for this side and
        /// runs ActionMagic; the kept list lets OnEndMagic hide the same highlights.
        /// </summary>
        public void DoMagic()
        {
            FightHeroData.HasUseMagic = true;
            _tempMagicTarget.Clear();
            _tempMagicTarget = FightHelp.GetMagicTargets(this);
            ShowMagicTip(true, 3);
            foreach (var mgr in _tempMagicTarget)
            {
                if (mgr != this)
                    mgr.ShowMagicTip(true, mgr.FightHeroData.IsPlayer == FightHeroData.IsPlayer ? 2 : 1);
            }

            FightHeroData.TipSkills.Clear();
            FightViewMgr.Instance.View.FightSkillTipsView.Clear();
            FightViewMgr.Instance.FightSkillTipsViewRefreshInfo(FightHeroData);
            if (FightHeroData.IsPlayer)
                FightViewMgr.Instance.View.FightSkillTipsView.ShowPlayerState(true);
            else
                FightViewMgr.Instance.View.FightSkillTipsView.ShowEnemyState(true);
            ActionMagic(this);
        }

        public bool DoMagicToPartner(FightHeroMgr target)
        {
            if (ActionMagicToPartner == null)
                return false;
            if (FightHeroData.IsEndRound) return false;
            FightHeroData.HasUseMagicToPartner = true;
            ActionMagicToPartner(this, target);
            return true;
        }

        /// <summary>
        /// Magic is blocked by LimitUseMagic, by DebuffBeFengYin, by an earlier use this round, or
        /// when there are no targets.
        /// </summary>
        public bool CheckCanDoMagic()
        {
            if (FightHeroData.LimitUseMagic) return false;
            if (FightHeroData.DebuffBeFengYin) return false;
            if (FightHeroData.HasUseMagic) return false;
            if (FightHelp.GetMagicTargets(this).Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Marks the acting view from the hero on MyFightBlank, then runs each AI action in list
        /// order.
        /// </summary>
        public void DoAiAction()
        {
            U3dFightMgr.Instance.CurActionHero = MyFightBlank.CurHero.gameObject;
            foreach (var aiAction in ActionAi)
                aiAction(this);
        }

        /// <summary>
        /// Attacks selectHeroMgr when it can be hit from the current blank; otherwise moves to
        /// targetBlank.
        /// </summary>
        public void DoAttackOrMove(FightHeroMgr selectHeroMgr, FightBlank targetBlank)
        {
            MyCurAttackTarget = selectHeroMgr;
            if (CheckSelectAttack())
            {
                DoAttack();
            }
            else
            {
                DoMove(targetBlank);
            }
        }

        #endregion

        #region ui

        #region 血量条

        /// <summary>
        /// Heals and hits that arrive in the same frame are stored here and summed by the delayed
        /// text coroutines; each flag keeps a single coroutine per batch.
        /// </summary>
        private List<HurtInfo> _tempRecoverStore;
        private bool _recoverTextIsShow;
        private List<HurtInfo> _tempHurtStore;
        private bool _hurtTextIsShow;

        /// <summary>
        /// Cancels any pending fade first. With flash, the bar stays visible for 3 seconds and then
        /// fades from 1 to 0 over 0.3 seconds; without flash it stays until hidden.
        /// </summary>
        public void ShowHurtSliderBlood(bool show, bool flash = true)
        {
            LeanTween.cancel(FightHeroHud.gameObject);
            if (show)
            {
                FightHeroHud.CanvasGroup.alpha = 1f;
                if (flash)
                {
                    LeanTween.delayedCall(FightHeroHud.gameObject, 3f,
                        () =>
                        {
                            LeanTween.value(FightHeroHud.gameObject, new Action<float>(
                                    f => { FightHeroHud.CanvasGroup.alpha = f; }),
                                1f,
                                0f,
                                0.3f);
                        });
                }
            }
            else
            {
                FightHeroHud.CanvasGroup.alpha = 0;
            }
        }

        #endregion

        /// <summary>
        /// Toggles the ObjChangeTip sprite. Requesting the state it already has does nothing, so a
        /// new colour does not replace a tip that is already shown. colorIndex is capped at 4 (7
        /// becomes 4), and the sprite fades in from clear over 0.12 seconds.
        /// </summary>
        public void ShowMagicTip(bool show, int colorIndex = 3)
        {
            if (FightHeroData.IsDead) return;
            var tipAttacker = U3DHero.ObjChangeTip.GetComponent<SpriteRenderer>();
            if (tipAttacker.gameObject.activeSelf == show)
                return;
            tipAttacker.gameObject.SetActiveWhenNeeded(show);
            if (!show)
                return;
            colorIndex = Mathf.Min(colorIndex, 4);
            Color c = U3dFightMgr.Instance.Colors[colorIndex];
            tipAttacker.color = Color.clear;
            LeanTween.value(tipAttacker.gameObject,
                c1 => { tipAttacker.color = c1; }, tipAttacker.color, c, 0.12f);
        }

        /// <summary>
        /// The hero about to be hit shows its tip in colour 1; the parameter is not read.
        /// </summary>
        public void WillBeAttack(FightHeroMgr attacker)
        {
            ShowMagicTip(true, 1);
        }

        /// <summary>
        /// Tweens the view back to its own blank over 0.13 + 0.13 × distance × 0.24 seconds, for
        /// example 0.286 s for a distance of 5, and keeps control locked until it arrives.
        /// </summary>
        public void HeroMoveBack(Action finish)
        {
            FightMainMgr.Instance.LimitControl = true;
            var hero = U3DHero;
            var backPos = MyFightBlank.transform.position;
            float dis = Vector3.Distance(hero.transform.position, backPos);
            float time = 0.13f;
            time += time * dis * 0.24f;
            LeanTween.cancel(hero.gameObject);
            LeanTween.move(hero.gameObject, backPos, time).setEase(LeanTweenType.easeInSine).setOnComplete(() =>
            {
                FightSelectMgr.Instance.CurrentSelectable = null;
                FightMainMgr.Instance.LimitControl = false;
                finish?.Invoke();
            });
        }

        /// <summary>
        /// Without a drag target, it moves through DoMove to targetBlank when GetBlankDicVal of
        /// targetBlank and the current blank is above 0, and otherwise back to the current blank.
        /// With a drag target, it tweens straight to targetBlank in 0.16 s and calls OnEndMove
        /// there, skipping the move actions.
        /// </summary>
        public void DropMove(FightBlank targetBlank)
        {
            if (DragControl.Instance.DragTarget == null)
            {
                if (FightHelp.GetBlankDicVal(targetBlank, MyFightBlank) > 0)
                {
                    DoMove(targetBlank);
                    return;
                }

                DoMove(MyFightBlank);
            }
            else
            {
                MyLastFightBlank = MyFightBlank;
                var hero = U3DHero;
                var toPos = targetBlank.transform.position;
                float time = 0.16f;
                LeanTween.cancel(hero.gameObject);
                LeanTween.move(hero.gameObject, toPos, time).setEase(LeanTweenType.easeInSine)
                    .setOnComplete(() =>
                    {
                        FightSelectMgr.Instance.CurrentSelectable = null;
                        OnEndMove(targetBlank);
                    });
            }
        }


        /// <summary>
        /// Fight-start skills run for every hero, but only heroes of the side whose phase it is
        /// start their round.
        /// </summary>
        public void OnFightStart()
        {
            CheckDoSkill(SkillFuncsOnFightStart);
            if (FightMainMgr.Instance.CurIsPlayerPhase == FightHeroData.IsPlayer)
            {
                StartMyRound();
            }
        }

        /// <summary>
        /// fullColor sets the range tint and, for player heroes, whether attack targets and the
        /// select tip are shown.
        /// </summary>
        public void OnSelect(FightBlank obj, bool fullColor = true)
        {
            ShowMoveRange(true, fullColor);
            ShowHurtSliderBlood(true, false);
            if (FightHeroData.IsPlayer)
            {
                ShowCanAttackTarget(fullColor);
                ShowSelectTip(fullColor);
                ShowCanMagicTarget(true);
            }
        }

        public void OnDeselect()
        {
            ShowHurtSliderBlood(false);
            if (FightHeroData.IsPlayer)
            {
                ShowCanMagicTarget(false);
                ShowCanAttackTarget(false);
                ShowSelectTip(false);
            }

            ShowMoveRange(false);
        }

        /// <summary>
        /// Finishes a move: counts the blanks moved, reparents the view if the blank changed, and
        /// checks the king seat. It then attacks if a target is in reach; otherwise Character.马 and
        /// Character.车 give the target a chance to counter, and every other case ends the round.
        /// </summary>
        public void OnEndMove(FightBlank endBlank)
        {
            U3DHero.BoxCollider2D.enabled = false;
            DragControl.Instance.Clear(false);
            ShowMagicTip(false, 3);
            if (FightHeroData.Character == Character.车 || Data.GuidId == "hero043")
            {
                U3DHero.SpriteGhost.IsStop = true;
            }

            // Counted from MyLastFightBlank, so it depends on DoMove or DropMove having recorded
            // the start blank.
            FightHeroData.MoveBlankCount = FightHelp.GetBlankDicVal(MyLastFightBlank, endBlank);
            if (endBlank != MyLastFightBlank)
            {
                FightHeroData.HasMoveInRound = true;
                U3DHero.ObjPosition.SetParent(endBlank.transform);
                U3DHero.ObjPosition.localPosition = Vector3.zero;
                AudioController.Play("hero_move2");
            }

            State = HeroState.Wait;
            // Reaching the enemy king seat ends the fight; the round is closed without running
            // move-end skills.
            if (CheckCurSeat())
            {
                SetEndRoundInfo();
                return;
            }

            CheckDoSkill(SkillFuncsOnMoveEnd);
            FightMainMgr.Instance.OnHeroEndMove(this);
            if (CheckCanAttack())
            {
                DoAttack();
            }
            else
            {
                if (FightHeroData.Character == Character.马 || FightHeroData.Character == Character.车)
                {
                    if (MyCurAttackTarget != null)
                    {
                        var check = MyCurAttackTarget.OnCheckCanFanJi(this);
                        if (check)
                        {
                            // Returning here leaves the round open; DoCounter marks this hero
                            // IsHurtWillEndRound, so its hurt or death callback ends the round.
                            LeanTween.delayedCall(0.4f, MyCurAttackTarget.DoCounter);
                            return;
                        }
                    }
                }

                EndMyRound();
            }
        }

        /// <summary>
        /// Never triggers in Adventrue mode. Standing on the enemy king seat ends the fight as a
        /// win for this hero's side and returns true; otherwise SetBoss records whether the hero is
        /// on its own king seat.
        /// </summary>
        public bool CheckCurSeat()
        {
            if (GameGloble.CurGameMode == GameMode.Adventrue)
                return false;

            var info = FightHelp.CheckMoveToKingSeat(this);
            if (info == EndMoveInfo.EnemyKingSeat)
            {
                if (FightHeroData.IsPlayer)
                    FightMainMgr.Instance.FightEnd(true);
                else
                    FightMainMgr.Instance.FightEnd(false);
                return true;
            }

            FightHeroData.Config.Data.SetBoss = info == EndMoveInfo.MyKingSeat;

            return false;
        }

        /// <summary>
        /// Decides whether this hero counters the hero that hit it. Both must be alive and this
        /// hero free of DebuffMaBi. The last hit must be a main-target hit that is not
        /// GongJiYuanGe, not itself a counter and not DontFanji. There must be no earlier counter
        /// this round unless WuXianFanJi is set, and the other hero must be among
        /// GetNearCorssEnemys.
        /// </summary>
        public bool OnCheckCanFanJi(FightHeroMgr attacker)
        {
            // Cleared first so that a false result never leaves a stale flag.
            FightHeroData.IsFanJi = false;
            if (FightHeroData.IsDead) return false;
            if (attacker.FightHeroData.IsDead) return false;
            if (FightHeroData.DebuffMaBi) return false;

            if (FightHeroData.LastHurtInfo == null) return false;
            if (FightHeroData.LastHurtInfo.GongJiYuanGe) return false;
            if (FightHeroData.HasCounter && !FightHeroData.WuXianFanJi) return false;
            if (!FightHeroData.LastHurtInfo.MainTarget) return false;
            if (FightHeroData.LastHurtInfo.IsFanJi) return false;
            if (FightHeroData.LastHurtInfo.DontFanji) return false;
            if (!FightHelp.GetNearCorssEnemys(this).Contains(attacker)) return false;
            FightHeroData.IsFanJi = true;
            MyCurAttackTarget = attacker;
            return true;
        }

        /// <summary>
        /// Applies a hit whose HurtInfo the hitting hero has already stored in LastHurtInfo; on the
        /// HitEnemy path, info and LastHurtInfo are the same object.
        /// </summary>
        public void OnHurt(HurtInfo info)
        {
            FightHelp.PlayHurtAudio(FightMainMgr.Instance.GetMapHeroMgr(info.Attacker.CurHero), this);
            FightHeroData.IsEndHurt = false;
            FightHeroData.TipSkills.Clear();
            FightHeroData.IsFanJi = false;
            // A LastHurtInfo aimed at another blank stops processing. The check is repeated after
            // the hurt-before skills, so a skill that changes Hurter also stops the hit.
            if (FightHeroData.LastHurtInfo.Hurter != MyFightBlank)
            {
                return;
            }

            GoHurtAni();
            ShowHurtSliderBlood(true);
            CheckDoSkill(SkillFuncsOnTargetSubHpBefore);
            CheckDoSkill(SkillFuncsOnSelfHurtBefore);
            if (FightHeroData.LastHurtInfo.Hurter != MyFightBlank)
            {
                return;
            }

            // Negative damage is clamped to 0 before it is shown or taken from HP.
            if (FightHeroData.LastHurtInfo.Damage < 0)
                FightHeroData.LastHurtInfo.Damage = 0;
            // A miss on the main target only shows the tips; no HP is lost and no after-hurt
            // skills run.
            if (FightHeroData.LastHurtInfo.IsMiss && FightHeroData.LastHurtInfo.MainTarget)
            {
                FightViewMgr.Instance.ShowTriggerSkill(FightHeroData, false, 0.05f);
                return;
            }

            FightHudMgr.ShowHurtText(this, FightHeroData.LastHurtInfo, false);
            // SubHp takes DamageUseCount and returns a kill count, which is added to the HurtInfo
            // so HitEnemy can fire OnKillCount skills.
            var kill = FightHeroData.SubHp(FightHeroData.LastHurtInfo.DamageUseCount);
            FightHeroData.LastHurtInfo.KillCount += kill;
            FightHeroData.BeHurtCount++;
            if (kill > 0)
                CheckDoSkill(SkillFuncsOnDeadCount);
            CheckDoSkill(SkillFuncsOnSelfHurtAfter);
            CheckDie();
            // A surviving hero that lost more than a third of Maxhp in this hit plays its "_deep"
            // clip if one exists.
            if (!FightHeroData.IsDead && FightHeroData.LastHurtInfo.Damage > FightHeroData.Maxhp / 3)
            {
                var deepPainText = string.Format("{0}_deep", FightHeroData.Config.ImageId);
                if (AudioController.IsValidAudioID(deepPainText))
                    AudioController.Play(deepPainText);
            }

            if (info.MainTarget)
                FightViewMgr.Instance.ShowTriggerSkill(FightHeroData, false, 0.05f);
        }


        /// <summary>
        /// Buff damage takes the magic path: it is stored in LastHurtInfoEx, clamped to 0, offered
        /// to OnBuffHurtBefore skills, and then reduced by DirectMagicSubHp.
        /// </summary>
        public void OnBuffHurt(HurtInfo dmgInfo)
        {
            FightHeroData.LastHurtInfoEx = dmgInfo;
            if (FightHeroData.LastHurtInfoEx.Damage < 0)
                FightHeroData.LastHurtInfoEx.Damage = 0;

            CheckDoSkill(SkillFuncsOnBuffHurtBefore);
            DirectMagicSubHp(dmgInfo);
            ShowHurtSliderBlood(true);
        }

        /// <summary>
        /// Restores BaseAtk, Def, Spd and Power to their starting values and zeroes the ProAdd
        /// bonuses; HP, EquipAtk and buffs are left as they are.
        /// </summary>
        public void ResetAllPro()
        {
            FightHeroData.BaseAtk = FightHeroData.StartAtk;
            FightHeroData.Def = FightHeroData.StartDef;
            FightHeroData.Spd = FightHeroData.StartSpd;
            FightHeroData.Power = FightHeroData.StartMag;
            FightHeroData.ProAddAtk = 0;
            FightHeroData.ProAddDef = 0;
            FightHeroData.ProAddSpd = 0;
            FightHeroData.ProAddPower = 0;
        }

        /// <summary>
        /// No heal happens under DebuffZuZhou. JvDaShenQu cuts the heal by that percent, rounded
        /// up: a value of 30 on a heal of 15 gives ceil(15 × 0.7) = 11.
        /// </summary>
        public void OnRecover(HurtInfo dmgInfo)
        {
            if (FightHeroData.DebuffZuZhou) return;
            if (FightHeroData.JvDaShenQu > 0)
            {
                var percent = 100 - FightHeroData.JvDaShenQu;
                dmgInfo.Damage = Mathf.CeilToInt(dmgInfo.Damage * percent * 0.01f);
            }

            FightHeroData.LastRecoverInfo = dmgInfo;
            CheckDoSkill(SkillFuncsOnRecoverBefore);
            FightHeroData.AddHp(dmgInfo.Damage,dmgInfo.AllowFuHuo);
            // Heals from the same frame are batched; only the first one starts DelayShowRecover.
            _tempRecoverStore.Add(dmgInfo);
            if (!_recoverTextIsShow)
            {
                _recoverTextIsShow = true;
                GameMgr.CoroutineMgr.Run(U3DHero.gameObject, DelayShowRecover());
            }
        }

        /// <summary>
        /// Waits one frame so every heal of that frame is stored, then shows their total as one
        /// number and resets the batch.
        /// </summary>
        private IEnumerator DelayShowRecover()
        {
            yield return 0;
            int val = 0;
            foreach (var hurtInfo in _tempRecoverStore)
            {
                val += hurtInfo.Damage;
            }

            FightHudMgr.ShowRecoverText(this, val);
            _tempRecoverStore.Clear();
            _recoverTextIsShow = false;
        }

        /// <summary>
        /// Runs once per death: marks the view dead, plays the "_die" clip if present, returns buff
        /// effects to the pool, fires self-die skills, hides the HUD, credits the hero on
        /// LastHurtInfo.Attacker, reports to FightMainMgr, and calls ReturnGo on every skill.
        /// </summary>
        private void OnDie()
        {
            if (State == HeroState.Death) return;
            U3DHero.IsDead = true;
            var file = FightHeroData.Config.GuidId;
            var deathText = string.Format("{0}_die", file);
            if (AudioController.IsValidAudioID(deathText))
                AudioController.Play(deathText);
            foreach (var fx in StoreBuffFx)
            {
                if (fx != null)
                    PoolManager.Instance.UnSpawn(fx);
            }

            // State becomes Death before any skill or manager callback, so a re-entry from them
            // stops at the guard above and at CheckDie.
            State = HeroState.Death;
            CheckDoSkill(SkillFuncsOnSelfDie);
            U3DHero.FighterAni.State = FightState.Die;
            FightHeroHud.gameObject.SetActive(false);
            // The killer is found from the blank stored in LastHurtInfo, so the credit goes to
            // whichever hero stands there now.
            var hitEnemyBlank = FightHeroData.LastHurtInfo.Attacker;
            if (hitEnemyBlank != null && hitEnemyBlank.CurHero != null)
            {
                FightMainMgr.Instance.GetMapHeroMgr(hitEnemyBlank.CurHero).OnKillEnemy(this);
            }

            FightMainMgr.Instance.OnHeroDie(this);
            foreach (var fightFunc in SkillFuncsAll)
            {
                fightFunc.ReturnGo();
            }
        }

        /// <summary>
        /// Hit-frame callback for magic; the State set before casting picks which skill list or
        /// hook runs.
        /// </summary>
        public void OnMagicHit()
        {
            switch (State)
            {
                case HeroState.MagicToPlayer:
                    CheckDoSkill(SkillFuncsOnMagicRecover);
                    break;
                case HeroState.MagicToEnemy:
                    CheckDoSkill(SkillFuncsOnMagicDamage);
                    break;
                case HeroState.MagicInEndRound:
                    CheckDoSkill(SkillFuncsOnMagicInEndRound);
                    break;
                case HeroState.MagicToPartner:
                    ActionMagicToPartnerHit?.Invoke();
                    break;
            }

            FightViewMgr.Instance.ShowTriggerSkill(FightHeroData, true, 0.05f);
        }

        /// <summary>
        /// Heroes with NeedShootArrow deal damage only when the arrow lands, and EndAttack follows
        /// 0.4 s later; OnEndAttack skips them, so EndAttack runs once.
        /// </summary>
        public void OnAttackHit()
        {
            if (FightHeroData.IsDead) return;
            if (FightHeroData.NeedShootArrow)
            {
                ShootHeroMarkCount = 0;
                var shootHero = string.Format("{0}_shoot", FightHeroData.Config.ImageId);
                if (AudioController.IsValidAudioID(shootHero))
                    AudioController.Play(shootHero);
                DoFxArrowToEnemy(this, U3DHero.transform.position, MyCurAttackTarget, () =>
                {
                    HitEnemy();
                    LeanTween.delayedCall(0.4f, EndAttack);
                });
            }
            else
            {
                HitEnemy();
            }
        }

        /// <summary>
        /// Spawns "&lt;ImageId&gt;_arrow" from the pool, or "FxArrow" when no such pool exists. It
        /// clears the trail so the reused object draws no streak from its old position, assigns
        /// FxBoomId from "&lt;ImageId&gt;_boom", and flies the arrow to target, calling finishTo on
        /// arrival.
        /// </summary>
        public FxArrow DoFxArrowToEnemy(FightHeroMgr mgr, Vector3 spawnPos, FightHeroMgr target, Action finishTo)
        {
            var arrowPrefabName = $"{mgr.FightHeroData.Config.ImageId}_arrow";
            if (!PoolManager.Instance.ContainsPool(arrowPrefabName))
                arrowPrefabName = "FxArrow";
            var clone = PoolManager.Instance.Spawn(arrowPrefabName);
            var trails = clone.GetComponentInChildren<TrailRenderer>();
            if (trails != null)
                trails.Clear();

            clone.transform.position = spawnPos;
            var arrow = clone.GetComponent<FxArrow>();
            var fxBoomId = $"{mgr.FightHeroData.Config.ImageId}_boom";
            arrow.FxBoomId = fxBoomId;
            arrow.GoFly(target.U3DHero.transform.position, () => { finishTo?.Invoke(); });
            return arrow;
        }

        /// <summary>
        /// Damages the main target, then each other living hero in MyCurRangeAttackTargets at
        /// AttackAoe times the damage (40 × 0.5 = 20). For each target it stores the HurtInfo on
        /// both heroes, runs before-hit skills, calls OnHurt, fires kill and after-hit skills, and
        /// checks for death. It stops as soon as the fight ends.
        /// </summary>
        public void HitEnemy(bool isMainTarget = true)
        {
            CheckDoSkill(SkillFuncsOnWillHitEnemy);
            // The main target is saved so the range hits can reuse MyCurAttackTarget for skills
            // and it can be put back afterwards.
            var temp = MyCurAttackTarget;
            if (MyCurAttackTarget != null)
                if (!MyCurAttackTarget.FightHeroData.IsDead)
                {
                    FxMgr.CreatHitFx(this, MyCurAttackTarget);
                    var info = FightHelp.GetDamage(this, MyCurAttackTarget, 0);
                    info.MainTarget = isMainTarget;
                    info.IsFanJi = FightHeroData.IsFanJi;
                    FightHeroData.LastHitInfo = info;
                    // OnHurt reads LastHurtInfo, so it is set before the call.
                    MyCurAttackTarget.FightHeroData.LastHurtInfo = info;
                    CheckDoSkill(SkillFuncsOnHitEnemyBefore);
                    MyCurAttackTarget?.OnHurt(info);
                    if (FightMainMgr.Instance.FightIsEnd) return;
                    if (info.KillCount > 0)
                        CheckDoSkill(SkillFuncsOnKillCount);
                    CheckDoSkill(SkillFuncsOnHitEnemyAfter);
                    MyCurAttackTarget?.CheckDie();
                }

            if (MyCurRangeAttackTargets.Count != 0)
            {
                var enemyMgrs = MyCurRangeAttackTargets.Where(p=>p != temp);
                foreach (var curRangeAttackTarget in enemyMgrs)
                {
                    if (curRangeAttackTarget != null)
                        if (!curRangeAttackTarget.FightHeroData.IsDead)
                        {
                            // Setting the property also points MainTarget and the attack direction
                            // at this range target for the skills that run next.
                            MyCurAttackTarget = curRangeAttackTarget;
                            var info = FightHelp.GetDamage(this, curRangeAttackTarget, 0);
                            info.MainTarget = false;
                            info.IsFanJi = FightHeroData.IsFanJi;
                            info.Damage =
                                Mathf.RoundToInt(info.Damage * GameGloble.Data.GetGame().AttackAoe);
                            FightHeroData.LastHitInfo = info;
                            MyCurAttackTarget.FightHeroData.LastHurtInfo = info;
                            CheckDoSkill(SkillFuncsOnHitEnemyBefore);
                            curRangeAttackTarget?.OnHurt(info);
                            if (FightMainMgr.Instance.FightIsEnd) return;
                            if (info.KillCount > 0)
                                CheckDoSkill(SkillFuncsOnKillCount);
                            CheckDoSkill(SkillFuncsOnHitEnemyAfter);
                            curRangeAttackTarget?.CheckDie();
                        }
                }
            }
            // Restoring through the setter recomputes MainTarget and the direction for the main
            // target.
            MyCurAttackTarget = temp;
            FightViewMgr.Instance.ShowTriggerSkill(FightHeroData, true, 0.05f);
        }

        /// <summary>
        /// Hides the highlights set by DoMagic, then after 0.5 s tells FightMainMgr which magic
        /// ended according to State, or calls ActionMagicToPartnerEnd.
        /// </summary>
        public void OnEndMagic()
        {
            ShowMagicTip(false, 3);
            foreach (var t in _tempMagicTarget)
                t.ShowMagicTip(false, 3);
            _tempMagicTarget.Clear();
            LeanTween.delayedCall(0.5f, () =>
            {
                switch (State)
                {
                    case HeroState.MagicToPlayer:

                        FightMainMgr.Instance.DoMagicRecover();
                        break;

                    case HeroState.MagicToEnemy:
                        FightMainMgr.Instance.DoMagicDamage();
                        break;

                    case HeroState.MagicInEndRound:
                        FightMainMgr.Instance.DoMagiceInEndRound();
                        break;
                    case HeroState.MagicToPartner:
                        ActionMagicToPartnerEnd?.Invoke();
                        break;
                }
            });
        }

        /// <summary>
        /// For heroes with NeedShootArrow, EndAttack is called from the arrow's landing callback
        /// instead.
        /// </summary>
        public void OnEndAttack()
        {
            if(!FightHeroData.NeedShootArrow)
                EndAttack();
        }

        /// <summary>
        /// Repeats the attack while CurAtkCount stays within AdditionAtkCount. With
        /// AdditionAtkCount 1, the first end gives a count of 1 and a second attack, and the second
        /// end gives 2 and stops the chain. The target may then counter after 0.4 s; otherwise the
        /// round ends.
        /// </summary>
        public void EndAttack()
        {
            // A countering hero keeps IsFanJi, so its EndAttack takes the Counter branch whatever
            // State says.
            if (FightHeroData.IsFanJi)
                State = HeroState.Counter;
            switch (State)
            {
                case HeroState.Attack:
                    CheckDoSkill(SkillFuncsOnFinishAttacke);
                    FightHeroData.CurAtkCount++;
                    // DebuffMaBi stops any repeat attack.
                    if (!FightHeroData.DebuffMaBi && FightHeroData.CurAtkCount <= FightHeroData.AdditionAtkCount)
                    {
                        // A repeat with no living target ends the round instead.
                        if (MyCurAttackTarget == null || MyCurAttackTarget.FightHeroData.IsDead)
                        {
                            //再次攻击结束回合
                            EndMyRound();
                            return;
                        }

                        DoAttack();
                        return;
                    }

                    FightHeroData.IsEndAttack = true;
                    if (MyCurAttackTarget != null)
                    {
                        var check = MyCurAttackTarget.OnCheckCanFanJi(this);
                        if (check)
                        {
                            LeanTween.delayedCall(0.4f, MyCurAttackTarget.DoCounter);
                            return;
                        }
                    }

                    EndMyRound();
                    break;
                // A counter never ends a round by itself; IsHurtWillEndRound, set in DoCounter,
                // does that. Only Character.弓 then moves to the blank returned by
                // FightActionMgr.GetMyBackBlank.
                case HeroState.Counter:
                    if (FightHeroData.Character == Character.弓)
                    {
                        var back = FightHeroData.LastHurtInfo.Attacker;
                        if (back != null)
                        {
                            var myPos = MyFightBlank;
                            var backBlank = FightActionMgr.Instance.GetMyBackBlank(this, myPos, back);
                            if (backBlank != null)
                            {
                                FightActionMgr.Instance.MoveToBlank(this, backBlank, null, 0f);
                                U3DHero.ObjPosition.SetParent(backBlank.transform);
                                U3DHero.ObjPosition.localPosition = Vector3.zero;
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Hurt animation finished: a hero marked by DoCounter ends its own round here.
        /// </summary>
        private void OnEndHurt()
        {
            if (FightHeroData.IsDead) return;
            FightHeroData.IsEndHurt = true;
            if (FightHeroData.IsHurtWillEndRound)
            {
                EndMyRound();
            }
        }

        /// <summary>
        /// Death animation finished: the round ends if a counter was pending or this was the acting
        /// hero. After 0.1 s the skeleton alpha fades from 1 to 0 over 2 s and the view is
        /// deactivated.
        /// </summary>
        private void OnEndDie()
        {
            if (FightHeroData.IsHurtWillEndRound)
                EndMyRound();
            if (FightMainMgr.Instance.CurActionHero == this)
                EndMyRound();
            LeanTween.cancel(U3DHero.gameObject);
            LeanTween.delayedCall(U3DHero.gameObject, 0.1f, () =>
            {
                LeanTween.value(U3DHero.gameObject,
                    new Action<float>(f => { U3DHero.SkeletonAnimation.skeleton.A = f; }), 1f,
                    0f, 2f).setOnComplete(() => { U3DHero.gameObject.SetActive(false); });
            });
        }

        /// <summary>
        /// Sends another hero's death to the partner-die or enemy-die skills by comparing sides.
        /// </summary>
        public void OnPeopleDie(FightHeroMgr mgr)
        {
            if (mgr.FightHeroData.IsPlayer == FightHeroData.IsPlayer)
            {
                CheckDoSkill(SkillFuncsOnPartnerDie);
                return;
            }

            CheckDoSkill(SkillFuncsOnEnemyDie);
        }

        /// <summary>
        /// Records the kill, which EndMyRound uses for the move onto the victim's blank, and fires
        /// kill skills.
        /// </summary>
        public void OnKillEnemy(FightHeroMgr target)
        {
            FightHeroData.IsKillEnemyInRound = true;
            FightHeroData.KillEnemyTargetInRound = target;
            CheckDoSkill(SkillFuncsOnKillEnemy);
        }

        /// <summary>
        /// Night-end skills run before sun-start skills; OnNightStart follows the same order for
        /// its lists.
        /// </summary>
        public void OnSunStart()
        {
            CheckDoSkill(SkillFuncsOnNightEnd);
            CheckDoSkill(SkillFuncsOnSunStart);
        }

        public void OnNightStart()
        {
            CheckDoSkill(SkillFuncsOnSunEnd);
            CheckDoSkill(SkillFuncsOnNightStart);
        }

        /// <summary>
        /// Refreshes MyCurAttackTargets from the current blank and reports whether the chosen
        /// target is among them.
        /// </summary>
        public bool CheckSelectAttack()
        {
            if (MyCurAttackTarget == null)
                return false;

            MyCurAttackTargets = FightHelp.FindAttackTargetsInCurPosition(this);
            return MyCurAttackTargets.Contains(MyCurAttackTarget);
        }

        /// <summary>
        /// Passes the arguments to DirectSubHp unchanged.
        /// </summary>
        public void DirectPhysicsSubHp(HurtInfo info, bool isUseCount = true, bool canBeDead = true)
        {
            DirectSubHp(info, isUseCount, canBeDead);
        }


        /// <summary>
        /// Reduces the damage through FightHelp.GetMagicSubDamage. In Adventrue mode the result is
        /// multiplied by the bless bonus, plus the role's bonus for the selected magic type when a
        /// magic is selected, and truncated: 33 × 1.5 = 49.5 gives 49. The raw Damage is used, not
        /// DamageUseCount.
        /// </summary>
        public void DirectMagicSubHp(HurtInfo info)
        {
            var realDamage = FightHelp.GetMagicSubDamage(this, info.Damage);
            info.Damage = realDamage;
            if (GameGloble.CurGameMode == GameMode.Adventrue)
            {
                var add = GodBlessAction.Instance.GetMagicDamageAddVal();
                if (MagicBookViewMgr.Instance != null && MagicBookViewMgr.Instance.CurSelectMagic != null)
                {
                    var attType = MagicBookViewMgr.Instance.CurSelectMagic.Type;
                    var role = AdventureViewMgr.Instance.CurAdRole;
                    add += role.AdRoleData.MagicDamageAdd[(int) attType];
                }

                var realVal = (int) (realDamage * add);
                info.Damage = realVal;
            }

            GoHurtAni();
            DirectSubHp(info, false);
        }

        /// <summary>
        /// With canBeDead false the damage stops one HP short of killing.
        /// </summary>
        public void DirectSubHp(HurtInfo info, bool isUseCount = true, bool canBeDead = true)
        {
            // Stored in LastHurtInfoEx and batched so each frame shows one damage text.
            FightHeroData.LastHurtInfoEx = info;
            _tempHurtStore.Add(info);
            if (!_hurtTextIsShow)
            {
                _hurtTextIsShow = true;
                GameMgr.CoroutineMgr.Run(U3DHero.gameObject, DelayShowHurtText());
            }

            GoHurtAni();
            int kill = 0;
            var damage = isUseCount ? info.DamageUseCount : info.Damage;
            // With canBeDead false, the damage is capped at Hp - 1 and never below 0: Hp 10 with
            // damage 25 takes 9, and Hp 1 takes 0.
            kill = FightHeroData.SubHp(canBeDead ? damage : Mathf.Max(0, Mathf.Min(damage, FightHeroData.Hp - 1)));
            // Kills are added to LastHurtInfo, not to info.
            FightHeroData.LastHurtInfo.KillCount += kill;
            CheckDie();
        }

        /// <summary>
        /// Same one-frame batching as DelayShowRecover, but for damage text.
        /// </summary>
        private IEnumerator DelayShowHurtText()
        {
            yield return 0;
            int val = 0;
            foreach (var hurtInfo in _tempHurtStore)
            {
                val += hurtInfo.Damage;
            }

            FightHudMgr.ShowHurtText(this, val, true);
            _tempHurtStore.Clear();
            _hurtTextIsShow = false;
        }

        /// <summary>
        /// Will-die skills run first and IsDead is read again, so OnDie is skipped if IsDead is no
        /// longer true after them; a hero already in Death is ignored.
        /// </summary>
        public void CheckDie()
        {
            if (State == HeroState.Death) return;
            if (FightHeroData.IsDead)
                CheckDoSkill(SkillFuncsOnSelfWillDie);
            if (FightHeroData.IsDead) OnDie();
        }

        /// <summary>
        /// Turns to face the hitting hero's blank when it is more than 0.2 units to the left or
        /// right, then plays hurt unless a magic or dead animation is running.
        /// </summary>
        public void GoHurtAni()
        {
            var attacker = FightHeroData.LastHurtInfo.Attacker;
            if (attacker != null)
            {
                if (attacker.transform.position.x - MyFightBlank.transform.position.x > 0.2f)
                    U3DHero.SetFaceTo(Direction.Right);
                if (attacker.transform.position.x - MyFightBlank.transform.position.x < -0.2f)
                    U3DHero.SetFaceTo(Direction.Left);
            }

            if (U3DHero.FighterAni.State == FightState.Magic
            ) return;
            if (U3DHero.FighterAni.State == FightState.Dead
            ) return;
            U3DHero.FighterAni.State = FightState.Hurt;
        }

        #endregion

        /// <summary>
        /// The moving hero is not passed to the skills.
        /// </summary>
        public void OnOtherHeroEndMove(FightHeroMgr target)
        {
            CheckDoSkill(SkillFuncsOnOtherHeroMoveEnd);
        }

        /// <summary>
        /// Reports whether an attack can start now; going past AdditionAtkCount marks the attack as
        /// used. Otherwise it refreshes targets from the current blank, keeps the existing target
        /// or takes FightAiMgr.FindHpLowTarget, and switches to a nearby CanChaoFeng enemy in
        /// range, showing a taunt effect.
        /// </summary>
        public bool CheckCanAttack()
        {
            if (FightHeroData.CurAtkCount > FightHeroData.AdditionAtkCount)
            {
                FightHeroData.HasAttackInRound = true;
            }

            if (FightHeroData.HasAttackInRound)
                return false;
            MyCurAttackTargets = FightHelp.FindAttackTargetsInCurPosition(this);
            if (MyCurAttackTargets.Count == 0)
                return false;
            if (MyCurAttackTarget == null)
                MyCurAttackTarget = FightAiMgr.FindHpLowTarget(MyCurAttackTargets);
            var result = FightHelp.GetNearEnemys(this, 0).FirstOrDefault(p => p.FightHeroData.CanChaoFeng);
            if (result != null && MyCurAttackTargets.Contains(result))
            {
                MyCurAttackTarget = result;
                FxMgr.CreatFx("Fx_近战嘲讽", MyCurAttackTarget.MyFightBlank.transform.position);
            }

            if (MyCurAttackTarget.FightHeroData.IsDead)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the text before the first ':' is the tip name, so "Abc:2" gives "Abc"; a name
        /// already in TipSkills is not added twice.
        /// </summary>
        public void TriggerSkillTip(string skillName)
        {
            if (string.IsNullOrEmpty(skillName)) return;
            var splitSkillName = skillName.Split(new[] {':'}, StringSplitOptions.RemoveEmptyEntries);
            if (FightHeroData.TipSkills.Any(p => p.InfoName == splitSkillName[0]))
                return;
            var info = splitSkillName[0];
            var txt = FightHelp.GetSkillTextImage(info);
            FightHeroData.TipSkills.Add(new FightDataInfo
            {
                InfoName = info,
                InfoString = txt,
                InfoColor = FightHelp.GetSkillTextColor(info)
            });
        }

        /// <summary>
        /// Talent tips use the fixed image key and colour below; a name already present is skipped.
        /// </summary>
        public void TriggerTalentTip(string skillName)
        {
            if (string.IsNullOrEmpty(skillName)) return;
            if (FightHeroData.TipSkills.Any(p => p.InfoName == skillName))
                return;
            FightHeroData.TipSkills.Add(new FightDataInfo
            {
                InfoName = skillName,
                InfoString = "buffWord天赋",
                InfoColor = new Color32(100, 200, 255, 255)
            });
        }

        /// <summary>
        /// Class tips use their own fixed image key and colour; a name already present is skipped.
        /// </summary>
        public void TriggerCharactSkillTip(string skillName)
        {
            if (string.IsNullOrEmpty(skillName)) return;
            if (FightHeroData.TipSkills.Any(p => p.InfoName == skillName))
                return;
            FightHeroData.TipSkills.Add(new FightDataInfo
            {
                InfoName = skillName,
                InfoString = "buffWord职业",
                InfoColor = new Color32(255, 238, 75, 255)
            });
        }

        #region BUFF

        /// <summary>
        /// A buff whose Type is already present is merged into the existing one with AddValue, and
        /// that existing buff is returned; only a new Type is added and started with Go.
        /// </summary>
        public FightBuff AddBuff(FightBuff fightBuff)
        {
            var buffs = FightBuffs.FirstOrDefault(p => p.Type == fightBuff.Type);
            if (buffs != null)
            {
                buffs.AddValue(fightBuff);
                return buffs;
            }

            FightBuffs.Add(fightBuff);
            fightBuff.Go();
            return fightBuff;
        }

        /// <summary>
        /// Clears and removes the first buff of that type, if there is one.
        /// </summary>
        public void ClearBuff(BuffType type)
        {
            var buffs = FightBuffs.FirstOrDefault(p => p.Type == type);
            if (buffs == null) return;
            buffs.Clear();
            if (FightBuffs.Contains(buffs))
                FightBuffs.Remove(buffs);
        }

        /// <summary>
        /// Clears every buff, walking backward so each removal does not shift entries not yet
        /// visited.
        /// </summary>
        public void ClearAllBuffAndDebuff()
        {
            for (var i = FightBuffs.Count - 1; i >= 0; i--)
            {
                var buffs = FightBuffs[i];
                buffs.Clear();
                if (FightBuffs.Contains(buffs))
                    FightBuffs.Remove(buffs);
            }
        }

        /// <summary>
        /// Removes the entries whose IsBuff is false, working over a snapshot so FightBuffs can
        /// shrink during the loop.
        /// </summary>
        public void ClearAllDeBuff()
        {
            var debuffs = FightBuffs.Where(p => !p.IsBuff).ToList();
            for (var i = debuffs.Count - 1; i >= 0; i--)
            {
                if (i < debuffs.Count)
                {
                    var buffs = debuffs[i];
                    {
                        buffs.Clear();
                        if (FightBuffs.Contains(buffs))
                            FightBuffs.Remove(buffs);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the six debuff flags on FightHeroData, then clears and removes every entry whose
        /// IsBuff is true.
        /// </summary>
        public void ClearAllBuff()
        {
            FightHeroData.DebuffZuZhou = false;
            FightHeroData.DebuffBeFengYin = false;
            FightHeroData.DebuffBeJieChu = false;
            FightHeroData.DebuffLiuXue = false;
            FightHeroData.DebuffMaBi = false;
            FightHeroData.DebuffXianXueZuZhou = false;
            var debuffs = FightBuffs.Where(p => p.IsBuff).ToList();
            for (var i = debuffs.Count - 1; i >= 0; i--)
            {
                if (i < debuffs.Count)
                {
                    var buffs = debuffs[i];
                    {
                        buffs.Clear();
                        if (FightBuffs.Contains(buffs))
                            FightBuffs.Remove(buffs);
                    }
                }
            }
        }

        #endregion
    }
}
