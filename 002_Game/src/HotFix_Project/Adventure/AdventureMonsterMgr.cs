/*
 * Holds the live state of one map monster group and drives its look on the adventure map. InitData
 * builds one AdventureMonsterData per configured member, scaling stats by monster level, and adds
 * up the soul reward. Attack, OnHurt, RecoverHpWithTarget and OnDie change member hp and copy it
 * into StoreMonsterHp. That dictionary is serialized while MonsterDatas is not, and UpdateState
 * copies it back into MonsterDatas. Whether the map blank is shown depends on IsRemove, then
 * IsNeedActivate versus HasActivate, then a fog-of-war check, and each change goes through
 * AdventureViewMgr.SetBlankState.
 */
namespace HotFix_Project.Adventure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Assets.zScripts;
    using DG.Tweening;
    using FoW;
    using Game.Model;
    using HotFix_Project.Fight;
    using HotFix_Project.GameViewMgr;
    using HotFix_Project.Model.Middle;
    using ILRuntime.LitJson;
    using UnityEngine;
    using Random = System.Random;

    /// <summary>
    /// 怪物的数据
    /// </summary>
    public class AdventureMonsterMgr : AdventureBaseMgr
    {
        /// <summary>
        /// 管理的怪物的id
        /// </summary>
        public string MonsterId;

        /// <summary>
        /// 怪物死亡后回合计数 快速消亡
        /// </summary>
        public int DieRoundCount;

        /// <summary>
        /// 是否死亡
        /// </summary>
        public bool IsDead;

        /// <summary>
        /// Set by Attack and run when the animation's end event reaches OnAttackEnd, which then
        /// clears it.
        /// </summary>
        private System.Action _onAttackEnd;

        /// <summary>
        /// Set by Attack and run from the animation's hit event, so damage lands at the hit frame
        /// and not when the attack starts.
        /// </summary>
        private System.Action _onAttackHit;

        /// <summary>
        /// 是否领取过奖励
        /// </summary>
        public bool IsGetRewards = false;

        /// <summary>
        /// 怪物是否被删除
        /// </summary>
        public bool IsRemove = false;

        /// <summary>
        /// 是否激活了
        /// </summary>
        public bool HasActivate = false;

        /// <summary>
        /// 是否需要激活后才能看见
        /// </summary>
        public bool IsNeedActivate;

        /// <summary>
        /// Set by OnHurt and never cleared in this class; UpdateState uses it to keep an attacked
        /// neutral monster in the enemy colour.
        /// </summary>
        public bool IsBeAttack;

        /// <summary>
        /// Sum over members of the rarity soul value times the member's start count, built up in
        /// InitData.
        /// </summary>
        private int _getSoul;

        /// <summary>
        /// Total soul reward: the chapter's base soul plus the rarity part; with a base of 10 and
        /// _getSoul 15 it yields 25.
        /// </summary>
        public int GetSoul => Game.GameGloble.Data.GetGame().ChapterMonsterSoul[this.Config.Chapter] + _getSoul;

        /// <summary>
        /// Null when Config.StoryId is empty or no MapEventStory entry has that GuidId.
        /// </summary>
        public MapEventStoryDefine GetStoryDefine
        {
            get
            {
                MapEventStoryDefine def = null;

                //处理任务
                var n = this.Config.StoryId;
                if (!string.IsNullOrEmpty(n))
                {
                    def = Game.GameGloble.Data.MapEventStory.FirstOrDefault(p => p.GuidId == n);
                }

                return def;
            }
        }

        public MapMonster MapConfig;

        [JsonIgnore]
        public AdventureMonster AdventureMonster;

        public ChapterMonsterDefine Config;

        [JsonIgnore]
        public List<AdventureMonsterData> MonsterDatas;

        /// <summary>
        /// Hp per member Id, filled in InitData for every member, so the ContainsKey checks
        /// elsewhere find each Id made there; this is the hp that gets saved and restored.
        /// </summary>
        public Dictionary<string, int> StoreMonsterHp;

        [JsonIgnore]
        public HeroDefine CurShowHeroDefine;

        public AdventureBlankInfo AdventureBlankInfo;

        public bool IsNeedKill => this.MapConfig.IsNeedKill;

        /// <summary>
        /// True when the attack tip object is active; InitData turns it on only for
        /// EnemyWithCannotFighting and BossEnemy.
        /// </summary>
        public bool IsNeedFight => this.AdventureMonster.ObjAttackTip.activeInHierarchy;

        public MonsterType MonsterType => this.MapConfig.Type;

        private HeroState _state;

        public HeroState State
        {
            get
            {
                return this._state;
            }
            // Storing the state also switches the Spine animation on track 0; Hurt and Attack2
            // queue a looping Idle behind the one-shot clip, and any other state only stores the
            // value.
            set
            {
                this._state = value;
                switch (value)
                {
                    case HeroState.Idle:
                        this.AdventureMonster.SkeletonAnimation.AnimationState.SetAnimation(0, "Idle", true);
                        return;
                    case HeroState.Die:
                        this.AdventureMonster.SkeletonAnimation.AnimationState.SetAnimation(0, "Die", false);
                        return;
                    case HeroState.Hurt:
                        this.AdventureMonster.SkeletonAnimation.AnimationState.SetAnimation(0, "Hurt", false);
                        this.AdventureMonster.SkeletonAnimation.AnimationState.AddAnimation(0, "Idle", true, 0);
                        return;
                    case HeroState.Attack2:
                        this.AdventureMonster.SkeletonAnimation.AnimationState.SetAnimation(0, "Attack", false);
                        this.AdventureMonster.SkeletonAnimation.AnimationState.AddAnimation(0, "Idle", true, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Registers itself in the view manager's map under its blank before any config is set, so
        /// Config and MapConfig must be assigned before InitData.
        /// </summary>
        public AdventureMonsterMgr(AdventureBlankInfo monBlankInfo)
        {
            AdventureViewMgr.Instance.MapAdventureBaseMgrs.Add(monBlankInfo, this);
            this.AdventureBlankInfo = monBlankInfo;

            this.StoreMonsterHp = new Dictionary<string, int>();
            this.MonsterDatas = new List<AdventureMonsterData>();
        }

        /// <summary>
        /// Does nothing when Config is null. MonsterDatas and _getSoul are not cleared here, so a
        /// second call adds to what is already there.
        /// </summary>
        public void InitData(AdventureMonster monTarget)
        {
            if (this.Config == null)
            {
                return;
            }

            this.AdventureMonster = monTarget;
            // Wires the fighter animation's hit and end events to this instance's callbacks, which
            // Attack fills in.
            this.AdventureMonster.FighterAni.SetEvent();
            this.AdventureMonster.FighterAni.ActionAttackHit = OnAttackHit;
            this.AdventureMonster.FighterAni.ActionEndAttack = OnAttackEnd;

            this.PosX = this.MapConfig.X;
            this.PosY = this.MapConfig.Y;

            this.MonsterId = this.MapConfig.GuidId;

            this.MapDataBase = this.MapConfig;

            var str = this.Config.CastleLv;
            var lv = this.Config.MonsterLv;

            // Starts at -1 and rises only for non-empty names, so ids stay dense; Monsters {"",
            // "bA", "A"} gives ids "0A" and "1A", both using config "A".
            var index = -1;
            foreach (var roleName in this.Config.Monsters)
            {
                if (string.IsNullOrEmpty(roleName))
                {
                    continue;
                }

                index += 1;
                var data = new AdventureMonsterData();
                data.CurSkills = new Dictionary<string, int>();

                // Every 'b' is removed before the config lookup; the indexer throws if the
                // stripped name has no entry.
                var temp = roleName.Replace("b", "");

                var config = Game.GameGloble.MapHeroConfigsUseName[temp];

                // Interpolates from Source to Max by lv / MaxHeroLv in float, then truncates:
                // SourceAtk 10, MaxAtk 110, lv 5, MaxHeroLv 20 gives 100 * 5 / 20 = 25, so atk 35.
                var atkval = (float)(config.MaxAtk - config.SourceAtk) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var defval = (float)(config.MaxDef - config.SourceDef) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var spdval = (float)(config.MaxSpd - config.SourceSpd) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var powerval = (float)(config.MaxPower - config.SourcePower) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var hpval = (float)(config.MaxHp - config.SourceHp) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;

                var atk = config.SourceAtk + (int)atkval;
                var def = config.SourceDef + (int)defval;
                var spd = config.SourceSpd + (int)spdval;
                var power = config.SourcePower + (int)powerval;
                var perHp = config.SourceHp + (int)hpval;

                // A count of units, not raw hp; MaxHp below is count times per-unit hp, so 3 units
                // with PerHp 40 give 120.
                var hp = config.GetCurRecruitCount(str);

                data.Config = config;

                data.BaseAtk = atk;
                data.EquipAtk = config.EquipAtk;

                data.Def = def;
                data.Power = power;
                data.Spd = spd;

                data.PerHp = perHp;

                data.CurSkills = config.GetAllSkillInfo();
                data.Lv = lv;
                data.SourceName = roleName;

                data.StartCount = hp;
                data.MaxHp = hp * data.PerHp;
                data.Hp = data.MaxHp;

                data.Id = $"{index}{temp}";

                //血量只有被攻击过了 才会存储起来
                this.StoreMonsterHp[data.Id] = data.Hp;

                this.MonsterDatas.Add(data);

                var rareId = (int)data.Config.Rare;
                var num = data.StartCount;
                var getRareSoul = Game.GameGloble.Data.GetGame().ChapterMonsterRareSoul[rareId];
                this._getSoul += getRareSoul * num;
            }

            // Monsters that need activation start hidden and stay out of fog updates until
            // ActivateSelf runs.
            this.IsNeedActivate = AdventureViewMgr.Instance.CheckNeedActivate(this.MapDataBase.GuidId);
            if (this.IsNeedActivate)
            {
                //显示特定表现-隐藏
                AdventureViewMgr.Instance.SetBlankState(this.MyBlank, false);
            }

            switch (this.MapConfig.Type)
            {
                case MonsterType.Neutral:
                    this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorNeutral;
                    break;
                case MonsterType.EnemyWithCannotFighting:
                    this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorTreasure;
                    this.AdventureMonster.ObjAttackTip.SetActiveWhenNeeded(true);
                    break;
                case MonsterType.NormalEnemy:
                    this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorEnemy;
                    break;
                case MonsterType.BossEnemy:
                    this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorEnemy;
                    this.AdventureMonster.ObjAttackTip.SetActiveWhenNeeded(true);
                    break;
                case MonsterType.ChallengingEnemy:
                    this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorBoss;
                    break;
                default:
                    // Any type not listed stops initialisation with an exception.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// 做对话表现
        /// </summary>
        public void DoDialog(Action finish)
        {
            var role = AdventureViewMgr.Instance.CurAdRole;

            // Turns the monster and the role to face each other before the dialog, even when there
            // is no story.
            FixFace(role);
            var def = this.GetStoryDefine;
            if (def == null)
            {
                // With no story the callback runs at once, so callers always continue.
                finish?.Invoke();
                return;
            }

            AdventureEventMgrcs.ShowDialog(def.DialogGetTask, () => { finish?.Invoke(); });
        }

        /// <summary>
        /// ui更新，视野更新的时候 才需要同步怪物信息
        /// </summary>
        public void UpdateState()
        {
            // Restores member hp from the saved dictionary, which is the part of this object that
            // survives serialization.
            foreach (var monsterData in this.MonsterDatas)
            {
                if (this.StoreMonsterHp.ContainsKey(monsterData.Id))
                {
                    monsterData.Hp = this.StoreMonsterHp[monsterData.Id];
                }
            }

            //处于死亡状态 那么就会更新为永久死亡
            if (this.IsDead)
            {
                this.State = HeroState.Die;
            }

            //但凡后面要显示的 包括被攻击过了 都需要显示
            //已经售卖的 和被删除的 就不用显示了 但是要保存状态
            if (!this.IsNeedActivate)
            {
                // Activation-gated monsters are left alone here; ActivateSelf below shows them
                // through the fog check.
                AdventureViewMgr.Instance.SetBlankState(this.MyBlank, !this.IsRemove);
            }

            if (this.MonsterType == MonsterType.Neutral && this.IsBeAttack)
            {
                //怪物会变成红色 表示已经不再中立了 假装的
                this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorEnemy;
            }

            if (this.HasActivate)
            {
                // Forces a fresh fog check so an activated monster appears again after a reload.
                ActivateSelf();
            }
        }

        /// <summary>
        /// 新游戏要重置数据
        /// </summary>
        public void ReSetState()
        {
            // Clears all progress flags so the monster counts as alive, unrewarded and not yet
            // activated.
            this.IsDead = false;
            this.IsRemove = false;
            this.IsGetRewards = false;
            this.HasActivate = false;

            this.DieRoundCount = 0;

            this.State = HeroState.Idle;

            foreach (var monsterData in this.MonsterDatas)
            {
                // Refills each member and overwrites its saved hp, then shows the blank and saves
                // the whole record.
                monsterData.Hp = monsterData.MaxHp;
                if (this.StoreMonsterHp.ContainsKey(monsterData.Id))
                {
                    this.StoreMonsterHp[monsterData.Id] = monsterData.Hp;
                }
            }

            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, true);
            AdventureViewMgr.Instance.UpdateMonsterLoacalInfo(this);
            AdventureViewMgr.Instance.StoreAdMonsterInfoToLoacal();
        }

        public void ActivateSelf()
        {
            this.HasActivate = true;
            SetInFogState(true);
        }

        public void DoAttackPlayer(AdventureRoleMgr curAdRole, Action finish)
        {
            // Turns both figures to face each other, then starts the attack animation; damage and
            // finish wait for the animation events.
            FixFace(curAdRole);
            Attack(curAdRole, finish);
        }

        private void Attack(AdventureRoleMgr curAdRole, Action finish)
        {
            this.State = HeroState.Attack2;
            this._onAttackHit = () =>
            {
                //伤害计算
                var hurt = AdventureViewMgr.Instance.DoAttackDamage(curAdRole, this, false);
                curAdRole.OnHurt(hurt, this);
            };

            // Stored rather than called, so the caller's follow-up runs only once the attack
            // animation ends.
            this._onAttackEnd = finish;
        }

        public void OnRoundEndAction()
        {
            var cur = AdventureViewMgr.Instance.CurAdRole.Mover.CurSeat.PosXy;
            // A living monster does nothing at round end; a dead one counts rounds and removes
            // itself on the twelfth, once, guarded by IsRemove.
            if (this.IsDead)
            {
                this.DieRoundCount++;
                if (this.DieRoundCount >= 12)
                {
                    if (!this.IsRemove)
                    {
                        RemoveSelf();
                    }
                }
            }
        }

        /// <summary>
        /// 主角回合之外 回复怪物血量 可能会复活
        /// </summary>
        public void RecoverHpWithTarget(string id, int val, bool showAni = true, bool allowFuHuo = false)
        {
            // Zero heal is ignored; the member must exist both among the view's enemy hero items
            // and in MonsterDatas, or an error is logged.
            if (val == 0)
            {
                return;
            }

            var hero = AdventureViewMgr.Instance.View.HeroItemsEnemy.FirstOrDefault(p => p.Id == id);

            if (hero == null)
            {
                Debug.LogError($"找不到回复血量的英雄:{id}");
                return;
            }

            var targetData = this.MonsterDatas.FirstOrDefault(p => p.Id == id);
            if (targetData == null)
            {
                Debug.LogError($"targetData找不到回复血量的英雄:{id}");
                return;
            }

            // A member at full hp is skipped before AddHp, so no recover text shows either.
            if (targetData.Hp == targetData.MaxHp)
            {
                return;
            }

            // allowFuHuo is passed to AddHp, which decides whether a dead member may come back.
            targetData.AddHp(val, allowFuHuo);

            if (this.StoreMonsterHp.ContainsKey(id))
            {
                this.StoreMonsterHp[id] = targetData.Hp;
            }

            if (showAni)
            {
                // Floats the healed amount, not the hp actually gained, at the member's skeleton
                // position.
                FightHudMgr.ShowRecoverText(val, hero.Skeleton.transform.position);
            }
        }

        /// <summary>
        /// 被删除表现
        /// </summary>
        public void RemoveSelf()
        {
            // Marks the monster removed, hides its blank and saves; from now on SetInFogState
            // returns early.
            this.IsRemove = true;
            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, false);
            AdventureViewMgr.Instance.UpdateMonsterLoacalInfo(this);
            AdventureViewMgr.Instance.StoreAdMonsterInfoToLoacal();
        }

        private void FixFace(AdventureRoleMgr curRole)
        {
            // If the role is right of the monster, the role is flipped and the monster is not, and
            // the reverse when it is left. In the same column the monster takes the opposite of
            // the role's current flip.
            var pos = this.PosX;
            var curPos = curRole.Mover.CurSeat.PosXy.x;
            if (pos != curPos)
            {
                if (curPos > pos)
                {
                    curRole.Mover.SkeletonAnimation.skeleton.FlipX = true;
                    this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = false;
                }
                else
                {
                    curRole.Mover.SkeletonAnimation.skeleton.FlipX = false;
                    this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = true;
                }
            }
            else
            {
                var flip = curRole.Mover.SkeletonAnimation.skeleton.FlipX;
                this.AdventureMonster.SkeletonAnimation.skeleton.FlipX = !flip;
            }
        }

        public void OnHurt(List<HurtInfoSimple> dmgInfo, AdventureRoleMgr curAdRole)
        {
            // Plays the hurt animation once for the whole batch of damage entries.
            State = HeroState.Hurt;
            foreach (var dmg in dmgInfo)
            {
                var hurtId = dmg.HurtId;
                var val = dmg.Damage;
                // Misses and zero damage change nothing.
                if (val == 0 || dmg.IsMiss)
                {
                    continue;
                }

                var target = this.MonsterDatas.FirstOrDefault(p => p.Id == hurtId);

                // Members already dead take no more damage.
                if (target.IsDead)
                {
                    continue;
                }

                // Hp is not clamped here, and OnDie is not called; this method only records
                // damage.
                target.Hp -= val;

                if (this.StoreMonsterHp.ContainsKey(hurtId))
                {
                    this.StoreMonsterHp[hurtId] = target.Hp;
                }
            }

            // Any hit, even one where every entry missed, marks the monster attacked and turns a
            // neutral one to the enemy colour.
            this.IsBeAttack = true;
            if (this.MonsterType == MonsterType.Neutral)
            {
                //怪物会变成红色 表示已经不再中立了 假装的
                this.AdventureMonster.SpriteRenderer.color = this.AdventureMonster.ColorEnemy;
            }

            // Reads the attacker's hit type and CurShowHeroDefine's hurt type, so
            // CurShowHeroDefine must be set before damage is applied.
            PlayHurtAudio(curAdRole.Config);

            AdventureViewMgr.Instance.UpdateMonsterLoacalInfo(this);
            AdventureViewMgr.Instance.StoreAdMonsterInfoToLoacal();
        }

        public void PlayHurtAudio(RoleJobDefine config)
        {
            var self = config.TypeHit;
            var enemy = this.CurShowHeroDefine.TypeHurt;

            // These two hit types play one sound named after the attacker alone, whatever the
            // target.
            if (self.Contains("轻木质拳头") || self.Contains("木质铁锤类"))
            {
                AudioController.Play($"{self}-击中");
                return;
            }

            // Builds the sound id from the attacker's hit type and the target's hurt type, and
            // plays default_hit when no such id is registered.
            var id = $"{self}-击中-{enemy}";
            if (AudioController.IsValidAudioID(id))
            {
                AudioController.Play(id);
            }
            else
            {
                AudioController.Play("default_hit");
            }
        }

        public void OnDie()
        {
            IsDead = true;
            State = HeroState.Die;

            //死亡了 设置血量为0
            foreach (var monsterData in this.MonsterDatas)
            {
                // Zeroes every member and every saved entry so a reload restores the monster as
                // dead.
                monsterData.Hp = 0;
            }

            //这里也要改动
            foreach (var roleId in this.StoreMonsterHp.Keys.ToList())
            {
                this.StoreMonsterHp[roleId] = 0;
            }

            AdventureViewMgr.Instance.UpdateMonsterLoacalInfo(this);
            AdventureViewMgr.Instance.StoreAdMonsterInfoToLoacal();

            // Reports the kill to the view manager only after the dead state is saved.
            AdventureViewMgr.Instance.OnKillEnemy(this);
        }

        private void OnAttackHit()
        {
            this._onAttackHit?.Invoke();
        }

        private void OnAttackEnd()
        {
            // The finish callback runs while State is still Attack2; both callbacks are then
            // dropped so a later animation event fires nothing.
            this._onAttackEnd?.Invoke();
            this._onAttackEnd = null;
            this._onAttackHit = null;

            State = HeroState.Idle;
        }

        /// <summary>
        /// force re-queries fog and applies the result; without it the blank changes only when
        /// visibility flips. Removed monsters, and monsters that need activation but lack it, are
        /// left unchanged.
        /// </summary>
        public void SetInFogState(bool force)
        {
            //被删除后 需要强制剔除 不管是否在视野中
            if (this.IsRemove)
            {
                return;
            }

            if (this.IsNeedActivate && !this.HasActivate)
            {
                return;
            }

            if (force)
            {
                // IsInFog holds the negated fog query, so true means the position is out of fog
                // and the blank is shown.
                this.IsInFog = !FogOfWar.current.IsInFog(this.AdventureBlankInfo.transform.position, 0.2f);
                AdventureViewMgr.Instance.SetBlankState(this.MyBlank, this.IsInFog);
                return;
            }

            var val = !FogOfWar.current.IsInFog(this.AdventureBlankInfo.transform.position, 0.2f);
            if (val == this.IsInFog)
            {
                return;
            }

            this.IsInFog = val;
            AdventureViewMgr.Instance.SetBlankState(this.MyBlank, this.IsInFog);
        }

        public void ShowTip(bool show)
        {
            // Kills any running tween on the sprite first so fades don't stack, then fades alpha
            // to 1 or 0.4 over 0.4 seconds.
            this.AdventureMonster.SpriteRenderer.DOKill();
            this.AdventureMonster.SpriteRenderer.DOFade(show ? 1f : 0.4f, 0.4f);
        }
    }
}
