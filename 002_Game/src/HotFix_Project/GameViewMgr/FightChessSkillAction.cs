/*
 * Attaches each chess character's class skills to a fight hero. A lazily created singleton maps
 * every Character value to a setup method, and GetSkill runs the one that matches the hero's
 * character. Each setup builds SkillFunc objects whose lambdas change the hero's data or the
 * damage in LastHitInfo or LastHurtInfo in place. The setups add these objects to the hero's hook
 * lists for fight start, before hitting, before being hurt, or sun start and end. Each lambda
 * returns false when its condition fails and true otherwise; the setups for 炮 and 马 add nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using HotFix_Project.Fight;
namespace HotFix_Project.GameViewMgr
{
    public class FightChessSkillAction
    {
        private static FightChessSkillAction _instance;

        public static FightChessSkillAction Instance
        {
            // Created on the first access, and the constructor fills the dictionary right away.
            get { return _instance ?? (_instance = new FightChessSkillAction()); }
        }
        public FightChessSkillAction()
        {
            InitSkill();
        }

        public Dictionary<Game.Model.Character, Action<FightHeroMgr>> SkillDictionary;
        /// <summary>
        /// A character with no entry makes the dictionary indexer throw KeyNotFoundException.
        /// Running it twice for one hero adds the hooks twice, except for 弓, which checks for its
        /// skill by name.
        /// </summary>
        public void GetSkill(FightHeroMgr heroMgr)
        {
            var skill = heroMgr.FightHeroData.Character;
            SkillDictionary[skill](heroMgr);
        }

        void InitSkill()
        {
            SkillDictionary = new Dictionary<Game.Model.Character, Action<FightHeroMgr>>();
            SkillDictionary.Add(Game.Model.Character.车, SkillChe);
            SkillDictionary.Add(Game.Model.Character.兵, SkillBing);
            SkillDictionary.Add(Game.Model.Character.刺, SkillCi);
            SkillDictionary.Add(Game.Model.Character.士, SkillShi);
            SkillDictionary.Add(Game.Model.Character.弓, SkillGong);
            SkillDictionary.Add(Game.Model.Character.炮, SkillPao);
            SkillDictionary.Add(Game.Model.Character.王, SkillWang);
            SkillDictionary.Add(Game.Model.Character.相, SkillXiang);
            SkillDictionary.Add(Game.Model.Character.马, SkillMa);
        }
        /// <summary>
        /// Adds 0.5% damage for each point of MoveBlankCount plus JvDaShenQu, with the result
        /// truncated; for a 200 hit with 3 and 1, it adds 200 × 4 × 0.005 = 4, giving 204.
        /// </summary>
        void SkillChe(FightHeroMgr obj)
        {
            SkillFunc fun = new SkillFunc(obj, 0, SkillTarget.Self);
            fun.SkillName = "职业技能";
            fun.Skill = (target, val) =>
            {
                var moveBlankCount = target.FightHeroData.MoveBlankCount;
                var info = target.FightHeroData.LastHitInfo;
                var add = (int)(info.Damage * (moveBlankCount + target.FightHeroData.JvDaShenQu) * 0.005);
                info.Damage += add;
                return true;
            };
            obj.SkillFuncsOnHitEnemyBeforeCharact.Add(fun);
        }

        /// <summary>
        /// The hit hook doubles the damage when the current target is a boss, reading the
        /// attacker's own LastHitInfo. At fight start Maxhp rises by a truncated 15%, so 1000
        /// becomes 1150.
        /// </summary>
        void SkillBing(FightHeroMgr obj)
        {
            //添加王攻击加成
            SkillFunc func =
                new SkillFunc(obj, 0, SkillTarget.MyCurTarget);
            func.SkillName = "王座特攻";
            func.MySkillType = SkillType.AddDamage;
            func.Skill = (target, val) =>
            {
                if (!target.FightHeroData.IsBoss)
                {
                    return false;
                }
                var info = obj.FightHeroData.LastHitInfo;
                var add = info.Damage;
                info.Damage += add;
                obj.TriggerCharactSkillTip(string.Format("{0}", (func.SkillName)));
                return true;

            };
            obj.SkillFuncsOnHitEnemyBefore.Add(func);

            SkillFunc fun2 = new SkillFunc(obj, 0, SkillTarget.Self);
            fun2.Skill = (target, val) =>
            {
                var add = (int)(target.FightHeroData.Maxhp * 0.15f);
                target.FightHeroData.Maxhp += add;
                return true;
            };
            obj.SkillFuncsOnFightStart.Add(fun2);
        }
        /// <summary>
        /// The hit hook only works at night and when MyLastFightBlank is set and differs from the
        /// current blank. It adds a rounded-up 25% (90 becomes 113) and sets the no-counter and
        /// no-dodge flags. The same move-range hook runs at sun start and at sun end, setting the
        /// night range or the default range for 刺.
        /// </summary>
        void SkillCi(FightHeroMgr obj)
        {
            SkillFunc skillFunc =
              new SkillFunc(obj, 0, SkillTarget.MyCurTarget);
            skillFunc.SkillName = "奇袭攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }
                if (obj.MyLastFightBlank == null || obj.MyLastFightBlank == obj.MyFightBlank)
                {
                    return false;
                }
                var info = obj.FightHeroData.LastHitInfo;
                info.DontFanji = true;
                info.DontShanBi = true;
                float add = info.Damage * 0.25f;
                info.Damage += Mathf.CeilToInt(add);
                obj.TriggerCharactSkillTip((skillFunc.SkillName));
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc func = new SkillFunc(obj, 0, SkillTarget.Self);
            func.SkillName = "夜间潜行";
            func.Skill = (target, val) =>
            {
                if (FightMainMgr.Instance.CurIsNight)
                {
                    obj.FightHeroData.MoveRange = FightConst.CiKeNightMoveRange;
                    return true;
                }
                else {
                    obj.FightHeroData.MoveRange = FightConst.MovePath[Game.Model.Character.刺];
                    return false;
                }
            };
            obj.SkillFuncsOnSunStart.Add(func);
            obj.SkillFuncsOnSunEnd.Add(func);
        }
        void SkillShi(FightHeroMgr obj)
        {
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self);
            skillFunc.SkillName = "职业技能";
            // The flag is set at setup time, not inside a hook.
            obj.FightHeroData.CanChaoFeng = true;
            skillFunc.Skill = (target, val) =>
            {
                // Only hits flagged GongJiYuanGe are reduced, to a truncated 65%, so 100 becomes
                // 65.
                var info = target.FightHeroData.LastHurtInfo;
                if (info.GongJiYuanGe)
                {
                    info.Damage = (int)(info.Damage * 0.65f);
                    obj.TriggerCharactSkillTip("远隔减免");
                }
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }
        void SkillGong(FightHeroMgr obj)
        {
            // A hero that already has 远隔攻击 gets neither of the two hooks below a second time.
            if (obj.SkillFuncsAll.Exists((p) => p.SkillName == "远隔攻击"))
            {
                return;//不重复添加
            }
            SkillFunc skillFunc =
                new SkillFunc(obj, 0, SkillTarget.Self);
            skillFunc.SkillName = "远隔攻击";
            skillFunc.Skill = (target, val) =>
            {
                // The ranged flag is not set when any nearby enemy has WuXiaoYuanGe.
                if (FightHelp.GetNearEnemys(target).Exists(p => p.FightHeroData.WuXiaoYuanGe))
                    return false;
                obj.FightHeroData.LastHitInfo.GongJiYuanGe = true;
                obj.TriggerCharactSkillTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);

            //添加相特攻 加成伤害
            SkillFunc func =
                new SkillFunc(obj, 0, SkillTarget.MyCurTarget);
            func.SkillName = "相兵特攻";
            func.MySkillType = SkillType.AddDamage;
            func.Skill = (target, val) =>
            {
                // Only targets whose character is 相 take the extra 25%, rounded up, so a 90 hit
                // becomes 113.
                if (target.FightHeroData.Character != Game.Model.Character.相)
                {
                    return false;
                }
                var info = obj.FightHeroData.LastHitInfo;
                var add = Mathf.CeilToInt(info.Damage * 0.25f);
                info.Damage += add;
                obj.TriggerCharactSkillTip(string.Format("{0}", (func.SkillName)));
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(func);
        }
        void SkillPao(FightHeroMgr obj)
        {

        }
        void SkillWang(FightHeroMgr obj)
        {
            SkillFunc skillFunc =
               new SkillFunc(obj, 0, SkillTarget.Self);
            skillFunc.SkillName = "王座守护";
            skillFunc.Skill = (target, val) =>
            {
                // The check reads the owner's IsBoss flag, so non-boss heroes get no reduction.
                if (!obj.FightHeroData.IsBoss)
                { 
                    return false;
                }
                var info = target.FightHeroData.LastHurtInfo;
                // The truncated quarter is subtracted from the incoming damage, so 101 loses 25
                // and becomes 76.
                var add = (int)(info.Damage * 0.25f);
                info.Damage -= add;
                obj.TriggerCharactSkillTip((skillFunc.SkillName));
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);

            //我方增加 25点的治疗增益
            SkillFunc fun2 = new SkillFunc(obj, 0, SkillTarget.Self);
            fun2.SkillName = "王座治愈";
            fun2.Skill = (target, val) =>
            {

                // Adds 25 to ExTreat once, at fight start.
                target.FightHeroData.ExTreat += 25;
                return true;
            };
            obj.SkillFuncsOnFightStart.Add(fun2);
        }
        void SkillXiang(FightHeroMgr obj)
        {
            SkillFunc skillFunc =
              new SkillFunc(obj, 0, SkillTarget.Self);
            skillFunc.SkillName = "职业技能";
            skillFunc.Skill = (target, val) =>
            {
                // At fight start this raises the magic percent by 20 and adds 35 to DuiShuDiKang
                // and 25 to ExTreat.
                FightSkillAction.Instance.AddMagPercent(target, 20, false);
                target.FightHeroData.DuiShuDiKang += 35;
                target.FightHeroData.ExTreat += 25;
                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc);
        }
        void SkillMa(FightHeroMgr obj)
        {
        }
       
    }
}
