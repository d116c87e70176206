/*
 * Creates status effects and supplies the behaviour for each type. AddBuff builds a FightBuff,
 * assigns its start, clear and optional per-round callbacks according to the type, and passes it
 * to the target's AddBuff. Start callbacks set a flag on the target's FightHeroData, change stats
 * or attach SkillFunc hooks to the target's hurt, hit or death lists, and show a word icon in the
 * target's HUD. Clear callbacks undo those steps using saved amounts, the hooks recorded in the
 * buff's SkillFuncs and the effect objects stored on the buff. The speed taken by each petrify
 * buff is tracked in a dictionary until that buff clears.
 */
using Assets;
using Assets.zScripts;
using Game.Model;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// 战斗Buff管理器。
    /// </summary>
    public class FightBuffMgr
    {
        private static FightBuffMgr _instance;
        /// <summary>
        /// Keyed by the buff object rather than by the target, so each petrify instance gives back
        /// exactly the speed it took, even when one fighter carries more than one.
        /// </summary>
        private readonly Dictionary<FightBuff, int> _shiHuaSubSpd = new Dictionary<FightBuff, int>();
        /// <summary>
        /// Created on first access and shared by every fighter in every battle; it holds only the
        /// speed each petrify buff removed, until that buff clears.
        /// </summary>
        public static FightBuffMgr Instance
        {
            // The null-coalescing assignment creates the manager on the first read and returns the
            // stored one on every later read.
            get { return _instance ?? (_instance = new FightBuffMgr()); }
        }

        /// <summary> 清除一个buff </summary>
        public void ClearBuff(FightHeroMgr target, BuffType type)
        {
            // Delegates to the fighter, which owns its own buff list.
            target.ClearBuff(type);
        }

        /// <summary> 清除全部负面buff </summary>
        public void ClearAllDeBuff(FightHeroMgr target)
        {
            target.ClearAllDeBuff();
        }

        /// <summary> 显示负面BUFF提示 </summary>
        public void ShowBuffTip(FightHeroMgr target, BuffType type, bool show)
        {
            var spriteName = "";
            // Each listed type maps to one word sprite, and the same name is used both to show and
            // to find the icon when hiding it.
            switch (type)
            {
                case BuffType.d毒: spriteName = "buffWord毒"; break;
                case BuffType.d麻痹: spriteName = "buffWord麻"; break;
                case BuffType.d咒缚: spriteName = "buffWord咒"; break;
                case BuffType.d冰冻: spriteName = "buffWord冰"; break;
                case BuffType.d灼烧: spriteName = "buffWord炎"; break;
                case BuffType.d封印: spriteName = "buffWord封"; break;
                case BuffType.d解除: spriteName = "buffWord解"; break;
                case BuffType.d流血: spriteName = "buffWord血"; break;
                case BuffType.d鲜血咒缚: spriteName = "buffWord鲜血"; break;
                case BuffType.d眩晕: spriteName = "buffWord眩晕"; break;
                case BuffType.d石化: spriteName = "buffWord石化"; break;
            }
            // When the sprite is not available, the HUD is left unchanged for both showing and
            // hiding.
            if (!ResMgr.Intance.HaveSprite(spriteName))
            {
                return;
            }
            List<Image> images = target.FightHeroHud.BuffImages;
            int cnt = images.Count;
            // The HUD images act as a small pool. Showing fills the first inactive image, hiding
            // turns off the first active image whose sprite name matches, and each stops after one
            // change. If every image is already active, the new tip is not shown.
            for (int i = 0; i < cnt; i++)
            {
                var img = images[i];
                if (show)
                {
                    // 如果没有显示就显示它
                    if (!img.gameObject.activeSelf)
                    {
                        ResMgr.Intance.SetSprite(img, spriteName);
                        img.gameObject.SetActiveWhenNeeded(true);
                        break;
                    }

                }
                else
                {
                    // 如果是显示的，而且当前是type类型就去掉
                    if (img.gameObject.activeSelf && string.Equals(img.sprite.name, spriteName))
                    {
                        img.gameObject.SetActiveWhenNeeded(false);
                        break;
                    }
                }
            }

        }

        /// <summary> 隐藏全部BUFF提示 </summary>
        public void HideAllBuffTips()
        {
            // Clears every HUD on both the player and enemy side, not just one fighter's icons.
            foreach (FightHeroHud bar in U3dFightMgr.Instance.PlayerHeroHuds)
            {
                bar.Clear();
            }
            foreach (FightHeroHud bar in U3dFightMgr.Instance.EnemyHeroHuds)
            {
                bar.Clear();
            }
        }

        /// <summary> 添加一个BUFF </summary>
        public FightBuff AddBuff(FightHeroMgr target, BuffType type, int val, FightHeroMgr user, int duration = 0)
        {
            var buff = new FightBuff(target, type, val, user);
            // Durations of zero or less skip SetDuration, so the buff only ends when Clear is
            // called.
            if (duration > 0)
            {
                buff.SetDuration(duration);
            }
            // Types without a case get no callbacks. Only poison, ice and burn also tick each
            // round through BuffDamageEveryGo.
            switch (type)
            {
                case BuffType.d毒:
                    buff.ActionGo = BuffZhongDu;
                    buff.ActionClear = BuffZhongDuClear;
                    buff.ActionEveyRoundGo = BuffDamageEveryGo;
                    break;
                case BuffType.d麻痹:
                    buff.ActionGo = BuffMaBi;
                    buff.ActionClear = BuffMaBiClear;
                    break;
                case BuffType.d咒缚:
                    buff.ActionGo = BuffZuZhou;
                    buff.ActionClear = BuffZuZhouClear;
                    break;
                case BuffType.d冰冻:
                    buff.ActionGo = BuffBingDong;
                    buff.ActionClear = BuffBingDongClear;
                    buff.ActionEveyRoundGo = BuffDamageEveryGo;
                    break;
                case BuffType.d灼烧:
                    buff.ActionGo = BuffZhuoShao;
                    buff.ActionClear = BuffZhuoShaoClear;
                    buff.ActionEveyRoundGo = BuffDamageEveryGo;
                    break;
                case BuffType.d封印:
                    buff.ActionGo = BuffFengYin;
                    buff.ActionClear = BuffFengYinClear;
                    break;
                case BuffType.d解除:
                    buff.ActionGo = BuffJieChu;
                    buff.ActionClear = BuffJieChuClear;
                    break;
                case BuffType.d流血:
                    buff.ActionGo = BuffLiuXue;
                    buff.ActionClear = BuffLiuXueClear;
                    break;
                case BuffType.d鲜血咒缚:
                    buff.ActionGo = BuffXianXueZuZhou;
                    buff.ActionClear = BuffXianXueZuZhouClear;
                    break;
                case BuffType.d眩晕:
                    buff.ActionGo = BuffXuanYun;
                    buff.ActionClear = BuffXuanYunClear;
                    break;
                case BuffType.d石化:
                    buff.ActionGo = BuffShiHua;
                    buff.ActionClear = BuffShiHuaClear;
                    break;
            }
            // Returns whatever the target's AddBuff yields for this new buff.
            return target.AddBuff(buff);
        }

        /// <summary> 造成BUFF伤害，如毒，灼烧，冰冻 </summary>
        public void BuffDamageEveryGo(FightHeroMgr target, FightBuff buff)
        {
            // A value of zero deals no tick. The damage comes from FightHelp.GetBuffDamage and is
            // applied to the buff's own Target, not to the target argument.
            if (buff.Val == 0)
            {
                return;
            }
            FightHeroMgr hurter = buff.Target;
            HurtInfo hurtInfo = FightHelp.GetBuffDamage(hurter, buff);
            if (buff.Type == BuffType.d灼烧 && !FightMainMgr.Instance.CurIsNight)
            {
                // 白天灼烧效果还要增加20%
                int addDmg = Mathf.RoundToInt(hurtInfo.Damage * 0.2f);
                hurtInfo.Damage += addDmg;
            }
            // The tick goes through the fighter's buff-hurt path rather than through a normal
            // attack.
            hurter.OnBuffHurt(hurtInfo);
        }

        /// <summary> 诅咒buff，减速降攻降防降魔。 </summary>
        public void BuffZuZhou(FightHeroMgr target, FightBuff buff)
        {
            // The flag turns a second curse start into a no-op, so the stat cut is never stacked.
            if (target.FightHeroData.DebuffZuZhou)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d咒缚, true);
            target.FightHeroData.DebuffZuZhou = true;
            // Each call lowers the stat by Val percent. The returned amounts are saved, and the
            // clear callback adds their negation to undo them.
            int subAtk = FightSkillAction.Instance.AddAtkPercent(target, -buff.Val, true);
            int subDef = FightSkillAction.Instance.AddDefPercent(target, -buff.Val, true);
            int subSpd = FightSkillAction.Instance.AddSpdPercent(target, -buff.Val, true);
            int subMag = FightSkillAction.Instance.AddMagPercent(target, -buff.Val, true);
            // 保存下来等会儿减回来
            target.FightHeroData.ZuZhouSubAtk = subAtk;
            target.FightHeroData.ZuZhouSubDef = subDef;
            target.FightHeroData.ZuZhouSubSpd = subSpd;
            target.FightHeroData.ZuZhouSubMag = subMag;
        }

        /// <summary> 诅咒buff，减速降攻降防降魔。 </summary>
        public void BuffZuZhouClear(FightHeroMgr target, FightBuff buff)
        {
            if (!target.FightHeroData.DebuffZuZhou)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d咒缚, false);
            target.FightHeroData.DebuffZuZhou = false;
            // The restore uses the saved amounts rather than recomputing percentages, so stat
            // changes made in the meantime do not alter how much is given back.
            int subAtk = target.FightHeroData.ZuZhouSubAtk;
            int subDef = target.FightHeroData.ZuZhouSubDef;
            int subSpd = target.FightHeroData.ZuZhouSubSpd;
            int subMag = target.FightHeroData.ZuZhouSubMag;
            FightSkillAction.Instance.AddAtk(target, -subAtk);
            FightSkillAction.Instance.AddDef(target, -subDef);
            FightSkillAction.Instance.AddSpd(target, -subSpd);
            FightSkillAction.Instance.AddPower(target, -subMag);
            // The saved amounts are reset so the next curse on this fighter stores fresh values.
            target.FightHeroData.ZuZhouSubAtk = 0;
            target.FightHeroData.ZuZhouSubDef = 0;
            target.FightHeroData.ZuZhouSubSpd = 0;
            target.FightHeroData.ZuZhouSubMag = 0;
            buff.SkillFuncs.Clear();
        }

        /// <summary> 麻痹buff </summary>
        public void BuffMaBi(FightHeroMgr target, FightBuff buff)
        {
            // Paralysis here only sets the flag and shows the icon; the flag check makes a repeat
            // start a no-op.
            if (target.FightHeroData.DebuffMaBi)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d麻痹, true);
            target.FightHeroData.DebuffMaBi = true;
        }

        /// <summary> 麻痹buff </summary>
        public void BuffMaBiClear(FightHeroMgr target, FightBuff buff)
        {
            // Clearing is skipped when the flag is already off, so a repeated clear does not hide
            // another icon.
            if (!target.FightHeroData.DebuffMaBi)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d麻痹, false);
            target.FightHeroData.DebuffMaBi = false;
        }
        
        /// <summary>
        /// 中毒BUFF
        /// </summary>
        public void BuffZhongDu(FightHeroMgr target, FightBuff buff)
        {
            // DebuffValueDu is the live value the hooks below read, so when AddValue raises it,
            // hooks that are already attached grow stronger as well.
            ShowBuffTip(target, BuffType.d毒, true);
            target.FightHeroData.DebuffDu = true;
            target.FightHeroData.DebuffValueDu = buff.Val;

            // 受到伤害时 伤害加深
            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.Self, true);
            skillFunc.SkillName = "伤害加深";
            // Runs before the poisoned fighter takes a hit and enlarges that hit by DebuffValueDu
            // percent. Example: 40 damage with value 25 gains RoundToInt(10) = 10. Returns false
            // once the value is zero.
            skillFunc.Skill = (hurter, val2) =>
            {
                if (hurter.FightHeroData.DebuffValueDu == 0)
                {
                    return false;
                }
                var damage = hurter.FightHeroData.LastHurtInfo;
                var addDmg = Mathf.RoundToInt(damage.Damage * hurter.FightHeroData.DebuffValueDu * 0.01f);
                damage.Damage += addDmg;
                return true;
            };
            target.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
            // 死亡时 状态传染
            skillFunc = new SkillFunc(target, buff.Val, SkillTarget.NearPartner, true);
            skillFunc.SkillName = "死亡感染";
            // Runs when the poisoned fighter dies, for its NearPartner targets. Each target,
            // unless it has YiChangNaiXing set, gets poison at the dead fighter's current value,
            // credited to the original user, together with a visual effect.
            skillFunc.Skill = (hurter, val2) =>
            {
                if (target.FightHeroData.DebuffValueDu == 0)
                {
                    return false;
                }
                if (hurter.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                // No duration is passed, so the spread poison does not count down by rounds.
                AddBuff(hurter, BuffType.d毒, target.FightHeroData.DebuffValueDu, buff.User);
                FxMgr.CreatSkillFx("Fx_毒化攻击", hurter);
                return true;
            };
            target.SkillFuncsOnSelfDie.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
        }

        /// <summary>
        /// 中毒BUFF.Clear
        /// </summary>
        public void BuffZhongDuClear(FightHeroMgr target, FightBuff buff)
        {
            if (!target.FightHeroData.DebuffDu)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d毒, false);
            target.FightHeroData.DebuffDu = false;
            target.FightHeroData.DebuffValueDu = 0;

            // 消除关联技能
            foreach (var skillFunc in buff.SkillFuncs)
            {
                // One poison buff's hooks sit in both the hurt-before and death lists, so each
                // hook is removed from whichever list contains it.
                if (target.SkillFuncsOnSelfHurtBefore.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfHurtBefore.Remove(skillFunc);
                }
                if (target.SkillFuncsOnSelfDie.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfDie.Remove(skillFunc);
                }
            }

            // Emptying SkillFuncs leaves a later clear of this buff with no hooks to remove.
            buff.SkillFuncs.Clear();
        }

        /// <summary> 冰冻BUFF </summary>
        public void BuffBingDong(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d冰冻, true);
            target.FightHeroData.DebuffIce = true;
            target.FightHeroData.DebuffValueIce = buff.Val;

            // The hook is attached to the frozen fighter's own outgoing hits, not to hits it
            // receives.
            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.Self, true);
            skillFunc.SkillName = "伤害减弱";
            // Shrinks the hit by DebuffValueIce percent, and the cast truncates. Example: 55
            // damage at value 50 becomes (int)27.5 = 27. Returns false once the value is zero.
            skillFunc.Skill = (hurter, val2) =>
            {
                if (hurter.FightHeroData.DebuffValueIce == 0)
                {
                    return false;
                }
                var hitInfo = hurter.FightHeroData.LastHitInfo;
                int reduceDamge = hitInfo.Damage;
                hitInfo.Damage = (int)(reduceDamge * (1 - hurter.FightHeroData.DebuffValueIce * 0.01f));
                return true;
            };
            target.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
        }

        /// <summary> 冰冻BUFF.Clear </summary>
        public void BuffBingDongClear(FightHeroMgr target, FightBuff buff)
        {
            // Guarded by the flag, so clearing an ice buff that is not active changes nothing.
            if (!target.FightHeroData.DebuffIce)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d冰冻, false);
            target.FightHeroData.DebuffIce = false;
            target.FightHeroData.DebuffValueIce = 0;

            // 消除关联技能
            foreach (var skillFunc in buff.SkillFuncs)
            {
                // Only the hit-before list is searched, because that is the only list the ice
                // start callback adds to.
                if (target.SkillFuncsOnHitEnemyBefore.Contains(skillFunc))
                {
                    target.SkillFuncsOnHitEnemyBefore.Remove(skillFunc);
                }
            }

            buff.SkillFuncs.Clear();
        }

        /// <summary> 灼烧BUFF </summary>
        public void BuffZhuoShao(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d灼烧, true);
            target.FightHeroData.DebuffFire = true;
            target.FightHeroData.DebuffValueFire = buff.Val;

            // 死亡时 自爆伤害周围队友
            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.NearPartner, true);
            skillFunc.SkillName = "死亡自爆";
            skillFunc.Skill = (hurter, val2) =>
            {
                var hurtInfo = FightHelp.GetBuffDamage(hurter, buff);
                hurtInfo.Damage *= 2;
                hurter.OnBuffHurt(hurtInfo);
                return true;
            };
            target.SkillFuncsOnSelfDie.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
        }

        /// <summary> 灼烧BUFF.Clear </summary>
        public void BuffZhuoShaoClear(FightHeroMgr target, FightBuff buff)
        {
            // Guarded by the flag, like the other clears, so a second clear is a no-op.
            if (!target.FightHeroData.DebuffFire)
            {
                return;
            }

            ShowBuffTip(target, BuffType.d灼烧, false);
            target.FightHeroData.DebuffFire = false;
            target.FightHeroData.DebuffValueFire = 0;

            // 消除关联技能
            foreach (var skillFunc in buff.SkillFuncs)
            {
                // Both the death and hurt-after lists are searched for each hook this buff
                // recorded.
                if (target.SkillFuncsOnSelfDie.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfDie.Remove(skillFunc);
                }
                if (target.SkillFuncsOnSelfHurtAfter.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfHurtAfter.Remove(skillFunc);
                }
            }
            buff.SkillFuncs.Clear();
        }

        /// <summary> 封印BUFF </summary>
        public void BuffFengYin(FightHeroMgr target, FightBuff buff)
        {
            // Seal only sets the flag and shows the icon; the flag check makes a repeat start a
            // no-op.
            if (target.FightHeroData.DebuffBeFengYin)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d封印, true);
            target.FightHeroData.DebuffBeFengYin = true;
        }

        /// <summary> 封印BUFF.Clear </summary>
        public void BuffFengYinClear(FightHeroMgr target, FightBuff buff)
        {
            // The flag guard means the icon is hidden only when the seal is actually active.
            if (!target.FightHeroData.DebuffBeFengYin)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d封印, false);
            target.FightHeroData.DebuffBeFengYin = false;
        }

        /// <summary> 解除BUFF </summary>
        public void BuffJieChu(FightHeroMgr target, FightBuff buff)
        {
            // The flag guard keeps the ProAdd bonuses from being subtracted twice.
            if (target.FightHeroData.DebuffBeJieChu)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d解除, true);
            target.FightHeroData.DebuffBeJieChu = true;
            // Strips the fighter's ProAdd bonuses by subtracting their current values.
            int subAtk = target.FightHeroData.ProAddAtk;
            int subDef = target.FightHeroData.ProAddDef;
            int subSpd = target.FightHeroData.ProAddSpd;
            int subMag = target.FightHeroData.ProAddPower;
            FightSkillAction.Instance.AddAtk(target, -subAtk);
            FightSkillAction.Instance.AddDef(target, -subDef);
            FightSkillAction.Instance.AddSpd(target, -subSpd);
            FightSkillAction.Instance.AddPower(target, -subMag);
        }

        /// <summary> 解除BUFF.Clear </summary>
        public void BuffJieChuClear(FightHeroMgr target, FightBuff buff)
        {
            if (!target.FightHeroData.DebuffBeJieChu)
            {
                return;
            }
            ShowBuffTip(target, BuffType.d解除, false);
            target.FightHeroData.DebuffBeJieChu = false;
            // The ProAdd fields are read again at clear time, so the amounts added back are
            // whatever those fields hold now, which is not necessarily what was subtracted.
            int subAtk = target.FightHeroData.ProAddAtk;
            int subDef = target.FightHeroData.ProAddDef;
            int subSpd = target.FightHeroData.ProAddSpd;
            int subMag = target.FightHeroData.ProAddPower;
            FightSkillAction.Instance.AddAtk(target, subAtk);
            FightSkillAction.Instance.AddDef(target, subDef);
            FightSkillAction.Instance.AddSpd(target, subSpd);
            FightSkillAction.Instance.AddPower(target, subMag);
            buff.SkillFuncs.Clear();
        }

        /// <summary> 流血buff </summary>
        public void BuffLiuXue(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d流血, true);
            target.FightHeroData.DebuffLiuXue = true;

            // 被攻击时
            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.Self, true);
            // Runs after the bleeding fighter is hurt. It heals the attacker found through
            // LastHurtInfo.Attacker, not the bleeding fighter.
            skillFunc.SkillName = "攻击流血吸血";
            skillFunc.Skill = (hurter, val2) =>
            {
                var hurterData = hurter.FightHeroData;
                HurtInfo hurtInfo = hurterData.LastHurtInfo;
                FightBlank fightBlank = hurtInfo.Attacker;

                // 治疗加给攻击者身上，免得给自己吸血存在异常数据的问题。
                FightHeroMgr attackerMgr = FightMainMgr.Instance.GetMapHeroMgr(fightBlank.CurHero);

                int damage = hurtInfo.Damage;
                // Caps the value at 26 percent and writes the capped value back into buff.Val.
                // Example: Val 30 becomes 26, and 50 damage heals the attacker CeilToInt(13) = 13.
                buff.Val = Mathf.Min(buff.Val, 26);
                int recover = Mathf.CeilToInt(damage * buff.Val * 0.01f);

                // 造成这个伤害的人，受到这个治疗，不是自己哦
                var attackerInfo = new HurtInfo(attackerMgr.FightHeroData.Count);
                attackerInfo.Attacker = fightBlank;
                attackerInfo.Hurter = fightBlank;
                attackerInfo.Damage = recover;
                attackerMgr.OnRecover(attackerInfo);

                return true;
            };
            target.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
        }

        /// <summary> 流血buff.Clear </summary>
        public void BuffLiuXueClear(FightHeroMgr target, FightBuff buff)
        {
            // There is no flag guard here, so every call hides one matching icon and removes this
            // buff's hooks.
            target.FightHeroData.DebuffLiuXue = false;
            ShowBuffTip(target, BuffType.d流血, false);
            foreach (var skillFunc in buff.SkillFuncs)
            {
                if (target.SkillFuncsOnSelfHurtAfter.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfHurtAfter.Remove(skillFunc);
                }
            }

            buff.SkillFuncs.Clear();
        }

        /// <summary> 鲜血诅咒buff </summary>
        public void BuffXianXueZuZhou(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d鲜血咒缚, true);
            target.FightHeroData.DebuffXianXueZuZhou = true;
            // This hook runs on the cursed fighter's death and heals its killer, taken from
            // LastHurtInfo.Attacker, by a share of the dead fighter's max hp.
            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.Self, true);
            skillFunc.SkillName = "鲜血诅咒死亡敌人回血";
            skillFunc.Skill = (hurter, val2) =>
            {
                var hurterData = hurter.FightHeroData;
                HurtInfo hurtInfo = hurterData.LastHurtInfo;
                FightBlank fightBlank = hurtInfo.Attacker;
                FightHeroMgr attackerHero = FightMainMgr.Instance.GetMapHeroMgr(fightBlank.CurHero);

                // 治疗加给攻击者身上，免得给自己吸血存在异常数据的问题。
                int maxHp = hurterData.Maxhp;
                // Capped at 51 percent and written back into buff.Val. Example: Val 60 becomes 51,
                // so a fighter with 2000 max hp heals its killer about 1020, truncated by the int
                // cast.
                buff.Val = Mathf.Min(buff.Val, 51);
                float recover = maxHp * buff.Val * 0.01f;

                // 造成这个伤害的人，受到这个治疗，不是自己哦
                var attackerInfo = new HurtInfo(attackerHero.FightHeroData.Count);
                attackerInfo.Attacker = fightBlank;
                attackerInfo.Hurter = fightBlank;
                attackerInfo.Damage = (int)recover;
                attackerHero.OnRecover(attackerInfo);
                return true;
            };
            target.SkillFuncsOnSelfDie.Add(skillFunc);
            buff.SkillFuncs.Add(skillFunc);
        }

        /// <summary> 鲜血诅咒buff.Clear </summary>
        public void BuffXianXueZuZhouClear(FightHeroMgr target, FightBuff buff)
        {
            // Only the death list is searched, because that is where the start callback put its
            // hook.
            target.FightHeroData.DebuffXianXueZuZhou = false;
            ShowBuffTip(target, BuffType.d鲜血咒缚, false);
            foreach (var skillFunc in buff.SkillFuncs)
            {
                if (target.SkillFuncsOnSelfDie.Contains(skillFunc))
                {
                    target.SkillFuncsOnSelfDie.Remove(skillFunc);
                }
            }

            buff.SkillFuncs.Clear();
        }

        /// <summary> 眩晕buff </summary>
        public void BuffXuanYun(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d眩晕, true);
            // Stun blocks active attacks through LimitActiveAttack rather than through a Debuff
            // flag, so a repeat start is not guarded.
            target.FightHeroData.LimitActiveAttack = true;
            var fx = FxMgr.CreatSkillFx("Fx_眩晕buff", target, true);
            // The effect is kept on both the buff and the fighter, and is parented to the hero
            // model so that it follows it.
            if (fx)
            {
                buff.StoreFx.Add(fx);
                target.StoreBuffFx.Add(fx);
                fx.transform.SetParent(target.U3DHero.transform);
            }
        }

        /// <summary> 眩晕buff </summary>
        public void BuffXuanYunClear(FightHeroMgr target, FightBuff buff)
        {
            target.FightHeroData.LimitActiveAttack = false;
            ShowBuffTip(target, BuffType.d眩晕, false);

            // The buff's stored effects go back to the pool; the fighter's StoreBuffFx list is not
            // touched here.
            foreach (GameObject fx in buff.StoreFx)
            {
                PoolManager.Instance.UnSpawn(fx);
            }
            buff.SkillFuncs.Clear();
        }

        /// <summary> 石化buff </summary>
        public void BuffShiHua(FightHeroMgr target, FightBuff buff)
        {
            ShowBuffTip(target, BuffType.d石化, true);

            var skillFunc = new SkillFunc(target, buff.Val, SkillTarget.Self, true);
            skillFunc.SkillName = "石化";
            // Petrify blocks movement and cuts speed by Val percent of the current Spd.
            target.FightHeroData.LimitMove = true;
            // Example: speed 200 at Val 50 gives (int)(200 * 50 * 0.01f) = 100 taken off.
            int addSpd = (int)(target.FightHeroData.Spd * buff.Val * 0.01f);
            FightSkillAction.Instance.AddSpd(target, -addSpd);
            int prevSpd;
            // Adds to any amount already recorded for this same buff, so repeated starts are all
            // given back together on clear.
            _shiHuaSubSpd.TryGetValue(buff, out prevSpd);
            _shiHuaSubSpd[buff] = prevSpd + addSpd;
            var fx = FxMgr.CreatSkillFx("Fx_石化buff", target, true);
            if (fx)
            {
                buff.StoreFx.Add(fx);
                target.StoreBuffFx.Add(fx);
                fx.transform.SetParent(target.U3DHero.transform);
            }
        }

        /// <summary> 石化buff </summary>
        public void BuffShiHuaClear(FightHeroMgr target, FightBuff buff)
        {
            target.FightHeroData.LimitMove = false;
            int subSpd;
            // Only the recorded amount is returned, and the entry is removed so the shared
            // dictionary stops holding the buff.
            if (_shiHuaSubSpd.TryGetValue(buff, out subSpd))
            {
                FightSkillAction.Instance.AddSpd(target, subSpd);
                _shiHuaSubSpd.Remove(buff);
            }
            ShowBuffTip(target, BuffType.d石化, false);

            // The stored effects are returned to the pool in the same way as for stun.
            foreach (GameObject fx in buff.StoreFx)
            {
                PoolManager.Instance.UnSpawn(fx);
            }
            buff.SkillFuncs.Clear();
        }
    }
}
