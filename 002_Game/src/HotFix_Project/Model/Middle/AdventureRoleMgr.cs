/*
 * Holds the player's party during an adventure run: the leader's job config, the in-run data, the
 * heroes and the scene skeleton. The constructor loads a skeleton asset by the config's id and
 * binds it to the shared mover's SkeletonAnimation. It also routes the mover's animation hit and
 * end events to one-shot callback slots, which callers fill before each attack or magic. Monster
 * damage enters through OnHurt. OnHurt and the team hp helpers write hero hp into
 * AdRoleData.StoreHerosHp and save it locally, so AdRoleData must be assigned before any of them
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using Spine.Unity;
using UnityEngine;

namespace HotFix_Project.Model.Middle
{
    public class AdventureRoleMgr
    {
        //角色数据-基础属性
        public LeaderData Data;

        //角色职业设置
        public RoleJobDefine Config;

        //局内角色数据
        public AdventureRoleData AdRoleData;

        //局内角色模型
        public SkeletonGraphic Skeleton;

        /// <summary>
        /// Taken from the shared mover in the constructor rather than created here; both the State
        /// setter and OnDie play animations on it.
        /// </summary>
        public SkeletonAnimation SkeletonInScene;

        /// <summary>
        /// IsDead is true only when every hero here is dead; All on an empty list returns true, so
        /// an empty team counts as dead and OnHurt returns at once.
        /// </summary>
        public List<AdventureHeroMgr> AdventureHeros = new List<AdventureHeroMgr>();

        //buff技能，收到伤害时执行的效果
        public List<Action<AdventureRoleMgr>> SkillFuncsOnHurt = new List<Action<AdventureRoleMgr>>();

        //攻击音效回调
        public Action OnRoleMagicHitEvent;

        /// <summary>
        /// One-shot slot: OnRoleAttackEnd clears it when the attack animation's end event fires, so
        /// it must be set again before each attack.
        /// </summary>
        public Action OnRoleAttackHitEvent;

        //buff技能结束时的回调
        public Action OnRoleMagicEndEvent;

        /// <summary>
        /// Invoked once by the attack end event and then set to null.
        /// </summary>
        public Action OnRoleAttackEndEvent;

        #region 延时技能数据

        /// <summary>
        /// Holds the hurt list from the latest OnHurt. The on-hurt skills run before damage is read
        /// from it, so they can inspect or replace it.
        /// </summary>
        public List<HurtInfoSimple> LastHurtInfo;

        #endregion

        #region 大招技能数据

        public List<Action<RoleMagicDefine>> OnFightMagicStart;
        public List<Action<RoleMagicDefine>> OnFightMagicHit;

        public List<Action> OnStartFight;
        public List<Action<AdventureMonsterMgr>> OnKillEnemy;

        #endregion

        private HeroState _state;

        public AdventureRoleMgr(LeaderData data)
        {
            this.Data = data;
            this.Config = new RoleJobDefine(Data);

            LastHurtInfo = new List<HurtInfoSimple>();

            AdventureHeros = new List<AdventureHeroMgr>();
            OnFightMagicStart = new List<Action<RoleMagicDefine>>();
            OnFightMagicHit = new List<Action<RoleMagicDefine>>();
            OnStartFight = new List<Action>();
            OnKillEnemy = new List<Action<AdventureMonsterMgr>>();

            // The prefab path is HeroRelation/ plus the config's GuidId; if no such resource
            // exists, Resources.Load returns null and the next line throws.
            var _prefabs = Resources.Load<GameObject>($"HeroRelation/{Config.GuidId}");
            var rel = _prefabs.GetComponent<HeroRelation>();


            SkeletonInScene = Mover.SkeletonAnimation;
            SkeletonInScene.skeletonDataAsset = rel.SkeletonDataAsset;
            // Rebuilds the skeleton from the newly assigned data asset; the SetAttachment calls
            // below need that rebuilt skeleton.
            SkeletonInScene.Initialize(true);
            // Setting a null attachment empties these two slots so nothing is drawn in them.
            SkeletonInScene.skeleton.SetAttachment("qigan", null);
            SkeletonInScene.skeleton.SetAttachment("qizi", null);

            // After SetEvent, the mover's animation events call this manager's private handlers,
            // which forward to the public one-shot slots.
            Mover.FighterAni.SetEvent();
            Mover.FighterAni.ActionMagicHit = OnRoleMagicHit;
            Mover.FighterAni.ActionEndMagic = OnRoleMagicEnd;
            Mover.FighterAni.ActionAttackHit = OnRoleAttackHit;
            Mover.FighterAni.ActionEndAttack = OnRoleAttackEnd;
        }

        /// <summary>
        /// Setting the state also drives the scene animation. Attack and Magic play Attack once and
        /// then queue a looping Idle; the attack's hit and end events come from that animation.
        /// </summary>
        public HeroState State
        {
            get { return _state; }
            set
            {
                _state = value;
                switch (value)
                {
                    case HeroState.Idle:
                        {
                            SkeletonInScene.AnimationState.SetAnimation(0, "Idle", true);
                            break;
                        }
                    case HeroState.Attack:
                    case HeroState.Magic:
                        {
                            SkeletonInScene.AnimationState.SetAnimation(0, "Attack", false);
                            // A delay of 0 queues Idle to start when the non-looping Attack ends,
                            // so the role returns to idle without further calls.
                            SkeletonInScene.AnimationState.AddAnimation(0, "Idle", true, 0f);
                            break;
                        }
                    case HeroState.Hurt:
                        SkeletonInScene.AnimationState.SetAnimation(0, "Hurt", false);
                        SkeletonInScene.AnimationState.AddAnimation(0, "Idle", true, 0f);
                        break;
                    case HeroState.Dead:
                        // No Idle is queued after Die, so the role stays on its last Die frame.
                        SkeletonInScene.AnimationState.SetAnimation(0, "Die", false);
                        break;
                    default:
                        break;
                }
            }
        }

        public bool IsDead
        {
            get { return AdventureHeros.All(p => p.IsDead); }
        }

        public AdventureMover Mover
        {
            get { return AdventureSceneMgr.Instance.AdventureMover; }
        }

        public AdventureMonsterMgr CurSeatMonsterMgr
        {
            get
            {
                // Only the seat's first child is checked; the result is null when that child is
                // inactive or its blank is not a monster.
                var child = Mover.CurSeat.transform.GetChild(0);
                if (!child.gameObject.activeInHierarchy) return null;
                var cuBlankInfo = child.GetComponent<AdventureBlankInfo>();
                if (cuBlankInfo.BlankType != MapBlank.Monster) return null;

                var curMonster = cuBlankInfo.ShowObjLink.GetComponent<AdventureMonster>();
                // The dictionary indexer throws KeyNotFoundException if this monster has no entry
                // in MapMonsters.
                return AdventureViewMgr.Instance.MapMonsters[curMonster];
            }
        }

        public void CheckDoSkill(List<Fight.SkillFunc> funcs)
        {
            // Runs each function's Go in list order, with no condition checked here.
            foreach (var func in funcs)
            {
                func.Go();
            }
        }

        #region 英雄攻击

        private void OnRoleMagicHit()
        {
            OnRoleMagicHitEvent?.Invoke();
        }

        private void OnRoleMagicEnd()
        {
            // The hit callback is cleared before the end callback runs, so a handler left from
            // this magic cannot fire on the next one.
            OnRoleMagicHitEvent = null;

            OnRoleMagicEndEvent?.Invoke();
            OnRoleMagicEndEvent = null;
        }
        #endregion

        #region 英雄BUFF技能

        private void OnRoleAttackHit()
        {
            OnRoleAttackHitEvent?.Invoke();
        }

        private void OnRoleAttackEnd()
        {
            OnRoleAttackHitEvent = null;

            OnRoleAttackEndEvent?.Invoke();
            OnRoleAttackEndEvent = null;

        }
        #endregion

        //OnHurt(攻击数据， 怪物对象)
        public void OnHurt(List<HurtInfoSimple> dmgInfo, AdventureMonsterMgr adventureMonsterMgr)
        {
            // Returns before any animation or damage once the whole team is dead.
            if (IsDead) return;
            State = HeroState.Hurt;

            LastHurtInfo = dmgInfo;


            // On-hurt skills receive this manager and run before damage is applied, so changes
            // they make to LastHurtInfo change the damage dealt.
            foreach (var action in SkillFuncsOnHurt)
            {
                action.Invoke(this);
            }
            // Keyed by hero id, so after the loop each damaged hero gets one hurt text built from
            // its entries.
            var showText = new Dictionary<string, int>();
            foreach (var info in LastHurtInfo)
            {
                var heroId = info.HurtId;
                var damage = info.Damage;
                // Zero-damage entries are skipped entirely, so a miss that carries zero damage
                // shows no Miss text.
                if (damage == 0) continue;
                var heroMgr = AdventureHeros.FirstOrDefault(p => p.Config.GuidId == heroId);
                if (heroMgr.IsDead) continue;

                // A miss shows "Miss" over the hero and applies neither damage nor the attacker's
                // recovery.
                if (info.IsMiss) //MIss
                {
                    FightHudMgr.ShowHurtText("Miss", heroMgr.SkeletonGraphic.transform.position);
                    continue;
                }
                heroMgr.SubHp(damage);

                heroMgr.State = HeroState.Hurt;

                GameHelp.TryAddOrUpdateValue(showText, heroId, damage);

                // The attacker heals by info.Recover through the view's current monster manager,
                // not through the adventureMonsterMgr argument.
                AdventureViewMgr.Instance.CurMonsterMgr.RecoverHpWithTarget(info.AttackId, info.Recover);

                // Checked after SubHp, so a hero that this hit takes to death switches from Hurt
                // to the Dead animation.
                if (heroMgr.IsDead)
                {
                    heroMgr.State = HeroState.Dead;
                }
            }

            foreach (var info in showText)
            {
                var heroMgr = AdventureHeros.FirstOrDefault(p => p.Config.GuidId == info.Key);
                FightHudMgr.ShowHurtText(info.Value, heroMgr.SkeletonGraphic.transform.position);
            }

            //记录
            foreach (var heroMgr in AdventureViewMgr.Instance.CurAdRole.AdventureHeros)
            {
                var id = heroMgr.Config.GuidId;
                var hp = heroMgr.Hp;
                AdRoleData.StoreHerosHp[id] = hp;
            }


            if (IsDead)
            {
                OnDie();
            }

            // The sound is picked from the monster's currently shown hero definition.
            PlayHurtAudio(adventureMonsterMgr.CurShowHeroDefine);
            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
        }

        public void TeamPlayerSubHp(int val, bool showAni = true)
        {
            foreach (var heroMgr in AdventureHeros)
            {
                // Every hero loses the same flat amount, and its text is shown whether or not the
                // hero is already dead.
                heroMgr.SubHp(val);
                if (showAni)
                {
                    FightHudMgr.ShowHurtText(val, heroMgr.SkeletonGraphic.transform.position);
                }
            }
            UpdateHeroHp();
        }

        public void TeamPlayerSubHpPoint(int val, bool showAni = true)
        {
            foreach (var heroMgr in AdventureHeros)
            {
                // The loss is a percentage of current hp, truncated: Hp 250 with val 10 loses 25,
                // while Hp 5 with val 10 loses (int)0.5 = 0.
                var subVal = (int)(heroMgr.Hp * val * 0.01f);
                heroMgr.SubHp(subVal);
                if (showAni)
                {
                    FightHudMgr.ShowHurtText(subVal, heroMgr.SkeletonGraphic.transform.position);
                }
            }
            UpdateHeroHp();
        }

        public void TeamPlayerRecoverHp(int val, bool showAni = true, bool allowFuHuo = false)
        {
            foreach (var heroMgr in AdventureHeros)
            {
                heroMgr.AddHp(val, allowFuHuo);
                if (showAni)
                {
                    FightHudMgr.ShowRecoverText(val, heroMgr.SkeletonGraphic.transform.position);
                }
            }
            UpdateHeroHp();
        }

        public void TeamPlayerRecoverHpPoint(int point, bool showAni = true, bool allowFuHuo = false)
        {
            foreach (var heroMgr in AdventureHeros)
            {
                // Heroes already at full hp are skipped and show no text.
                if (heroMgr.Hp != heroMgr.Maxhp)
                {
                    // The heal is a percentage of PerHp, truncated: PerHp 400 with point 15 heals
                    // 60. The text shows this computed value.
                    var val = (int)(heroMgr.PerHp * point * 0.01f);
                    heroMgr.AddHp(val, allowFuHuo);
                    if (showAni)
                    {
                        FightHudMgr.ShowRecoverText(val, heroMgr.SkeletonGraphic.transform.position);
                    }
                }
            }
            UpdateHeroHp();
        }

        public void RecoverHpWithTarget(string id, int val, bool showAni = true, bool allowFuHuo = false)
        {
            // A zero heal returns before the hero lookup, so it neither logs an error nor saves.
            if (val == 0) return;
            var heroMgr = AdventureHeros.FirstOrDefault(p => p.Config.GuidId == id);
            if (heroMgr == null)
            {
                Debug.LogError($"找不到回复血量的英雄:{id}");
                return;
            }

            //已经是最大血量，不需要回复
            if (heroMgr.Hp == heroMgr.Maxhp) return;

            heroMgr.AddHp(val, allowFuHuo);
            if (showAni)
            {
                FightHudMgr.ShowRecoverText(val, heroMgr.SkeletonGraphic.transform.position);
            }
            UpdateHeroHp();
        }

        //更新英雄Hp数据
        public void UpdateHeroHp()
        {
            foreach (var heroMgr in AdventureHeros)
            {
                var id = heroMgr.Config.GuidId;
                var hp = heroMgr.Hp;
                // The indexer adds or overwrites each hero's entry by GuidId.
                AdRoleData.StoreHerosHp[id] = hp;
            }
            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
        }

        public void PlayHurtAudio(HeroDefine attacker)
        {
            var attackerHitType = attacker.TypeHit;
            var myHurtType = Config.TypeHurt;
            var attackerSoundId = $"{attacker.GuidId}_hit";
            // An attacker-specific sound "{GuidId}_hit" wins over every hit-type rule below.
            if (AudioController.IsValidAudioID(attackerSoundId))
            {
                AudioController.Play(attackerSoundId);
                return;
            }

            // These two hit types play "{type}-击中" without a validity check and ignore this role's
            // hurt type.
            if (attackerHitType.Contains("轻木质拳头") || attackerHitType.Contains("木质铁锤类"))
            {
                attackerSoundId = $"{attackerHitType}-击中";
                AudioController.Play(attackerSoundId);
            }
            else
            {
                // Other types combine both sides, e.g. hit type X with hurt type Y looks up
                // "X-击中-Y", and play default_hit if that id is not valid.
                attackerSoundId = $"{attackerHitType}-击中-{myHurtType}";
                if (!AudioController.IsValidAudioID(attackerSoundId))
                {
                    AudioController.Play("default_hit"); //没找到对应音效就默认一个
                }
                else
                {
                    AudioController.Play(attackerSoundId);
                }
            }
        }

        public void OnDie()
        {
            // Plays Die on the skeleton directly without setting State, so _state keeps whatever
            // value it had, for example Hurt when called from OnHurt.
            SkeletonInScene.state.SetAnimation(0, "Die", false);
            AdventureViewMgr.Instance.OnRoleDie(this);
        }

        public void Clear()
        {
            Data = null;
            Config = null;
            // Clears the in-run data's contents; the AdRoleData reference itself is kept.
            AdRoleData.Clear();
            Skeleton = null;
            SkeletonInScene = null;
        }

        public void UseMagic(RoleMagicDefine config, List<FightHeroMgr> targets)
        {
            var data = AdRoleData;
            var useMp = config.CostMp;
            // The magic is dispatched before Mp is reduced, so code run inside UseMagic sees the
            // Mp from before the cost.
            MagicActionMgr.Instance.UseMagic(this, config, targets);
            data.Mp -= useMp;
        }

        public void GetAdGoods(List<AdCommonData> goodsDatas)
        {
            foreach (var data in goodsDatas)
            {
                var val = data.Count;
                var type = data.Type;
                switch (type)
                {
                    case AdGoodType.Soul:
                        AdRoleData.GetSoul(val);
                        break;
                    case AdGoodType.Food:
                        AdRoleData.GetFood(val);
                        break;
                    case AdGoodType.Prop:
                        // A prop reward always adds one item, whatever its Count.
                        AdRoleData.GetProp(data.Id, 1, true);
                        break;
                    case AdGoodType.Title:
                        AdRoleData.GetFreeTitle(data.Id);
                        break;
                    case AdGoodType.Hp:
                        var recoverVal = val;
                        // Heals every hero by Count through TeamPlayerRecoverHp, which also saves
                        // hp locally; the other reward types here do not call that save.
                        TeamPlayerRecoverHp(recoverVal);
                        break;
                    case AdGoodType.Mp:
                        AdRoleData.Mp += val;
                        break;
                    case AdGoodType.Luck:
                        AdRoleData.Luck += val;
                        break;
                    case AdGoodType.Attribute:
                        var attributeVal = val;
                        // Adds Count to the same four base properties of every hero.
                        foreach (var heroMgr in AdventureHeros)
                        {
                            AdRoleData.AddHeroPro(heroMgr.Config.GuidId, BaseProType.Atk, attributeVal);
                            AdRoleData.AddHeroPro(heroMgr.Config.GuidId, BaseProType.AttackSkep, attributeVal);
                            AdRoleData.AddHeroPro(heroMgr.Config.GuidId, BaseProType.MagicDef, attributeVal);
                            AdRoleData.AddHeroPro(heroMgr.Config.GuidId, BaseProType.MagicSkep, attributeVal);
                        }
                        break;
                    default:
                        // An unknown type throws partway through the list, and rewards handled
                        // earlier in the list stay applied.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
