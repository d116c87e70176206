/*
 * Turns skill names and values from a hero's configuration into battle behaviour. A lazily created
 * singleton maps each registered name to a private installer method, and GetSkill looks names up
 * and calls the installer with the hero and its value. Most installers build one or more SkillFunc
 * objects whose Skill lambda runs later, and attach them to trigger lists on FightHeroMgr: fight
 * start, before or after hitting, before or after being hurt, magic recover, round start or end,
 * and day or night changes. The lambdas read and rewrite the shared HurtInfo records LastHitInfo
 * and LastHurtInfo and adjust FightHeroData stats. They keep per-hero state in the captured
 * SkillFunc's HaveRunCount, StoreVal and Target.
 */
using Assets.zScripts;
using Game;
using Game.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// Installers only append handlers to the hero's lists and never check for existing ones, so
    /// installing the same skill twice on one hero makes its handlers run twice per trigger.
    /// </summary>
    public class FightSkillAction
    {
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static FightSkillAction _instance;
        public static FightSkillAction Instance
        {
            // Created on first access through ??. There is no locking, so the first read should
            // come from a single thread.
            get { return _instance ?? (_instance = new FightSkillAction()); }
        }

        /// <summary>
        /// Keyed by the skill name strings used in hero configuration and filled by InitSkill. It
        /// is public and mutable, so entries can be added or replaced from outside; every lookup
        /// path except GetCommonSkill skips names that are missing.
        /// </summary>
        public Dictionary<string, Action<FightHeroMgr, int>> SkillDictionary;

        /// <summary>
        /// Filling the table in the constructor means every caller that goes through Instance sees
        /// the complete name table.
        /// </summary>
        public FightSkillAction()
        {
            InitSkill();
        }
        #region 获取技能
        /// <summary>
        /// Installs every skill a hero owns: configured skills merged with the hero's extra skills,
        /// one installer call per distinct name. For config {A:5} and ExSkill {A:3, B:2}, the
        /// installers run with A=8 and B=2.
        /// </summary>
        public void GetSkill(FightHeroMgr heroMgr)
        {
            
            // The loop below writes the extra skills into this same dictionary object returned by
            // GetAllSkillInfo.
            Dictionary<string, int> skills = heroMgr.FightHeroData.Config.GetAllSkillInfo();
            foreach (var item in heroMgr.FightHeroData.ExSkill)
            {
                string name = item.Key;
                int val = item.Value;
                // A name found in both sources is installed once with the summed value, not twice,
                // because handlers keep stacking on every install.
                if (skills.ContainsKey(name))
                {
                    skills[name] += val;
                }
                else
                {
                    skills.Add(name, val);
                }
            }
            foreach (var item in skills)
            {
                string name = item.Key;
                int val = item.Value;
                // A name with no registered installer is skipped without error.
                if (SkillDictionary.ContainsKey(name))
                {
                    SkillDictionary[name].Invoke(heroMgr, val);
                }
            }
        }
        /// <summary>
        /// Installs one named skill with an explicit value, outside the configured list. An unknown
        /// name does nothing.
        /// </summary>
        public void GetSkill(FightHeroMgr heroMgr, string skillName, int val)
        {
            if (SkillDictionary.ContainsKey(skillName))
            {
                SkillDictionary[skillName].Invoke(heroMgr, val);
            }
        }
        /// <summary>
        /// Installs the two handlers every hero gets, both with value 0. It uses the indexer rather
        /// than ContainsKey, so it throws KeyNotFoundException if either name were dropped from
        /// InitSkill.
        /// </summary>
        public void GetCommonSkill(FightHeroMgr heroMgr)
        {
            SkillDictionary["夜间削弱"].Invoke(heroMgr, 0);
            SkillDictionary["相距远隔"].Invoke(heroMgr, 0);
        }
        /// <summary>
        /// Installs only the last count configured skills, with no extra skills. With 5 entries and
        /// count 2, Skip(3) yields the final two in the dictionary's enumeration order. A count
        /// above the total makes the Skip argument negative, which yields every entry. A count of 0
        /// yields none.
        /// </summary>
        public void GetSkillFromLast(FightHeroMgr heroMgr, int count)
        {
            Dictionary<string, int> skills = heroMgr.FightHeroData.Config.GetAllSkillInfo();
            foreach (var item in skills.Skip(skills.Count - count))
            {
                string name = item.Key;
                int val = item.Value;
                if (SkillDictionary.ContainsKey(name))
                {
                    SkillDictionary[name].Invoke(heroMgr, val);
                }
            }
        }
        #endregion
        #region 加属性
        /// <summary>
        /// Flat add to Def, Spd and Power only. Atk is left out, which is why Skill079 and Skill081
        /// call AddAtk alongside it.
        /// </summary>
        public void AddAllPro(FightHeroMgr target, int val)
        {
            AddDef(target, val);
            AddSpd(target, val);
            AddPower(target, val);
        }
        /// <summary>
        /// Percentage version over Def, Spd and Power (through AddMagPercent). The amounts each
        /// helper returns are discarded.
        /// </summary>
        public void AddAllProPercent(FightHeroMgr target, int val, bool useStartVal = false)
        {
            AddDefPercent(target, val, useStartVal);
            AddSpdPercent(target, val, useStartVal);
            AddMagPercent(target, val, useStartVal);
        }
        /// <summary>
        /// Writes BaseAtk rather than Atk. Atk is what the percentage and reduction code reads, so
        /// it reflects BaseAtk in some way not shown here. Negative values lower the stat and
        /// nothing here floors it.
        /// </summary>
        public void AddAtk(FightHeroMgr target, int val)
        {
            target.FightHeroData.BaseAtk += val;
        }
        public void AddDef(FightHeroMgr target, int val)
        {
            target.FightHeroData.Def += val;
        }
        public void AddSpd(FightHeroMgr target, int val)
        {
            target.FightHeroData.Spd += val;
        }
        public void AddPower(FightHeroMgr target, int val)
        {
            target.FightHeroData.Power += val;
        }
        /// <summary>
        /// Percentage of the current Atk, or of StartAtk when useStartVal is true, added to
        /// BaseAtk. It returns the amount applied. With Atk 200 and val 15: 200*15*0.01 = 30, so
        /// BaseAtk grows by 30 and 30 is returned.
        /// </summary>
        public int AddAtkPercent(FightHeroMgr target, int val, bool useStartVal = false)
        {
            int start = target.FightHeroData.Atk;
            if (useStartVal)
                start = target.FightHeroData.StartAtk;
            // The cast truncates toward zero. 15% of 47 is 7.05, which becomes 7. With val -15 the
            // result is -7.05, which becomes -7.
            float f = (start) * val * 0.01f;
            target.FightHeroData.BaseAtk += (int)f;
            return (int)f;
        }
        /// <summary>
        /// Same shape as AddAtkPercent, but it reads and writes Def itself. Repeated calls
        /// compound, because each call reads the already raised Def.
        /// </summary>
        public int AddDefPercent(FightHeroMgr target, int val, bool useStartVal = false)
        {
            int start = target.FightHeroData.Def;
            if (useStartVal)
                start = target.FightHeroData.StartDef;
            float f = (start) * val * 0.01f;
            target.FightHeroData.Def += (int)f;
            return (int)f;
        }
        /// <summary>
        /// Reads and writes Spd. The base used when useStartVal is true is chosen on the next
        /// lines.
        /// </summary>
        public int AddSpdPercent(FightHeroMgr target, int val, bool useStartVal = false)
        {
            int start = target.FightHeroData.Spd;
            if (useStartVal)
                start = target.FightHeroData.StartDef;
            float f = (start) * val * 0.01f;
            target.FightHeroData.Spd += (int)f;
            return (int)f;
        }
        /// <summary>
        /// Treats Power as the magic stat. StartMag is the alternate base.
        /// </summary>
        public int AddMagPercent(FightHeroMgr target, int val, bool useStartVal = false)
        {
            int start = target.FightHeroData.Power;
            if (useStartVal)
                start = target.FightHeroData.StartMag;
            float f = (start) * val * 0.01f;
            target.FightHeroData.Power += (int)f;
            return (int)f;
        }
        /// <summary>
        /// Maps a BaseProType to the matching flat add method. Any other value returns null, so
        /// callers must check before invoking.
        /// </summary>
        private Action<FightHeroMgr, int> AddPro(BaseProType type)
        {
            switch (type)
            {
                case BaseProType.Atk:
                    return AddAtk;

                case BaseProType.Def:
                    return AddDef;

                case BaseProType.Spd:
                    return AddSpd;

                case BaseProType.Mag:
                    return AddPower;

                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// Accumulates a flat per-race damage bonus in the hero's own SpeAtkInfo dictionary. Calls
        /// for the same race add up: Skill020 with 10 and Skill133 with 5 leave Hum at 15. The race
        /// handlers read this dictionary at hit time, so a call made after install still counts.
        /// </summary>
        private void AddSpeAtk(FightHeroMgr arg1, int val, FightRace race)
        {
            Dictionary<FightRace, int> speAtkInfo = arg1.FightHeroData.SpeAtkInfo;
            if (speAtkInfo.ContainsKey(race))
            {
                speAtkInfo[race] += val;
            }
            else
            {
                speAtkInfo[race] = val;
            }
        }
        #endregion
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each config name may
        /// appear only once. The key is the name from configuration and can differ from the
        /// SkillName the installer sets: 对术抗性 installs a SkillFunc named 对术抵抗.
        /// </summary>
        private void InitSkill()
        {
            SkillDictionary = new Dictionary<string, Action<FightHeroMgr, int>>();
            SkillDictionary.Add("相距远隔", SkillCommon);
            SkillDictionary.Add("夜间削弱", SkillCommon2);
            SkillDictionary.Add("攻击阵型", Skill000);
            SkillDictionary.Add("守备阵型", Skill001);
            SkillDictionary.Add("速度阵型", Skill002);
            SkillDictionary.Add("力量阵型", Skill003);
            SkillDictionary.Add("师团活性", Skill004);
            SkillDictionary.Add("人族活性", Skill005);
            SkillDictionary.Add("精灵活性", Skill006);
            SkillDictionary.Add("不死活性", Skill007);
            SkillDictionary.Add("恶魔活性", Skill008);
            SkillDictionary.Add("师团弱体", Skill009);
            SkillDictionary.Add("人族弱体", Skill010);
            SkillDictionary.Add("不死弱体", Skill011);
            SkillDictionary.Add("精灵弱体", Skill012);
            SkillDictionary.Add("恶魔弱体", Skill013);
            SkillDictionary.Add("人族特攻", Skill020);
            SkillDictionary.Add("不死特攻", Skill021);
            SkillDictionary.Add("精灵特攻", Skill022);
            SkillDictionary.Add("恶魔特攻", Skill023);
            SkillDictionary.Add("环形攻击", Skill028);
            SkillDictionary.Add("伤害贯穿", Skill029);
            SkillDictionary.Add("刺杀攻击", Skill030);
            SkillDictionary.Add("远隔攻击", Skill031);
            SkillDictionary.Add("环形无效", Skill032);
            SkillDictionary.Add("贯穿无效", Skill033);
            SkillDictionary.Add("远隔无效", Skill034);
            SkillDictionary.Add("巨大身躯", Skill036);
            SkillDictionary.Add("娇小身躯", Skill037);
            SkillDictionary.Add("专守防御", Skill038);
            SkillDictionary.Add("守备贯穿", Skill039);
            SkillDictionary.Add("必杀增加", Skill040);
            SkillDictionary.Add("致命必杀", Skill041);
            SkillDictionary.Add("必杀耐性", Skill042);
            SkillDictionary.Add("伤害格挡", Skill043);
            SkillDictionary.Add("远隔闪避", Skill044);
            SkillDictionary.Add("全体治疗", Skill019);
            SkillDictionary.Add("平等治疗", Skill045);
            SkillDictionary.Add("对象治疗", Skill046);
            SkillDictionary.Add("魔族医疗", Skill047);
            SkillDictionary.Add("异常治疗", Skill048);
            SkillDictionary.Add("解毒治疗", Skill049);
            SkillDictionary.Add("解咒治疗", Skill050);
            SkillDictionary.Add("麻痹治疗", Skill051);
            SkillDictionary.Add("削减治疗", Skill052);
            SkillDictionary.Add("削减攻击", Skill024);
            SkillDictionary.Add("削减守备", Skill025);
            SkillDictionary.Add("削减速度", Skill026);
            SkillDictionary.Add("削减力量", Skill027);
            SkillDictionary.Add("削减属性", Skill059);
            SkillDictionary.Add("诅咒攻击", Skill053);
            SkillDictionary.Add("冰冻攻击", Skill054);
            SkillDictionary.Add("火焰攻击", Skill055);
            SkillDictionary.Add("毒化攻击", Skill056);
            SkillDictionary.Add("封印攻击", Skill057);
            SkillDictionary.Add("吸血攻击", Skill058);
            SkillDictionary.Add("衰老攻击", Skill060);
            SkillDictionary.Add("麻痹攻击", Skill061);
            SkillDictionary.Add("解除攻击", Skill067);
            SkillDictionary.Add("火焰治疗", Skill062);
            SkillDictionary.Add("冰冻治疗", Skill063);
            SkillDictionary.Add("追加攻击", Skill064);
            SkillDictionary.Add("无限反击", Skill065);
            SkillDictionary.Add("复数异常", Skill066);
            SkillDictionary.Add("背水之阵", Skill068);
            SkillDictionary.Add("狂奔之牙", Skill069);
            SkillDictionary.Add("特攻防御", Skill070);
            SkillDictionary.Add("伤害转移", Skill071);
            SkillDictionary.Add("对术结界", Skill075);
            SkillDictionary.Add("自觉重生", Skill077);
            SkillDictionary.Add("对术抗性", Skill078);
            SkillDictionary.Add("太阳信仰", Skill079);
            SkillDictionary.Add("夜间适应", Skill080);
            SkillDictionary.Add("夜行生物", Skill081);
            SkillDictionary.Add("夜间再生", Skill082);
            SkillDictionary.Add("大毒气阵", Skill084);
            SkillDictionary.Add("大火炎阵", Skill085);
            SkillDictionary.Add("大冰冻阵", Skill086);
            SkillDictionary.Add("阵式增幅", Skill087);
            SkillDictionary.Add("异常耐性", Skill088);
            SkillDictionary.Add("生命回复", Skill089);
            SkillDictionary.Add("龙鳞守护", Skill090);
            SkillDictionary.Add("魔魂契约", Skill091);
            SkillDictionary.Add("流血攻击", Skill092);
            SkillDictionary.Add("自觉自爆", Skill093);
            SkillDictionary.Add("次元攻击", Skill094);
            SkillDictionary.Add("神圣攻击", Skill095);
            SkillDictionary.Add("杀戮体质", Skill096);
            SkillDictionary.Add("龙族体质", Skill097);
            SkillDictionary.Add("幽灵体质", Skill098);
            SkillDictionary.Add("冰灵体质", Skill099);
            SkillDictionary.Add("火灵体质", Skill100);
            SkillDictionary.Add("毒素体质", Skill101);
            SkillDictionary.Add("复仇标记", Skill102);
            SkillDictionary.Add("精准标记", Skill103);
            SkillDictionary.Add("王座守护", Skill104);
            SkillDictionary.Add("伤害溅射", Skill105);
            SkillDictionary.Add("奥术攻击", Skill106);
            SkillDictionary.Add("对象复活", Skill107);
            SkillDictionary.Add("远隔减伤", Skill108);
            SkillDictionary.Add("巨人杀手", Skill109);
            SkillDictionary.Add("龙息攻击", Skill111);
            SkillDictionary.Add("灵魂收割", Skill112);
            SkillDictionary.Add("灵魂燃烧", Skill113);
            SkillDictionary.Add("裁决攻击", Skill114);
            SkillDictionary.Add("鲜血诅咒", Skill115);
            SkillDictionary.Add("灵魂替身", Skill116);
            SkillDictionary.Add("巨大穿透", Skill117);
            SkillDictionary.Add("反击倍加", Skill118);
            SkillDictionary.Add("攻击弱体", Skill124);
            SkillDictionary.Add("守备弱体", Skill125);
            SkillDictionary.Add("速度弱体", Skill126);
            SkillDictionary.Add("力量弱体", Skill127);
            SkillDictionary.Add("攻击压制", Skill128);
            SkillDictionary.Add("守备压制", Skill129);
            SkillDictionary.Add("速度压制", Skill130);
            SkillDictionary.Add("力量压制", Skill131);
            SkillDictionary.Add("诅咒体质", Skill132);
            SkillDictionary.Add("全种特攻", Skill133);
            SkillDictionary.Add("神族特攻", Skill134);
            SkillDictionary.Add("龙族特攻", Skill135);
            SkillDictionary.Add("马后重炮", Skill136);
            SkillDictionary.Add("星辰一击", Skill137);
            SkillDictionary.Add("日中适应", Skill138);
            SkillDictionary.Add("灵魂攻击", Skill139);
            SkillDictionary.Add("无视守备", Skill140);
            SkillDictionary.Add("魔力增幅", Skill141);
        }

        #region public
        /// <summary>
        /// Installed on every hero through GetCommonSkill. Before each hit it marks the hit as
        /// ranged (GongJiYuanGe) when the target is more than one blank away. Skill043, Skill044
        /// and Skill108 read that flag on the defender's side.
        /// </summary>
        private void SkillCommon(FightHeroMgr arg1, int arg2)
        {
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, true);
            skillFunc.SkillName = "通用技能1";
            skillFunc.Skill = (target, val) =>
            {
                // If any enemy adjacent to the attacker has WuXiaoYuanGe (set by Skill034), the
                // ranged marking is cancelled for this attack before the distance is even
                // measured.
                var n = FightHelp.GetNearEnemys(arg1, 0);
                var b1 = n.Exists(p => p.FightHeroData.WuXiaoYuanGe);
                if (b1) return false;
                // A distance of 1 counts as adjacent; 2 or more marks the hit as ranged.
                var val2 = FightHelp.GetBlankDicVal(arg1.MyFightBlank, target.MyFightBlank);
                if (val2 > 1)
                {
                    arg1.FightHeroData.LastHitInfo.GongJiYuanGe = true;
                }
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Installed on every hero. When night starts it cuts Def by half once, and when day starts
        /// it gives back exactly what it took. The same SkillFunc is hooked to both triggers.
        /// </summary>
        private void SkillCommon2(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, true);
            skillFunc.SkillName = "通用技能2";
            skillFunc.Skill = (target, val) =>
            {
                //判断白天黑夜
                if (FightMainMgr.Instance.CurIsNight)
                {
                    // HaveRunCount 0 means no cut is active, so a repeated night trigger cannot
                    // halve Def a second time.
                    if (skillFunc.HaveRunCount == 0)
                    {
                        // Heroes with YeJianShiYing (Skill080 configured with 0) only show an
                        // effect and keep their Def. HaveRunCount stays 0, so nothing is given
                        // back at day.
                        if (target.FightHeroData.YeJianShiYing)
                        {
                            string tip = "夜间适应";
                            FxMgr.CreatSkillFx("Fx_" + tip, target);
                            return false;
                        }
                        skillFunc.HaveRunCount = 1;
                        // Def 41 gives 20.5, truncated to 20. Def drops to 21 and StoreVal keeps
                        // 20 for the restore.
                        float f = target.FightHeroData.Def * 0.5f;
                        AddDef(target, -(int)f);
                        skillFunc.StoreVal = (int)f;
                    }
                }
                else
                {
                    // RiZhongShiYing only plays an effect here; it does not change Def.
                    if (target.FightHeroData.RiZhongShiYing)
                    {
                        string tip = "日中适应";
                        FxMgr.CreatSkillFx("Fx_" + tip, target);
                    }
                    // Restores the stored amount rather than recomputing it, so Def changes made
                    // by other skills during the night are kept.
                    if (skillFunc.HaveRunCount == 1)
                    {
                        skillFunc.HaveRunCount = 0;
                        int val1 = skillFunc.StoreVal;
                        AddDef(target, val1);
                        skillFunc.StoreVal = 0;
                    }
                }
                return true;
            };
            // Because one object sits in both lists, HaveRunCount and StoreVal carry over from the
            // night trigger to the day trigger.
            arg1.SkillFuncsOnNightStart.Add(skillFunc);
            arg1.SkillFuncsOnSunStart.Add(skillFunc);
        }

        /// <summary>
        /// At fight start, every member of the owner's team gains a flat val to Atk.
        /// </summary>
        private void Skill000(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "攻击阵型";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAtk(target, val);
                // ProAddAtk records buffed amounts. Skill067 only applies its strip debuff to
                // heroes where at least one ProAdd total is nonzero.
                target.FightHeroData.ProAddAtk += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }
        /// <summary>
        /// Team-wide flat Def gain, tracked in ProAddDef for Skill067.
        /// </summary>
        private void Skill001(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "守备阵型";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddDef(target, val);
                target.FightHeroData.ProAddDef += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Team-wide flat Spd gain, tracked in ProAddSpd.
        /// </summary>
        private void Skill002(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "速度阵型";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddSpd(target, val);
                target.FightHeroData.ProAddSpd += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Team-wide flat Power gain, tracked in ProAddPower.
        /// </summary>
        private void Skill003(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "力量阵型";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddPower(target, val);
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Team-wide gain to Def, Spd and Power together. AddAllPro skips Atk, so ProAddAtk is left
        /// alone.
        /// </summary>
        private void Skill004(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "师团活性";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, val);
                target.FightHeroData.ProAddDef += val;
                target.FightHeroData.ProAddSpd += val;
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Same three-stat gain, limited to partners of the Hum race through RacePartnerHum.
        /// </summary>
        private void Skill005(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerHum, false);
            skillFunc.SkillName = "人族活性";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, val);
                target.FightHeroData.ProAddDef += val;
                target.FightHeroData.ProAddSpd += val;
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat gain for partners selected by RacePartnerNight.
        /// </summary>
        private void Skill006(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerNight, false);
            skillFunc.SkillName = "精灵活性";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, val);
                target.FightHeroData.ProAddDef += val;
                target.FightHeroData.ProAddSpd += val;
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat gain for partners selected by RacePartnerUnDead.
        /// </summary>
        private void Skill007(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerUnDead, false);
            skillFunc.SkillName = "不死活性";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, val);
                target.FightHeroData.ProAddDef += val;
                target.FightHeroData.ProAddSpd += val;
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat gain for partners selected by RacePartnerDemon.
        /// </summary>
        private void Skill008(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerDemo, false);
            skillFunc.SkillName = "恶魔活性";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, val);
                target.FightHeroData.ProAddDef += val;
                target.FightHeroData.ProAddSpd += val;
                target.FightHeroData.ProAddPower += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// At fight start, every enemy loses val from Def, Spd and Power. There is no ProAdd
        /// tracking and no floor at 1, unlike the per-hit reductions in Skill024 to Skill027.
        /// </summary>
        private void Skill009(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.EnemyTeam, false);
            skillFunc.SkillName = "师团弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                // AddAllPro with a negated value subtracts. With val 4, an enemy at Def 3 ends at
                // -1.
                AddAllPro(target, -val);                            
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat loss applied to enemies selected by RaceEnemyHum.
        /// </summary>
        private void Skill010(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RaceEnemyHum, false);
            skillFunc.SkillName = "人族弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat loss for enemies selected by RaceEnemyUnDead.
        /// </summary>
        private void Skill011(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RaceEnemyUnDead, false);
            skillFunc.SkillName = "不死弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat loss for enemies selected by RaceEnemyNe.
        /// </summary>
        private void Skill012(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RaceEnemyNe, false);
            skillFunc.SkillName = "精灵弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Three-stat loss for enemies selected by RaceEnemyDemon.
        /// </summary>
        private void Skill013(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RaceEnemyDemo, false);
            skillFunc.SkillName = "恶魔弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllPro(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Percentage version of the team buff. Each member gains val percent of its current Def,
        /// Spd and Power: Def 60 with val 10 adds 6.
        /// </summary>
        private void Skill014(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "师团指挥";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllProPercent(target, val, false);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Percentage buff limited to RacePartnerHum targets.
        /// </summary>
        private void Skill015(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerHum, false);
            skillFunc.SkillName = "人族指挥";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllProPercent(target, val, false);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Percentage buff limited to RacePartnerUnDead targets.
        /// </summary>
        private void Skill016(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerUnDead, false);
            skillFunc.SkillName = "不死指挥";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllProPercent(target, val, false);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Percentage buff limited to RacePartnerNight targets.
        /// </summary>
        private void Skill017(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerNight, false);
            skillFunc.SkillName = "精灵指挥";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllProPercent(target, val, false);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Percentage buff limited to RacePartnerDemon targets.
        /// </summary>
        private void Skill018(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.RacePartnerDemo, false);
            skillFunc.SkillName = "恶魔指挥";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAllProPercent(target, val, false);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// A magic heal for the caster and nearby partners. The amount is val plus val percent of
        /// the target's Maxhp, then scaled by the combined ExTreat bonuses.
        /// </summary>
        private void Skill019(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.SkillName = "全体治疗";
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.Skill = (target, val) =>
            {
                // A sealed caster heals nobody. Returning false lets each target fail on its own
                // without stopping the others.
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                // A cursed target (DebuffZuZhou) cannot be healed. Skill050 is the handler that
                // lifts the curse.
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                // UnDead and Demon targets are excluded here. Skill047 is the heal that only
                // applies to them.
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }
                // A target already at full HP returns false, so no tip or effect plays for it.
                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }
                // val 10 with Maxhp 500 gives 10 + RoundToInt(50) = 60.
                int newVal = val + Mathf.RoundToInt((target.FightHeroData.Maxhp * val * 0.01f));
                // The caster's and target's ExTreat add together. With 15 + 5 = 20, the 60 above
                // becomes 60 + RoundToInt(12) = 72.
                int exTreat = arg1.FightHeroData.ExTreat + target.FightHeroData.ExTreat;
                newVal += Mathf.RoundToInt(newVal * exTreat * 0.01f);
                // The heal travels in a HurtInfo: Damage carries the amount handed to OnRecover.
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Damage = newVal;
                target.OnRecover(hurtInfo);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                FxMgr.CreatFx(FxType.RecoverHp, target.U3DHero.transform.position);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// At install, adds arg2 to the Hum entry of SpeAtkInfo. Before each hit, when the
        /// defender's race list contains Hum, the whole accumulated Hum bonus is added to damage as
        /// a flat amount.
        /// </summary>
        private void Skill020(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.Hum);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, 100, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "人族特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                // The defender is resolved through LastHitInfo.Hurter's blank and the map lookup,
                // not through the target argument.
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if(!raceType.Contains(FightRace.Hum))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                // Guards the indexer below against a missing race key.
                if (!race.ContainsKey(FightRace.Hum))
                {
                    return false;
                }
                int teGongVal = race[FightRace.Hum];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                // DamageTeGong keeps this bonus separately, so the defender's Skill070 can remove
                // a share of it.
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                // The {1:+#;-#;0} format shows 12 as "+12", -5 as "-5" and 0 as "0".
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Race bonus for UnDead defenders, built the same way as Skill020.
        /// </summary>
        private void Skill021(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.UnDead);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, 100, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "不死特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if (!raceType.Contains(FightRace.UnDead))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                if (!race.ContainsKey(FightRace.UnDead))
                {
                    return false;
                }
                int teGongVal = race[FightRace.UnDead];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Race bonus for Night defenders, built the same way as Skill020.
        /// </summary>
        private void Skill022(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.Night);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, 100, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "精灵特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if (!raceType.Contains(FightRace.Night))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                if (!race.ContainsKey(FightRace.Night))
                {
                    return false;
                }
                int teGongVal = race[FightRace.Night];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Race bonus for Demon defenders, built the same way as Skill020.
        /// </summary>
        private void Skill023(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.Demon);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, 100, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "恶魔特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if (!raceType.Contains(FightRace.Demon))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                if (!race.ContainsKey(FightRace.Demon))
                {
                    return false;
                }
                int teGongVal = race[FightRace.Demon];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// After a hit, lowers the target's Atk by val and records a capped amount in XueJianAtk.
        /// The cap is one less than the current Atk, so Atk 5 with val 8 records 4.
        /// </summary>
        private void Skill024(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "削减攻击";
            // If Skill is null on the new SkillFunc, += simply stores this lambda.
            skillFunc.Skill += (target, val) =>
            {
                // Heroes with YiChangNaiXing (Skill088 configured with 0) ignore this reduction.
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                // Secondary hits (MainTarget false, such as splash) only get the reduction when
                // the attacker has FuShuYiChang, which Skill066 sets.
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int curAtk = target.FightHeroData.Atk;
                // A stat already at 1 is treated as floored, so nothing further is taken.
                if (curAtk == 1)
                {
                    return false;
                }
                int tempVal;
                if (curAtk > val)
                {
                    tempVal = val;
                }
                else
                {
                    tempVal = curAtk - 1;
                }
                AddAtk(target, -val);
                // XueJianAtk accumulates the recorded amounts so that Skill052 can add them back
                // and reset the total to zero.
                target.FightHeroData.XueJianAtk += tempVal;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Def version of Skill024. It is also skipped for heroes with IsZhuanShou, which Skill038
        /// sets.
        /// </summary>
        private void Skill025(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "削减守备";
            skillFunc.Skill += (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if(target.FightHeroData.IsZhuanShou)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int cur = target.FightHeroData.Def;
                if (cur == 1)
                {
                    return false;
                }
                int tempVal;
                if (cur > val)
                {
                    tempVal = val;
                }
                else
                {
                    tempVal = cur - 1;
                }
                AddDef(target, -val);
                target.FightHeroData.XueJianDef += tempVal;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Spd version of Skill024, with the same immunity, main-target and floor checks.
        /// </summary>
        private void Skill026(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "削减速度";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int cur = target.FightHeroData.Spd;
                if (cur == 1)
                {
                    return false;
                }
                int tempVal;
                if (cur > val)
                {
                    tempVal = val;
                }
                else
                {
                    tempVal = cur - 1;
                }
                AddSpd(target, -val);
                target.FightHeroData.XueJianSpd += tempVal;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Power version of Skill024, recorded in XueJianPower.
        /// </summary>
        private void Skill027(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "削减力量";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int cur = target.FightHeroData.Power;
                if (cur == 1)
                {
                    return false;
                }
                int tempVal;
                if (cur > val)
                {
                    tempVal = val;
                }
                else
                {
                    tempVal = cur - 1;
                }
                AddPower(target, -val);
                target.FightHeroData.XueJianPower += tempVal;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Just before hitting, turns the attack into a ring attack: every adjacent enemy except
        /// the main target becomes a range target.
        /// </summary>
        private void Skill028(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "环形攻击";
            skillFunc.Skill = (target, val) =>
            {
                // Any adjacent enemy with WuXiaoHuanXing (Skill032) cancels the ring attack for
                // all of them.
                var n = FightHelp.GetNearEnemys(arg1, 0);
                var b1 = n.Exists(p => p.FightHeroData.WuXiaoHuanXing);
                if (b1)
                {
                    return false;
                }
                // The main target is taken out so it is not hit twice. The list from GetNearEnemys
                // is stored as MyCurRangeAttackTargets as is.
                if (n.Contains(arg1.MyCurAttackTarget))
                {
                    n.Remove(arg1.MyCurAttackTarget);
                }
                arg1.MyCurRangeAttackTargets = n;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnWillHitEnemy.Add(skillFunc);
        }

        /// <summary>
        /// Installs two handlers. After a hit, the hero on the blank behind the target takes a
        /// separately computed hit. Before a hit, damage drops when the target resists piercing.
        /// </summary>
        private void Skill029(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc1 = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc1.SkillName = "伤害贯穿";
            skillFunc1.Skill = (target, val) =>
            {
                // WuXiaoGuanChuan (Skill033) stops the follow-through hit and shows the defender's
                // tip.
                if(target.FightHeroData.WuXiaoGuanChuan)
                {
                    target.TriggerSkillTip("贯穿无效");
                    return false;
                }
                // The attack direction added to the target's grid position gives the blank beyond
                // it, in line with the attack.
                Vector2 v2 = FightHelp.GetAttackDirect(arg1.MyFightBlank, target.MyFightBlank);
                Vector2 v1 = target.MyFightBlank.PosXy + v2;
                FightBlank fb = U3dFightMgr.Instance.GetBlank(v1);
                // Off the board or empty blank: there is no second hit.
                if (fb == null)
                {
                    return false;
                }
                FightHero fighter = fb.CurHero;
                if (fighter == null)
                {
                    return false;
                }
                FightHeroMgr mgr_fighter = FightMainMgr.Instance.GetMapHeroMgr(fighter);
                //处理攻击结果
                Game.Model.HurtInfo hInfo = FightHelp.GetDamage(arg1, mgr_fighter, 0);
                hInfo.GongJiYuanGe = true;
                // MainTarget false marks this as a secondary hit, and GongJiYuanGe marks it as
                // ranged for the defender's ranged handlers.
                hInfo.MainTarget = false;
                mgr_fighter.DirectPhysicsSubHp(hInfo, true);
                arg1.TriggerSkillTip(skillFunc1.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc1);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "伤害贯穿检测敌人减伤";
            skillFunc2.Skill = (target, val) =>
            {
                // Only piercing-resistant targets are affected: 100 damage loses (int)60 and 40
                // remains.
                if (!target.FightHeroData.WuXiaoGuanChuan)
                {
                    return false;
                }
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                float f = info.Damage * 0.6f;                
                info.Damage -= (int)f;
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        /// <summary>
        /// Right before the target loses HP, adds half the hit again, rounded up, but only against
        /// a target at full HP. 75 damage gains CeilToInt(37.5) = 38.
        /// </summary>
        private void Skill030(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "刺杀攻击";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.Hp < target.FightHeroData.Maxhp)
                {
                    return false;
                }
                int damge = Mathf.CeilToInt(arg1.FightHeroData.LastHitInfo.Damage * 0.5f);
                arg1.FightHeroData.LastHitInfo.Damage += damge;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnTargetSubHpBefore.Add(skillFunc);
        }

        /// <summary>
        /// Marks every hit from this hero as ranged, unless an adjacent enemy has WuXiaoYuanGe.
        /// </summary>
        private void Skill031(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "远隔攻击";
            skillFunc.Skill = (target, val) =>
            {
                var n = FightHelp.GetNearEnemys(arg1, 0);
                var b1 = n.Exists(p => p.FightHeroData.WuXiaoYuanGe);
                if (b1)
                {
                    return false;
                }
                arg1.FightHeroData.LastHitInfo.GongJiYuanGe = true;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Sets WuXiaoHuanXing to val == 0. Configuring the skill with 0 turns the immunity on; any
        /// other value sets it false at fight start.
        /// </summary>
        private void Skill032(FightHeroMgr arg1, int arg2)
        {
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "环形无效";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.WuXiaoHuanXing = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Same val == 0 switch for WuXiaoGuanChuan, which Skill029 checks.
        /// </summary>
        private void Skill033(FightHeroMgr arg1, int arg2)
        {
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "贯穿无效";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.WuXiaoGuanChuan = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Same val == 0 switch for WuXiaoYuanGe, which SkillCommon and Skill031 check.
        /// </summary>
        private void Skill034(FightHeroMgr arg1, int arg2)
        {
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "远隔无效";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.WuXiaoYuanGe = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Stores JvDaShenQu at install time. Before each hurt, incoming damage drops by that
        /// percentage, less the attacker's JvDaChuanTou.
        /// </summary>
        private void Skill036(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.JvDaShenQu = arg2;
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "巨大身躯";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                // When both size values are set, the larger one wins. On a tie this handler runs
                // and Skill037 does not, because Skill037 requires strictly greater.
                if (target.FightHeroData.JvDaShenQu < target.FightHeroData.JiaoXiaoShenQu)
                {
                    return false;
                }
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                int damge = hurtInfo.Damage;
                int value = target.FightHeroData.JvDaShenQu;
                // JvDaChuanTou comes from the attacker's Skill117. The result is floored at 0, so
                // a large pierce only cancels the reduction.
                value -= hurtInfo.JvDaChuanTou;
                if (value < 0)
                {
                    value = 0;
                }
                // JvDaShenQu 30 with pierce 10 leaves 20. 150 damage then loses (int)30.
                int damge2 = (int)(damge * value * 0.01f);
                hurtInfo.Damage -= damge2;
                target.TriggerSkillTip(string.Format("{0}:-{1}", skillFunc.SkillName, damge2));
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Stores JiaoXiaoShenQu at install time. Each incoming hit either becomes a miss with that
        /// percent chance, lowered by the ice debuff, or grows by that percent.
        /// </summary>
        private void Skill037(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.JiaoXiaoShenQu = arg2;
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "娇小身躯";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.JiaoXiaoShenQu <= target.FightHeroData.JvDaShenQu)
                {
                    return false;
                }
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // DontShanBi, which Skill139 sets on the attacker's hit, rules out both the dodge
                // and the damage increase.
                if (hurtInfo.DontShanBi)
                {
                    return false;
                }
                // Random.Range(0,100) returns 0 to 99. JiaoXiaoShenQu 25 with DebuffValueIce 5
                // gives 20, so rolls 0 to 19 miss: a 20% chance.
                int val1 = UnityEngine.Random.Range(0, 100);
                int val2 = target.FightHeroData.JiaoXiaoShenQu;
                val2 -= target.FightHeroData.DebuffValueIce;
                if (val1 < val2)
                {
                    hurtInfo.IsMiss = true;
                    target.TriggerSkillTip(skillFunc.SkillName);
                    FxMgr.CreatFx("Fx_闪避", arg1.U3DHero.transform.position);
                }
                else
                {
                    // A hit that is not dodged grows: 80 damage with 25 gains (int)20 to become
                    // 100.
                    int damge = hurtInfo.Damage;
                    hurtInfo.Damage += (int)(damge * target.FightHeroData.JiaoXiaoShenQu * 0.01f);
                }
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Sets IsZhuanShou at install, which makes Skill025 and Skill059 leave Def alone. The
        /// handler decides from the attacker's skill names whether to show this hero's tip.
        /// </summary>
        private void Skill038(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.IsZhuanShou = true;
            var v1 = 60;
            SkillFunc skillFunc = new SkillFunc(arg1, v1, SkillTarget.Self, false);
            skillFunc.SkillName = "专守防御";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hInfo = target.FightHeroData.LastHurtInfo;
                // Returns false at the first attacker skill whose name contains none of the four
                // listed strings. The tip shows only when there is no attacker, or when every
                // skill name contains one of them, which includes an empty list.
                if (hInfo.Attacker != null)
                {
                    FightHeroMgr fighter = FightMainMgr.Instance.GetMapHeroMgr(hInfo.Attacker.CurHero);
                    List<string> skills = fighter.FightHeroData.Skills;
                    foreach (var s in skills)
                    {
                        if(!s.Contains("削减守备"))
                        {
                            if (!s.Contains("守备贯穿"))
                            {
                                if (!s.Contains("无视守备"))
                                {
                                    if (!s.Contains("削减属性"))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                       
                    }
                }
                target.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds arg2 to FangyuGuanChuan at every fight start. The value comes from the closure, not
        /// from the val parameter.
        /// </summary>
        private void Skill039(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "守备贯穿";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.FangyuGuanChuan += arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Adds arg2 to the Critical stat at fight start.
        /// </summary>
        private void Skill040(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "必杀增加";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.Critical += arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Installs two parts: a fight-start gain to CriticalAdd, and a flat val added to critical
        /// hits before damage.
        /// </summary>
        private void Skill041(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "致命必杀";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.CriticalAdd += arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            // Priority 1 gives this handler its ordering value within the before-hit list.
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "致命必杀固定伤害";
            skillFunc2.Priority = 1;
            skillFunc2.MySkillType = SkillType.AddDamage;
            skillFunc2.Skill = (target, val) =>
            {
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                // Only critical hits, flagged on LastHitInfo, get the flat bonus.
                if (!info.IsCritical)
                {
                    return false;
                }
                int f = val;
                info.Damage += f;
                target.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        /// <summary>
        /// Adds arg2 to CriticalDef at fight start.
        /// </summary>
        private void Skill042(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "必杀耐性";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.CriticalDef += arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Stores the block value, then subtracts it from normal incoming melee hits, never going
        /// below zero. 30 damage against a block of 40 becomes 0.
        /// </summary>
        private void Skill043(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.ShangHaiGeDang = arg2;
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "伤害格挡";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // Critical hits, misses, CiYuanGongJi hits (Skill094) and ranged hits all bypass
                // the block.
                if (hurtInfo.IsCritical)
                {
                    return false;
                }
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                if (hurtInfo.CiYuanGongJi)
                {
                    return false;
                }
                if (hurtInfo.GongJiYuanGe)
                {
                    return false;
                }
                int newval = val;
                // IsGeDang tells later code that this hit was blocked.
                hurtInfo.IsGeDang = true;
                hurtInfo.Damage -= newval;
                if (hurtInfo.Damage < 0)
                {
                    hurtInfo.Damage = 0;
                }
                target.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                FxMgr.CreatFx("Fx_格挡", arg1.U3DHero.transform.position);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Stores YuanGongShanBi. Ranged hits are dodged when a 0 to 99 roll plus the ice debuff
        /// does not exceed it. With 30 and ice 10, base rolls 0 to 20 dodge: 21%.
        /// </summary>
        private void Skill044(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.YuanGongShanBi = arg2;
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "远隔闪避";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.DontShanBi)
                {
                    return false;
                }
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                // Only hits marked GongJiYuanGe can be dodged by this skill.
                if (!hurtInfo.GongJiYuanGe)
                {
                    return false;
                }
                int roll = UnityEngine.Random.Range(0, 100) + target.FightHeroData.DebuffValueIce;
                if (roll > target.FightHeroData.YuanGongShanBi)
                {
                    return false;
                }
                FxMgr.CreatFx("Fx_闪避", arg1.U3DHero.transform.position);
                hurtInfo.IsMiss = true;
                target.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Heal with the same formula as Skill019, but with no race exclusion, so UnDead and Demon
        /// partners are healed too.
        /// </summary>
        private void Skill045(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.SkillName = "平等治疗";
            skillFunc.MySkillType = SkillType.Recover;
            // The tip sits in SkillOnlyRunOnce rather than in the per-target lambda.
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);

            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }                
                int newVal = val + Mathf.RoundToInt((target.FightHeroData.Maxhp * val * 0.01f));
                int exTreat = arg1.FightHeroData.ExTreat + target.FightHeroData.ExTreat;
                newVal += Mathf.RoundToInt(newVal * exTreat * 0.01f);
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Damage = newVal;
                target.OnRecover(hurtInfo);
                FxMgr.CreatFx(FxType.RecoverHp, target.U3DHero.transform.position);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Heal with the Skill019 formula aimed at NearPartnerHpLowNoUdWithSelf, with the same
        /// seal, curse, race and full-HP checks.
        /// </summary>
        private void Skill046(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerHpLowNoUdWithSelf, false);
            skillFunc.SkillName = "对象治疗";
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }
                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }
                int newVal = val + Mathf.RoundToInt((target.FightHeroData.Maxhp * val * 0.01f));
                int exTreat = arg1.FightHeroData.ExTreat + target.FightHeroData.ExTreat;
                newVal += Mathf.RoundToInt(newVal * exTreat * 0.01f);
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Damage = newVal;
                target.OnRecover(hurtInfo);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                FxMgr.CreatFx(FxType.RecoverHp, target.U3DHero.transform.position);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Heal that only applies to UnDead or Demon partners, and it may revive (AllowFuHuo).
        /// </summary>
        private void Skill047(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.SkillName = "魔族医疗";
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                // Targets whose race list has neither UnDead nor Demon are skipped, the reverse of
                // Skill019.
                if (!target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                    && !target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }
                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }
                int newVal = val + Mathf.RoundToInt((target.FightHeroData.Maxhp * val * 0.01f));
                int exTreat = arg1.FightHeroData.ExTreat + target.FightHeroData.ExTreat;
                newVal += Mathf.RoundToInt(newVal * exTreat * 0.01f);
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Damage = newVal;
                // AllowFuHuo lets OnRecover treat this heal as able to revive.
                hurtInfo.AllowFuHuo = true;
                target.OnRecover(hurtInfo);
                FxMgr.CreatFx(FxType.RecoverUnDeadHp, target.U3DHero.transform.position);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Removes every debuff from a partner picked by NearPartnerOneHaveDebuffWithSelf, unless
        /// the caster is sealed. Priority 3 is its ordering value in the recover list.
        /// </summary>
        private void Skill048(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerOneHaveDebuffWithSelf, false);
            skillFunc.Priority = 3;
            skillFunc.SkillName = "异常治疗";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearAllDeBuff(target);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Clears only the Toxic buff from each nearby partner. The effect and sound play even when
        /// the target had no poison.
        /// </summary>
        private void Skill049(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.Priority = 3;
            skillFunc.SkillName = "解毒治疗";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearBuff(target, BuffType.Toxic);
                FxMgr.CreatFx("Fx_异常治疗", target.U3DHero.transform.position);
                AudioController.Play("异常治疗");
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Lifts the curse. Unlike the other cleanses it first checks DebuffZuZhou, so uncursed
        /// partners get no effect.
        /// </summary>
        private void Skill050(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.Priority = 3;
            skillFunc.SkillName = "解咒治疗";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (!target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearBuff(target, BuffType.Curse);
                FxMgr.CreatFx("Fx_异常治疗", target.U3DHero.transform.position);
                AudioController.Play("异常治疗");
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Clears the Slow buff from nearby partners, with no check that one is present.
        /// </summary>
        private void Skill051(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.Priority = 3;
            skillFunc.SkillName = "麻痹治疗";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearBuff(target, BuffType.Slow);
                FxMgr.CreatFx("Fx_异常治疗", target.U3DHero.transform.position);
                AudioController.Play("异常治疗");
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Gives back every reduction recorded in the XueJian totals by Skill024 to Skill027,
        /// Skill059 and Skill132, then zeroes them.
        /// </summary>
        private void Skill052(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.Priority = 3;
            skillFunc.SkillName = "削减治疗";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                // With XueJianAtk 6, BaseAtk gains 6 and the total resets to 0, so a second cast
                // adds nothing.
                int atk = target.FightHeroData.XueJianAtk;
                int def = target.FightHeroData.XueJianDef;
                int spd = target.FightHeroData.XueJianSpd;
                int power = target.FightHeroData.XueJianPower;
                target.FightHeroData.BaseAtk += atk;
                target.FightHeroData.Def += def;
                target.FightHeroData.Spd += spd;
                target.FightHeroData.Power += power;
                target.FightHeroData.XueJianAtk = 0;
                target.FightHeroData.XueJianDef = 0;
                target.FightHeroData.XueJianSpd = 0;
                target.FightHeroData.XueJianPower = 0;
                FxMgr.CreatFx("Fx_异常治疗", target.U3DHero.transform.position);
                AudioController.Play("异常治疗");
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Curse attack. The buff value is fixed at 15 regardless of the configured arg2.
        /// </summary>
        private void Skill053(FightHeroMgr arg1, int arg2)
        {
            var v1 = 15;
            SkillFunc skillFunc = new SkillFunc(arg1, v1, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "诅咒攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Curse, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Applies the Ice buff after a hit. Targets with BingLingTiZhi (Skill099) are skipped.
        /// </summary>
        private void Skill054(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "冰冻攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                if (target.FightHeroData.BingLingTiZhi)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Ice, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Applies Burn after a hit. The main-target test reads the attacker's LastHitInfo instead
        /// of the target's LastHurtInfo, and HuoLingTiZhi (Skill100) targets are skipped.
        /// </summary>
        private void Skill055(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "火焰攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!arg1.FightHeroData.LastHitInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                if (target.FightHeroData.HuoLingTiZhi)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target, BuffType.Burn, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Applies Toxic after a hit. DuSuTiZhi (Skill101) targets are skipped.
        /// </summary>
        private void Skill056(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "毒化攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                if (target.FightHeroData.DuSuTiZhi)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target, BuffType.Toxic, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Applies the Seal buff after a hit. A sealed hero shows DebuffBeFengYin, which stops its
        /// heals and formations.
        /// </summary>
        private void Skill057(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "封印攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target, BuffType.Seal, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Heals the attacker by val percent of the damage counted on its last hit, rounded up.
        /// DamageUseCount 45 with val 20 heals 9.
        /// </summary>
        private void Skill058(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "吸血攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                // Unlike the status attacks, FuShuYiChang does not extend this to secondary hits.
                if (!target.FightHeroData.LastHurtInfo.MainTarget)
                {
                    return false;
                }
                if (arg1.FightHeroData.Maxhp == arg1.FightHeroData.Hp)
                {
                    return false;
                }
                int harm = Mathf.CeilToInt(arg1.FightHeroData.LastHitInfo.DamageUseCount * val * 0.01f);
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Damage = harm;
                arg1.OnRecover(hurtInfo);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                // UnDead or Demon attackers get the undead heal effect; others get the normal one.
                if (arg1.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                    || arg1.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    FxMgr.CreatFx(FxType.RecoverUnDeadHp, arg1.MyFightBlank.transform.position);
                }
                else
                {
                    FxMgr.CreatFx(FxType.RecoverHp, arg1.MyFightBlank.transform.position);
                }
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// After a hit, lowers each of the four stats by val, each capped separately so that no
        /// stat goes below 1. Def is skipped for IsZhuanShou targets.
        /// </summary>
        private void Skill059(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "削减属性";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                // tempVal is reassigned in every branch before use, so sharing it across stats
                // carries nothing over.
                int tempVal = 0;
                int curAtk = target.FightHeroData.Atk;
                int curDef = target.FightHeroData.Def;
                int curSpd = target.FightHeroData.Spd;
                int curPow = target.FightHeroData.Power;

                // Atk at 1 or below is left untouched. Atk 3 with val 5 records 2 in XueJianAtk.
                if (curAtk > 1)
                {
                    if (curAtk > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curAtk - 1;
                    }
                    AddAtk(target, -val);
                    target.FightHeroData.XueJianAtk += tempVal;
                }
                if (curDef > 1 && !target.FightHeroData.IsZhuanShou)
                {
                    if (curDef > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curDef - 1;
                    }
                    AddDef(target, -val);
                    target.FightHeroData.XueJianDef += tempVal;
                }
                if (curSpd > 1)
                {
                    if (curSpd > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curSpd - 1;
                    }
                    AddSpd(target, -val);
                    target.FightHeroData.XueJianSpd += tempVal;
                }
                if (curPow > 1)
                {
                    if (curPow > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curPow - 1;
                    }
                    AddPower(target, -val);
                    target.FightHeroData.XueJianPower += tempVal;
                }
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Permanently lowers the target's Maxhp by PerHp times the attacker's Count times val
        /// percent. PerHp 50, Count 3 and val 10 remove 15.
        /// </summary>
        private void Skill060(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "衰老攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                var f = target.FightHeroData.PerHp * arg1.Data.Count * val * 0.01f;
                target.FightHeroData.Maxhp -= (int)f;
                // Targets collects each affected hero and is not cleared here, so a hero hit twice
                // appears twice.
                skillFunc.Targets.Add(target);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Applies Slow after a hit, with the usual immunity and main-target checks.
        /// </summary>
        private void Skill061(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "麻痹攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Slow, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Removes Burn from nearby partners unless the caster is sealed. The tip shows for each
        /// partner processed.
        /// </summary>
        private void Skill062(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.SkillName = "火焰治疗";
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearBuff(target, BuffType.Burn);
                arg1.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Removes Ice from nearby partners, with the same flow as Skill062.
        /// </summary>
        private void Skill063(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.SkillName = "冰冻治疗";
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                FightBuffMgr.Instance.ClearBuff(target, BuffType.Ice);
                arg1.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Heroes whose Character is 车 get an immediate Atk boost instead of extra attacks. Atk 100
        /// with arg2 1 adds RoundToInt(70) = 70.
        /// </summary>
        private void Skill064(FightHeroMgr arg1, int arg2)
        {
            if (arg1.FightHeroData.Character == Character.车)
            {
                int tempVal = Mathf.RoundToInt(arg1.FightHeroData.Atk * arg2 * 0.7f);
                AddAtk(arg1, tempVal);
                return;
            }
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "追加攻击";
            skillFunc.Skill = (target, val) =>
            {
                // Every other hero gains val extra attacks each fight start. Skill077 also reads
                // AdditionAtkCount.
                target.FightHeroData.AdditionAtkCount += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// val == 0 switch for WuXianFanJi.
        /// </summary>
        private void Skill065(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "无限反击";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.WuXianFanJi = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// val == 0 switch for FuShuYiChang. The status and reduction handlers read it to allow
        /// effects on secondary hits.
        /// </summary>
        private void Skill066(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "复数异常";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.FuShuYiChang = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// After a hit, applies the Strip buff, but only to targets whose ProAdd totals show at
        /// least one buffed stat.
        /// </summary>
        private void Skill067(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "解除攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int ex1 = target.FightHeroData.ProAddAtk;
                int ex2 = target.FightHeroData.ProAddDef;
                int ex3 = target.FightHeroData.ProAddSpd;
                int ex4 = target.FightHeroData.ProAddPower;
                bool b1 = ex1 == 0;
                bool b2 = ex2 == 0;
                bool b3 = ex3 == 0;
                bool b4 = ex4 == 0;
                // All four ProAdd totals at zero means nothing to strip, so no buff and no tip.
                if (b1 && b2 && b3 && b4)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target, BuffType.Strip,
                                    val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Once per fight, when three or fewer partners are still alive, every live partner gains
        /// arg2 Atk. Partners with DebuffBeJieChu skip the Atk gain.
        /// </summary>
        private void Skill068(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "背水之阵";
            skillFunc.Skill = (target, val) =>
            {
                // HaveRunCount on the captured SkillFunc makes this a one-time effect for this
                // hero.
                if (skillFunc.HaveRunCount > 0)
                {
                    return false;
                }
                var n = FightHelp.GetAllLivePartners(arg1);
                // Four live partners blocks it; three lets it run.
                if (n.Count > 3)
                {
                    return false;
                }
                skillFunc.HaveRunCount++;
                foreach (var p in n)
                {
                    if (!p.FightHeroData.DebuffBeJieChu)
                    {
                        AddAtk(p, arg2);
                    }
                    // ProAddAtk grows by val even for partners whose Atk gain was skipped.
                    p.FightHeroData.ProAddAtk += val;
                    FxMgr.CreatSkillFx("Fx_" + skillFunc.SkillName, p);
                    // The sound plays only when an audio entry with the skill's name exists.
                    if (!string.IsNullOrEmpty(skillFunc.SkillName)
                        && AudioController.IsValidAudioID(skillFunc.SkillName))
                    {
                        AudioController.Play(skillFunc.SkillName);
                    }
                }
                target.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Every kill adds val to this hero's Atk. HaveRunCount counts the kills.
        /// </summary>
        private void Skill069(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "狂奔之牙";
            skillFunc.Skill = (target, val) =>
            {
                skillFunc.HaveRunCount++;
                AddAtk(target, val);
                return true;
            };
            arg1.SkillFuncsOnKillEnemy.Add(skillFunc);
        }

        /// <summary>
        /// Before being hurt, subtracts val percent of the race bonus carried in DamageTeGong,
        /// rounded up. DamageTeGong 30 with val 50 removes 15.
        /// </summary>
        private void Skill070(FightHeroMgr arg1, int arg2)
        {

            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "特攻防御";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo info = target.FightHeroData.LastHurtInfo;
                if (info.IsMiss)
                {
                    return false;
                }
                int damage = info.Damage;
                int tempVal = info.DamageTeGong;
                int tempVal2 = Mathf.CeilToInt(val * 0.01f * tempVal);
                info.Damage = damage - tempVal2;
                target.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Before being hurt, passes the whole hit on to the first adjacent partner, if any.
        /// </summary>
        private void Skill071(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "伤害转移";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                var n = FightHelp.GetNearPartners(arg1, 0);
                if (n.Count == 0)
                {
                    return false;
                }
                FxMgr.CreatFx("Fx_转移", arg1.U3DHero.transform.position);
                // The same HurtInfo has its Hurter rewritten to the partner's blank before
                // DirectPhysicsSubHp.
                FightHeroMgr first = n[0];
                hurtInfo.Hurter = first.MyFightBlank;
                first.DirectPhysicsSubHp(hurtInfo, true);
                target.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// At fight start, raises DuiShuDiKang by val on every member of the owner's team.
        /// </summary>
        private void Skill075(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "对术结界";
            skillFunc.Skill = (hurter, val) =>
            {
                hurter.FightHeroData.DuiShuDiKang += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Hooked to round start; the lambda returns true without changing anything.
        /// </summary>
        private void Skill076(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "自己治疗";
            skillFunc.Skill = (target, val) =>
            {
                return true;
            };
            arg1.SkillFuncsOnStartRound.Add(skillFunc);
        }

        /// <summary>
        /// Once per fight, when the hero is about to die, clears its buffs, resets its stats and
        /// heals it with revive allowed. The attacker's attack counter is then reset.
        /// </summary>
        private void Skill077(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "自觉重生";
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                // HaveRunCount makes the revive happen once. Hits flagged DontFuHuo (Skill139)
                // also block it.
                if (skillFunc.HaveRunCount > 0)
                {
                    return false;
                }
                if (arg1.FightHeroData.LastHurtInfo.DontFuHuo)
                {
                    return false;
                }
                skillFunc.HaveRunCount++;
                arg1.ClearAllBuff();
                arg1.ResetAllPro();
                // PerHp 50, val 30 and Count 4 give 50*30*0.01*4 = 60 restored.
                float per = target.FightHeroData.PerHp * val * 0.01f * arg1.Data.Count;
                HurtInfo info = new HurtInfo(arg1.FightHeroData.Count);
                info.AllowFuHuo = true;
                info.Damage = (int)per;
                target.OnRecover(info);
                HurtInfo info2 = arg1.FightHeroData.LastHurtInfo;
                if (info2.Attacker != null)
                {
                    FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(info2.Attacker.CurHero);
                    // The attacker's CurAtkCount is set to AdditionAtkCount + 1.
                    attacker.FightHeroData.CurAtkCount = attacker.FightHeroData.AdditionAtkCount + 1;
                }
                return true;
            };
            arg1.SkillFuncsOnSelfWillDie.Add(skillFunc);
        }

        /// <summary>
        /// Adds val to this hero's own DuiShuDiKang at fight start.
        /// </summary>
        private void Skill078(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "对术抵抗";
            skillFunc.Skill = (hurter, val) =>
            {
                hurter.FightHeroData.DuiShuDiKang += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Adjusts all four stats by val as day and night change. HaveRunCount holds the state: 0
        /// for no change, 1 for the bonus applied, -1 for the penalty applied.
        /// </summary>
        private void Skill079(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "太阳信仰";
            skillFunc.Skill = (target, val) =>
            {
                if (FightMainMgr.Instance.CurIsNight)
                {
                    switch (skillFunc.HaveRunCount)
                    {
                        // Night from neutral: +val to every stat, state becomes 1.
                        case 0:
                            AddAllPro(target, val);
                            AddAtk(target, val);
                            skillFunc.HaveRunCount = 1;
                            break;
                        case 1:
                            break;
                        // Night from penalty: +2*val undoes the penalty and adds the bonus in one
                        // step.
                        case -1:
                            AddAllPro(target, 2 * val);
                            AddAtk(target, 2 * val);
                            skillFunc.HaveRunCount = 1;
                            break;
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    switch (skillFunc.HaveRunCount)
                    {

                        // Day from bonus: heroes with YeJianShiYing only lose the bonus (-val,
                        // state 0); others drop to the penalty (-2*val, state -1).
                        case 1:
                            if (target.FightHeroData.YeJianShiYing)
                            {
                                AddAllPro(target, -1 * val);
                                AddAtk(target, -1 * val);
                                skillFunc.HaveRunCount = 0;
                            }
                            else
                            {
                                AddAllPro(target, -2 * val);
                                AddAtk(target, -2 * val);
                                skillFunc.HaveRunCount = -1;
                            }
                            break;
                        case -1:
                            break;
                        // Day from neutral: the penalty applies unless the hero has YeJianShiYing.
                        case 0:
                            if (!target.FightHeroData.YeJianShiYing)
                            {
                                AddAllPro(target, -val);
                                AddAtk(target, -val);
                                skillFunc.HaveRunCount = -1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The day path returns false while the night path returns true.
                return false;
            };
            arg1.SkillFuncsOnSunStart.Add(skillFunc);
            arg1.SkillFuncsOnSunEnd.Add(skillFunc);
        }

        /// <summary>
        /// One handler sets YeJianShiYing from val == 0 at fight start. The second adds 1 Atk at
        /// night and removes it at day.
        /// </summary>
        private void Skill080(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "夜间适应配置";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.YeJianShiYing = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "夜间适应配置2";
            // The amount is fixed at 1 and captured by the second lambda.
            int addF = 1;
            skillFunc2.Skill = (target, val) =>
            {
                if (FightMainMgr.Instance.CurIsNight)
                {
                    // The state lives in the first SkillFunc's HaveRunCount, so the two objects
                    // share it.
                    if (skillFunc.HaveRunCount != 0)
                    {
                        return false;
                    }
                    AddAtk(target, addF);
                    skillFunc.HaveRunCount = 1;
                    return true;
                }
                else
                {
                    if (skillFunc.HaveRunCount != 1)
                    {
                        return false;
                    }
                    AddAtk(target, -addF);
                    skillFunc.HaveRunCount = 0;
                    return false;
                }
            };
            arg1.SkillFuncsOnSunStart.Add(skillFunc2);
            arg1.SkillFuncsOnSunEnd.Add(skillFunc2);
        }

        /// <summary>
        /// Mirror of Skill079 with RiZhongShiYing as the softening flag: a bonus at night, and at
        /// day either back to neutral or a penalty.
        /// </summary>
        private void Skill081(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "夜行生物";
            skillFunc.Skill = (target, val) =>
            {
                if (FightMainMgr.Instance.CurIsNight)
                {
                    switch (skillFunc.HaveRunCount)
                    {
                        case 0:
                            AddAllPro(target, val);
                            AddAtk(target, val);
                            skillFunc.HaveRunCount = 1;
                            break;
                        case 1:
                            break;
                        case -1:
                            AddAllPro(target, 2 * val);
                            AddAtk(target, 2 * val);
                            skillFunc.HaveRunCount = 1;
                            break;
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    switch (skillFunc.HaveRunCount)
                    {
                        case 1:
                            if (target.FightHeroData.RiZhongShiYing)
                            {
                                AddAllPro(target, -1 * val);
                                AddAtk(target, -1 * val);
                                skillFunc.HaveRunCount = 0;
                            }
                            else
                            {
                                AddAllPro(target, -2 * val);
                                AddAtk(target, -2 * val);
                                skillFunc.HaveRunCount = -1;
                            }
                            break;
                        case -1:
                            break;
                        case 0:
                            if (!target.FightHeroData.RiZhongShiYing)
                            {
                                AddAllPro(target, -val);
                                AddAtk(target, -val);
                                skillFunc.HaveRunCount = -1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return false;
            };
            arg1.SkillFuncsOnSunStart.Add(skillFunc);
            arg1.SkillFuncsOnSunEnd.Add(skillFunc);
        }

        /// <summary>
        /// At round start during the night, heals PerHp times val percent times the smaller of the
        /// two Count values. PerHp 40, val 10 and counts 5 and 3 heal 12.
        /// </summary>
        private void Skill082(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "夜间再生";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }
                if (target.FightHeroData.Maxhp == target.FightHeroData.Hp)
                {
                    return false;
                }
                var n1 = arg1.FightHeroData.Count;
                var n2 = target.FightHeroData.Count;
                var n = Mathf.Min(n1, n2);
                float per = target.FightHeroData.PerHp * val * 0.01f * n;
                HurtInfo info = new HurtInfo(arg1.FightHeroData.Count);
                // A Demon or UnDead owner marks the heal as able to revive.
                if (arg1.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon) ||
                    arg1.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
                {
                    info.AllowFuHuo = true;
                }
                info.Damage = (int)per;
                target.OnRecover(info);
                return true;
            };
            arg1.SkillFuncsOnStartRound.Add(skillFunc);
        }

        /// <summary>
        /// Stores DaZhenValDu. During the magic damage phase, each nearby enemy gets a Toxic buff
        /// and takes its damage at once, provided this is the owner's strongest formation value.
        /// </summary>
        private void Skill084(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.DaZhenValDu = arg2;
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "大毒气阵";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            // The buff value adds the ZhenShiZengFuVal of nearby partners once, at install time,
            // so later changes to those values are not seen.
            int buffVal = arg2;
            foreach (var p in FightHelp.GetNearPartners(arg1))
            {
                buffVal += p.FightHeroData.ZhenShiZengFuVal;
            }
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                // Strictly-less checks mean equal values do not block. With Du 5, Fire 5 and Ice
                // 3, both Skill084 and Skill085 fire.
                if (arg1.FightHeroData.DaZhenValDu < arg1.FightHeroData.DaZhenValIce)
                {
                    return false;
                }
                if (arg1.FightHeroData.DaZhenValDu < arg1.FightHeroData.DaZhenValFire)
                {
                    return false;
                }
                if (target.FightHeroData.DuSuTiZhi)
                {
                    return false;
                }
                // AddBuff returns the new buff. GetBuffDamage turns it into an immediate HurtInfo
                // for OnBuffHurt.
                FightBuff fb = FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Toxic, buffVal, arg1);
                Game.Model.HurtInfo hInfo = FightHelp.GetBuffDamage(target, fb);
                target.OnBuffHurt(hInfo);
                return true;
            };
            arg1.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        /// <summary>
        /// Fire version of Skill084 using DaZhenValFire and the Burn buff. HuoLingTiZhi targets are
        /// skipped.
        /// </summary>
        private void Skill085(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.DaZhenValFire = arg2;
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "大火炎阵";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            int buffVal = arg2;
            foreach (var p in FightHelp.GetNearPartners(arg1))
            {
                buffVal += p.FightHeroData.ZhenShiZengFuVal;
            }
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (arg1.FightHeroData.DaZhenValFire < arg1.FightHeroData.DaZhenValIce)
                {
                    return false;
                }
                if (arg1.FightHeroData.DaZhenValFire < arg1.FightHeroData.DaZhenValDu)
                {
                    return false;
                }
                if (target.FightHeroData.HuoLingTiZhi)
                {
                    return false;
                }
                FightBuff fb = FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Burn, buffVal, arg1);
                Game.Model.HurtInfo hInfo = FightHelp.GetBuffDamage(target, fb);
                target.OnBuffHurt(hInfo);
                return true;
            };
            arg1.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        /// <summary>
        /// Ice version using DaZhenValIce and the Ice buff. BingLingTiZhi targets are skipped.
        /// </summary>
        private void Skill086(FightHeroMgr arg1, int arg2)
        {
            arg1.FightHeroData.DaZhenValIce = arg2;
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "大冰冻阵";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
            };
            int buffVal = arg2;
            foreach (var p in FightHelp.GetNearPartners(arg1))
            {
                buffVal += p.FightHeroData.ZhenShiZengFuVal;
            }
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (arg1.FightHeroData.DaZhenValIce < arg1.FightHeroData.DaZhenValDu)
                {
                    return false;
                }
                if (arg1.FightHeroData.DaZhenValIce < arg1.FightHeroData.DaZhenValFire)
                {
                    return false;
                }
                if (target.FightHeroData.BingLingTiZhi)
                {
                    return false;
                }
                FightBuff fb = FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Ice, buffVal, arg1);
                Game.Model.HurtInfo hInfo = FightHelp.GetBuffDamage(target, fb);
                target.OnBuffHurt(hInfo);
                return true;
            };
            arg1.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        /// <summary>
        /// Sets ZhenShiZengFuVal to arg2 at fight start. Skill084 to Skill086 read it from partners
        /// when they are installed.
        /// </summary>
        private void Skill087(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "阵式增幅";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.ZhenShiZengFuVal = arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// One handler sets YiChangNaiXing from val == 0. The second shows the tip every time the
        /// hero is about to be hurt, whatever the flag's value.
        /// </summary>
        private void Skill088(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "异常耐性";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.YiChangNaiXing = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "异常耐性";
            skillFunc2.Skill = (target, val) =>
            {
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc2);
        }

        /// <summary>
        /// At round start, heals PerHp times val percent times the owner's Count, rounded up, at
        /// least 1. PerHp 30, val 5 and Count 3 give 4.5, which becomes 5.
        /// </summary>
        private void Skill089(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "生命回复";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }
                if (target.FightHeroData.Maxhp == target.FightHeroData.Hp)
                {
                    return false;
                }
                var n = arg1.FightHeroData.Count;
                var v1 = Mathf.CeilToInt(target.FightHeroData.PerHp * val * 0.01f * n);
                Game.Model.HurtInfo hurtInfo1 = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo1.Damage = Mathf.Max(1, v1);
                target.OnRecover(hurtInfo1);
                FxMgr.CreatFx(FxType.RecoverHp, target.U3DHero.transform.position);
                AudioController.Play("全体治疗");
                return true;
            };
            arg1.SkillFuncsOnStartRound.Add(skillFunc);
        }

        /// <summary>
        /// Cancels an incoming hit completely when this hero's own computed damage against the
        /// attacker, scaled by arg2 percent, is at least as large as the hit.
        /// </summary>
        private void Skill090(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "龙鳞守护";
            skillFunc.Priority = -1;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                FightBlank blank = hurtInfo.Attacker;
                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(blank.CurHero);
                Dictionary<FightRace, int> raceInfo = attacker.FightHeroData.SpeAtkInfo;
                // An attacker carrying a Dragon entry in SpeAtkInfo (Skill135) bypasses the guard.
                if (raceInfo != null && raceInfo.Count > 0)
                {
                    if (raceInfo.ContainsKey(FightRace.Dragon))
                    {
                        return false;
                    }
                }
                int damage = hurtInfo.Damage;
                // GetDamageCacalateSkill simulates this hero hitting the attacker. A simulated
                // miss means no protection.
                HurtInfo hurtInfo2 = FightHelp.GetDamageCacalateSkill(arg1, attacker);
                if (hurtInfo2.IsMiss)
                {
                    return false;
                }
                // arg2 50 with a simulated 100 gives a threshold of 50: 40 incoming is cancelled,
                // 60 goes through.
                if (hurtInfo2.Damage * arg2 * 0.01f < damage)
                {
                    return false;
                }
                else
                {
                    hurtInfo.Damage = 0;
                    target.TriggerSkillTip(skillFunc.SkillName);
                    return true;
                }
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Same threshold test as Skill090. On success it does not reduce the incoming hit; it
        /// deals an equal hit to every adjacent enemy instead.
        /// </summary>
        private void Skill091(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "魔魂契约";
            skillFunc.Priority = -1;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.IsMiss)
                {
                    return false;
                }
                FightBlank blank = hurtInfo.Attacker;

                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(blank.CurHero);
                int damage = hurtInfo.Damage;
                HurtInfo hurtInfo2 = FightHelp.GetDamageCacalateSkill(arg1, attacker);
                if (hurtInfo2.IsMiss)
                {
                    return false;
                }
                if (hurtInfo2.Damage * arg2 * 0.01f < damage)
                {
                    return false;
                }
                else
                {
                    // One HurtInfo with Count 1 and Hurter set to the attacker's blank is reused
                    // for each adjacent enemy.
                    HurtInfo hurtInfo3 = new HurtInfo(1)
                    {
                        Attacker = arg1.MyFightBlank,
                        Hurter = blank,
                        Damage = hurtInfo.Damage
                    };
                    var lastEnemy = FightHelp.GetNearEnemys(arg1);
                    foreach (var p in lastEnemy)
                    {
                        p.DirectPhysicsSubHp(hurtInfo3, true);
                    }
                    target.TriggerSkillTip(skillFunc.SkillName);
                    return true;
                }
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Applies Bleed after a hit, with the usual immunity and main-target checks.
        /// </summary>
        private void Skill092(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "流血攻击";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target,
                    BuffType.Bleed, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// On death, deals the owner's Atk plus arg2 to every adjacent enemy. The explosion effect
        /// and sound sit in SkillOnlyRunOnce.
        /// </summary>
        private void Skill093(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "自觉自爆";
            skillFunc.SkillOnlyRunOnce = () =>
            {
                FxMgr.CreatSkillFx("hero003_boom", arg1);
                AudioController.Play("hero003_hit");
            };
            skillFunc.Skill = (target, val) =>
            {
                // Atk 40 with arg2 25 deals 65 to each adjacent enemy.
                int damge1 = arg1.FightHeroData.Atk;
                int damge2 = arg2;
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count)
                {
                    Damage = damge1 + damge2
                };
                target.DirectPhysicsSubHp(hurtInfo, true);
                return true;
            };
            arg1.SkillFuncsOnSelfDie.Add(skillFunc);
        }

        /// <summary>
        /// Right before the target loses HP, adds arg2 percent of the target's HP per unit and
        /// flags the hit CiYuanGongJi, which Skill043's block ignores.
        /// </summary>
        private void Skill094(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "次元攻击";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                hurtInfo.CiYuanGongJi = true;
                // Hp / Count is integer division first: Hp 350 and Count 4 give 87, then 87 * 20 *
                // 0.01 = 17.4, rounded up to 18.
                int addVal = Mathf.CeilToInt(target.FightHeroData.Hp / target.FightHeroData.Count * arg2 * 0.01f);
                hurtInfo.Damage += addVal;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, addVal));
                return true;
            };
            arg1.SkillFuncsOnTargetSubHpBefore.Add(skillFunc);
        }

        /// <summary>
        /// Against UnDead or Demon targets, raises damage by arg2 percent before the hit. After the
        /// hit, the units killed are added to the target's CountLimitRecover.
        /// </summary>
        private void Skill095(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "神圣攻击";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                var races = target.FightHeroData.Config.MyFightRace;
                if (!races.Contains(FightRace.UnDead) && !races.Contains(FightRace.Demon))
                {
                    return false;
                }
                // 50 damage with arg2 20 adds CeilToInt(10) = 10.
                int addVal = Mathf.CeilToInt(hurtInfo.Damage * arg2 * 0.01f);
                hurtInfo.Damage += addVal;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, addVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "神圣攻击无法复活";
            skillFunc2.Skill = (target, val) =>
            {
                var races = target.FightHeroData.Config.MyFightRace;
                if (!races.Contains(FightRace.UnDead) && !races.Contains(FightRace.Demon))
                {
                    return false;
                }
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                if (hurtInfo.KillCount > 0)
                {
                    target.FightHeroData.CountLimitRecover += hurtInfo.KillCount;
                }
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        /// <summary>
        /// Once per fight, when HP falls to 40% of Maxhp or below after a hit, adds val to all four
        /// stats. Maxhp 500 triggers at Hp 200.
        /// </summary>
        private void Skill096(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "杀戮体质";
            skillFunc.IsBuff = true;
            skillFunc.Skill = (target, val) =>
            {
                if (skillFunc.HaveRunCount > 0)
                {
                    return false;
                }
                if (arg1.FightHeroData.Hp > arg1.FightHeroData.Maxhp * 0.4f)
                {
                    return false;
                }
                skillFunc.HaveRunCount++;
                arg1.FightHeroData.BaseAtk += val;
                arg1.FightHeroData.Def += val;
                arg1.FightHeroData.Spd += val;
                arg1.FightHeroData.Power += val;
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
        }

        /// <summary>
        /// Raises Maxhp by arg2 percent at fight start: 400 with 25 adds 100.
        /// </summary>
        private void Skill097(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "龙族体质";
            skillFunc.Skill = (target, val) =>
            {
                float per = arg1.FightHeroData.Maxhp * arg2 * 0.01f;
                arg1.FightHeroData.Maxhp += (int)per;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Outgoing hits lose 35%. Incoming magic hits gain 35%, and other incoming hits lose half.
        /// </summary>
        private void Skill098(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "幽灵体质";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHitInfo;
                // 100 outgoing damage loses (int)35, leaving 65.
                int damage = (int)(hurtInfo.Damage * 0.35f);
                hurtInfo.Damage -= damage;
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "幽灵体质减伤或者加伤害";
            skillFunc2.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.IsMagicAttack)
                {
                    float t = hurtInfo.Damage * 0.35f;
                    hurtInfo.Damage += (int)t;
                }
                else
                {
                    int damage = (int)(hurtInfo.Damage * 0.5f);
                    hurtInfo.Damage -= damage;
                    arg1.TriggerSkillTip(string.Format("{0}:-{1}", skillFunc.SkillName, damage));
                }
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc2);
        }

        /// <summary>
        /// One handler sets BingLingTiZhi from val == 0, which makes Skill054 and Skill086 skip
        /// this hero. The second strikes back at an adjacent attacker after being hurt.
        /// </summary>
        private void Skill099(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "冰灵体质配置";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.BingLingTiZhi = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "冰灵体质";
            skillFunc2.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.Attacker == null)
                {
                    return false;
                }
                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                var n = FightHelp.GetNearEnemys(arg1);
                // Only an attacker in the adjacent list is struck back.
                if (!n.Contains(attacker))
                {
                    return false;
                }
                int damage = hurtInfo.Damage;
                int value = target.FightHeroData.JvDaShenQu;
                // The retaliation is (20 + JvDaShenQu) percent of the hit taken: 100 damage with
                // JvDaShenQu 10 returns 30.
                int value2 = 20 + value;
                float val3 = damage * value2 * 0.01f;
                Game.Model.HurtInfo hInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count)
                {
                    Attacker = arg1.MyFightBlank,
                    Hurter = hurtInfo.Attacker,
                    Damage = (int)val3
                };
                attacker.DirectPhysicsSubHp(hInfo, true);
                FxMgr.CreatSkillFx("Fx_冰冻攻击", attacker);
                arg1.TriggerSkillTip(skillFunc2.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc2);
        }

        /// <summary>
        /// Sets HuoLingTiZhi from val == 0. After each hit that has an attacker, deals JvDaShenQu
        /// times Count to every adjacent enemy.
        /// </summary>
        private void Skill100(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "火灵体质配置";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.HuoLingTiZhi = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "火灵体质";
            skillFunc2.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.Attacker == null)
                {
                    return false;
                }
                int damage = target.FightHeroData.JvDaShenQu * target.FightHeroData.Count;
                // A single HurtInfo with Hurter set to the attacker's blank is passed to each
                // adjacent enemy in turn.
                HurtInfo hInfo = new HurtInfo(arg1.FightHeroData.Count)
                {
                    Attacker = arg1.MyFightBlank,
                    Hurter = hurtInfo.Attacker,
                    Damage = damage
                };
                var n = FightHelp.GetNearEnemys(arg1);
                foreach (var p in n)
                {
                    p.DirectPhysicsSubHp(hInfo, true);
                    FxMgr.CreatSkillFx("Fx_火焰攻击", p);
                }
                arg1.TriggerSkillTip(skillFunc2.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc2);
        }

        /// <summary>
        /// Sets DuSuTiZhi from val == 0. After each hurt, applies Toxic to adjacent enemies that
        /// are neither immune nor poison-bodied.
        /// </summary>
        private void Skill101(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "毒素体质配置";
            skillFunc.Skill = (target, val) =>
            {
                target.FightHeroData.DuSuTiZhi = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "毒素体质";
            skillFunc2.Skill = (target, val) =>
            {
                int value = target.FightHeroData.JvDaShenQu;
                // JvDaShenQu 25 gives 4 + 2.5 = 6.5, cast to a buff value of 6.
                float val2 = 4 + value * 0.1f;
                var n = FightHelp.GetNearEnemys(arg1);
                foreach (var p in n)
                {
                    if(p.FightHeroData.YiChangNaiXing)
                    {
                        continue;
                    }
                    if(p.FightHeroData.DuSuTiZhi)
                    {
                        continue;
                    }
                    FightBuffMgr.Instance.AddBuff(p,
                        BuffType.Toxic, (int)val2, arg1);
                }
                arg1.TriggerSkillTip(skillFunc2.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc2);
        }

        /// <summary>
        /// Marks whoever last hurt this hero. This hero's hits on that marked hero then gain 30%.
        /// </summary>
        private void Skill102(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "复仇标记";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // Each new hurt overwrites the mark. LastHurtInfo.Attacker is used without a null
                // check here.
                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                skillFunc.Target = attacker;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, 30, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "复仇攻击";
            // SkillFuncOther links the two objects, so the attack handler reads the mark stored on
            // the first.
            skillFunc2.SkillFuncOther = skillFunc;
            skillFunc2.Skill = (target, val) =>
            {
                if (skillFunc2.SkillFuncOther.Target == null)
                {
                    return false;
                }
                if (target == null)
                {
                    return false;
                }
                if (skillFunc2.SkillFuncOther.Target != target)
                {
                    return false;
                }
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                // 80 damage against the marked hero adds (int)24.
                int damage = (int)(hurtInfo.Damage * val * 0.01f);
                hurtInfo.Damage += damage;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc2.SkillName, damage));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        /// <summary>
        /// Before each non-counter hit, lowers the target's Def by val percent plus val and stores
        /// the total. At round end the stored amount is given back.
        /// </summary>
        private void Skill103(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "精准标记";
            skillFunc.Skill = (target, val) =>
            {
                if(arg1.FightHeroData.LastHitInfo.IsFanJi)
                {
                    return false;
                }
                skillFunc.Target = target;
                // Def 80 with val 10 gives 8 + 10 = 18 removed and added to StoreVal.
                var f = target.FightHeroData.Def * val * 0.01f + val;
                // StoreVal accumulates across hits within a round, so the restore covers every
                // cut.
                skillFunc.StoreVal += (int)f;
                target.FightHeroData.Def -= (int)f;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillFuncOther = skillFunc;
            skillFunc2.SkillName = "精准标记回合恢复";
            skillFunc2.Skill = (target, val) =>
            {
                // Restores to the last marked hero only. Target is kept, but StoreVal is zeroed,
                // so later rounds without hits restore 0.
                var t = skillFunc2.SkillFuncOther.Target;
                if (t == null)
                {
                    return false;
                }
                var v = skillFunc2.SkillFuncOther.StoreVal;
                t.FightHeroData.Def += v;
                skillFunc2.SkillFuncOther.StoreVal = 0;
                return true;
            };
            arg1.SkillFuncsOnEndRound.Add(skillFunc2);
        }

        /// <summary>
        /// Only when the owner IsBoss, cuts incoming hit damage by val percent. A second handler
        /// does the same for buff damage.
        /// </summary>
        private void Skill104(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "王座守护";
            skillFunc.Skill = (target, val) =>
            {
                if (!arg1.FightHeroData.IsBoss)
                {
                    return false;
                }
                HurtInfo hInfo = arg1.FightHeroData.LastHurtInfo;
                if (hInfo.IsMiss)
                {
                    return false;
                }
                var n = hInfo.Damage;
                var n2 = (int)(n * val * 0.01f);
                // 200 damage with val 30 becomes 140; the tip shows the 60 removed.
                hInfo.Damage = (int)(n * (1 - val * 0.01f));
                target.TriggerSkillTip(string.Format("{0}:-{1}", skillFunc.SkillName, n2));
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "王座守护2";
            skillFunc2.Skill = (target, val) =>
            {
                if (!arg1.FightHeroData.IsBoss)
                {
                    return false;
                }
                HurtInfo hInfo = arg1.FightHeroData.LastHurtInfo;
                if (hInfo.IsMiss)
                {
                    return false;
                }
                var n = hInfo.Damage;
                hInfo.Damage = (int)(n * (1 - val * 0.01f));              
                target.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnBuffHurtBefore.Add(skillFunc2);
        }

        /// <summary>
        /// After a hit, deals a fixed 35% of that hit's damage to each partner next to the target,
        /// as a non-main hit.
        /// </summary>
        private void Skill105(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            int per1 = 35;
            SkillFunc skillFunc = new SkillFunc(arg1, per1, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "伤害溅射";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hInfo = arg1.FightHeroData.LastHitInfo;
                // 80 damage gives (int)28 to each neighbour.
                float f = hInfo.Damage * val * 0.01f;
                var p = FightHelp.GetNearPartners(target);
                foreach (var h2 in p)
                {
                    HurtInfo h = new HurtInfo(1)
                    {
                        Attacker = arg1.MyFightBlank,
                        Hurter = h2.MyFightBlank,
                        Damage = (int)f,
                        MainTarget = false
                    };
                    h2.DirectPhysicsSubHp(h, false);
                }
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Adds a flat val to hits on targets carrying Burn, Ice or Toxic. After the hit, adds
        /// another stack of each such buff.
        /// </summary>
        private void Skill106(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "奥术攻击";
            skillFunc.Skill = (target, val) =>
            {
                List<FightBuff> fbs = target.FightBuffs;
                if (fbs.Count == 0)
                {
                    return false;
                }
                if (fbs.Exists(p =>
                p.Type == BuffType.Burn || p.Type == BuffType.Ice || p.Type == BuffType.Toxic))
                {
                    var val2 = val;
                    HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                    hurtInfo.Damage += val2;
                    arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, val2));
                    return true;
                }
                return false;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "奥术攻击加buff";
            skillFunc2.Priority = -1;
            skillFunc2.Skill = (target, val) =>
            {
                // One AddBuff call runs for every matching buff in the list, so two such buffs
                // give two additions.
                foreach (var p in target.FightBuffs)
                {
                    if (p.Type == BuffType.Burn || p.Type == BuffType.Toxic
                        || p.Type == BuffType.Ice)
                    {
                        FightBuffMgr.Instance.AddBuff(target,
                            p.Type, val, arg1);
                    }
                }
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        /// <summary>
        /// Revive heal for the lowest-HP nearby partner that is not UnDead (NearPartnerHpLowNoUd),
        /// unless the caster is sealed.
        /// </summary>
        private void Skill107(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.NearPartnerHpLowNoUd, false);
            skillFunc.SkillName = "对象复活";
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.FightHeroData.DebuffBeFengYin)
                {
                    return false;
                }
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead))
                {
                    return false;
                }
                if (target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }
                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }
                int n1 = arg1.FightHeroData.Count;
                int n2 = target.FightHeroData.Count;
                int n = Mathf.Min(n1, n2);
                // PerHp 60, arg2 50 and counts 4 and 2 give 60*0.5*2 = 60, marked AllowFuHuo.
                float per = target.FightHeroData.PerHp * arg2 * 0.01f * n;
                HurtInfo info = new HurtInfo(arg1.FightHeroData.Count);
                info.Damage = (int)per;
                info.AllowFuHuo = true;
                target.OnRecover(info);
                return true;
            };
            arg1.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        /// <summary>
        /// Incoming ranged hits lose val percent, truncated: 90 damage with val 30 loses 27.
        /// </summary>
        private void Skill108(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "远隔减伤";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hInfo = arg1.FightHeroData.LastHurtInfo;
                if (!hInfo.GongJiYuanGe)
                {
                    return false;
                }
                int per = (int)(hInfo.Damage * val * 0.01f);
                hInfo.Damage -= per;
                arg1.TriggerSkillTip(string.Format("{0}:-{1}", skillFunc.SkillName, per));
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Against targets with JvDaShenQu of 20 or more, adds twice the hit, so damage becomes
        /// three times as large.
        /// </summary>
        private void Skill109(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            int per1 = 75;
            SkillFunc skillFunc = new SkillFunc(arg1, per1, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "巨人杀手";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.JvDaShenQu < 20)
                {
                    return false;
                }
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                // 40 damage becomes 40 + 80 = 120.
                var damage = hurtInfo.Damage * 2;
                hurtInfo.Damage += damage;
                arg1.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Registers an after-hit handler that returns true without changing anything.
        /// </summary>
        private void Skill110(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "缠绕攻击";
            skillFunc2.Skill = (target, val) =>
            {
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        /// <summary>
        /// After a hit, retargets to the hero standing behind the target along the attack line and
        /// performs one more hit on it.
        /// </summary>
        private void Skill111(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "龙息攻击";
            skillFunc.Priority = -5;
            skillFunc.Skill = (target, val) =>
            {
                if (arg1.MyCurAttackTarget == null)
                {
                    return false;
                }
                if (target == null)
                {
                    return false;
                }
                Vector2 v2 = FightHelp.GetAttackDirect(arg1.MyFightBlank, target.MyFightBlank);
                Vector2 v1 = target.MyFightBlank.PosXy + v2;
                FightBlank fb = U3dFightMgr.Instance.GetBlank(v1);
                if (fb == null)
                {
                    return false;
                }
                FightHero fighter = fb.CurHero;
                if (fighter == null)
                {
                    return false;
                }
                FightHeroMgr h = FightMainMgr.Instance.GetMapHeroMgr(fighter);
                // MyCurAttackTarget now points at the hero behind the target; HitEnemy(true) then
                // performs the extra hit against it.
                arg1.MyCurAttackTarget = h;
                arg1.HitEnemy(true);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// On each kill, raises this hero's Maxhp by val percent of the killed target's Maxhp: 300
        /// with val 10 adds 30.
        /// </summary>
        private void Skill112(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "灵魂收割";
            skillFunc.Skill = (target, val) =>
            {
                float per = target.FightHeroData.Maxhp * val * 0.01f;
                arg1.FightHeroData.Maxhp += (int)per;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnKillEnemy.Add(skillFunc);
        }

        /// <summary>
        /// After a hit, deals a flat val through DirectSubHp, a different path from
        /// DirectPhysicsSubHp.
        /// </summary>
        private void Skill113(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "灵魂燃烧";
            skillFunc.Skill = (target, val) =>
            {
                var v1 = val;
                Game.Model.HurtInfo hurtInfo = new Game.Model.HurtInfo(arg1.FightHeroData.Count);
                hurtInfo.Attacker = arg1.MyFightBlank;
                hurtInfo.Hurter = target.MyFightBlank;
                hurtInfo.Damage = v1;
                target.DirectSubHp(hurtInfo, true);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Right before the target loses HP, adds val percent of its missing HP divided by its
        /// Count, rounded up.
        /// </summary>
        private void Skill114(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "裁决攻击";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                // Maxhp 1000, Hp 400, val 10 and Count 3: 600*0.1/3 = 20 added.
                int add = Mathf.CeilToInt((target.FightHeroData.Maxhp - target.FightHeroData.Hp)
                    * val * 0.01f / target.FightHeroData.Count);
                info.Damage += add;
                arg1.TriggerSkillTip(string.Format("{0}:{1}", skillFunc.SkillName, add));
                return true;
            };
            arg1.SkillFuncsOnTargetSubHpBefore.Add(skillFunc);
        }

        /// <summary>
        /// Applies BloodCurse after a hit, with the usual immunity and main-target checks.
        /// </summary>
        private void Skill115(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "鲜血诅咒";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                if (!target.FightHeroData.LastHurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                FightBuffMgr.Instance.AddBuff(target,
                    BuffType.BloodCurse, val, arg1);
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        /// <summary>
        /// Caps any single incoming hit at a quarter of Maxhp and clears HasCounter when the cap
        /// applies.
        /// </summary>
        private void Skill116(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "灵魂替身";
            skillFunc.Skill = (target, val) =>
            {
                var hurtInfo = arg1.FightHeroData.LastHurtInfo;
                int damage = hurtInfo.Damage;
                float val2 = arg1.FightHeroData.Maxhp * 0.25f;
                // Maxhp 800 gives a cap of 200: 300 damage is cut to 200; 150 is left alone.
                if (damage < val2)
                {
                    return false;
                }
                hurtInfo.Damage = (int)val2;
                arg1.FightHeroData.HasCounter = false;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        /// <summary>
        /// Writes arg2 into JvDaChuanTou on each outgoing hit. The defender's Skill036 subtracts it
        /// from its reduction.
        /// </summary>
        private void Skill117(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "巨大穿透";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.LastHitInfo.JvDaChuanTou = arg2;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds a flat val to counter hits only (IsFanJi).
        /// </summary>
        private void Skill118(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "反击倍加";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                if (!info.IsFanJi)
                {
                    return false;
                }
                var val1 = val;
                info.Damage += val1;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, val1));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Flags each outgoing hit with IsZhuanShouJiPo.
        /// </summary>
        private void Skill119(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "专守击破";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.LastHitInfo.IsZhuanShouJiPo = true;
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds val to the fight's ExtraCoin at fight start. The total lives on FightMainMgr, so
        /// every hero with the skill adds to it.
        /// </summary>
        private void Skill120(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "额外金币";
            skillFunc.Skill = (target, val) =>
            {
                FightMainMgr.Instance.ExtraCoin += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Adds val to FightMainMgr's ExtraTreasure at fight start.
        /// </summary>
        private void Skill121(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "额外宝物";
            skillFunc.Skill = (target, val) =>
            {
                FightMainMgr.Instance.ExtraTreasure += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Adds val to FightMainMgr's ExtraExp at fight start.
        /// </summary>
        private void Skill122(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "额外经验";
            skillFunc.Skill = (target, val) =>
            {
                FightMainMgr.Instance.ExtraExp += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Adds val to FightMainMgr's ExtraJewel at fight start.
        /// </summary>
        private void Skill123(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "额外宝石";
            skillFunc.Skill = (target, val) =>
            {
                FightMainMgr.Instance.ExtraJewel += val;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// At fight start, every enemy loses a flat val of Atk, with no floor and no XueJian
        /// record.
        /// </summary>
        private void Skill124(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.EnemyTeam, false);
            skillFunc.SkillName = "攻击弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddAtk(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Enemy team Def loss at fight start.
        /// </summary>
        private void Skill125(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.EnemyTeam, false);
            skillFunc.SkillName = "守备弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddDef(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Enemy team Spd loss at fight start.
        /// </summary>
        private void Skill126(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.EnemyTeam, false);
            skillFunc.SkillName = "速度弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddSpd(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// Enemy team Power loss at fight start.
        /// </summary>
        private void Skill127(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.EnemyTeam, false);
            skillFunc.SkillName = "力量弱体";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                AddPower(target, -val);
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// When the attacker's Atk is not below the target's, adds twice the gap. When the gap is
        /// at least half the target's Atk, it adds a further share of the damage.
        /// </summary>
        private void Skill128(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "攻击压制";
            skillFunc.Skill = (target, val) =>
            {
                var val23 = arg1.FightHeroData.Atk;
                var val22 = target.FightHeroData.Atk;
                var val21 = val23 - val22;
                if (val21 < 0)
                {
                    return false;
                }
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                var val24 = val21 * 2;
                // The flat bonus is added before the ratio test, so it stays in Damage even when
                // the function then returns false.
                info.Damage += val24;
                float f = (float)val21 / (float)val22;
                if (f < 0.5)
                {
                    return false;
                }
                // Atk 150 against 100 gives a gap of 50 and a ratio of 0.5. With val 40, f5 is
                // 0.2, so a hit that has reached 300 adds 60.
                float f5 = f * val * 0.01f;
                var tempVal = (int)(info.Damage * f5);
                info.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds a tenth of the attacker's Def, rounded up, to each hit: Def 45 adds 5.
        /// </summary>
        private void Skill129(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "守备压制";
            skillFunc.Skill = (target, val) =>
            {
                var val23 = arg1.FightHeroData.Def;
                var f5 = UnityEngine.Mathf.CeilToInt(val23 * 0.1f);
                var info = arg1.FightHeroData.LastHitInfo;
                info.Damage += f5;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, f5));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds a tenth of the attacker's Spd, rounded up.
        /// </summary>
        private void Skill130(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "速度压制";
            skillFunc.Skill = (target, val) =>
            {
                var val23 = arg1.FightHeroData.Spd;
                var f5 = UnityEngine.Mathf.CeilToInt(val23 * 0.1f);
                var info = arg1.FightHeroData.LastHitInfo;
                info.Damage += f5;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, f5));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds a tenth of the attacker's Power, rounded up.
        /// </summary>
        private void Skill131(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "力量压制";
            skillFunc.Skill = (target, val) =>
            {
                var val23 = arg1.FightHeroData.Power;
                var f5 = UnityEngine.Mathf.CeilToInt(val23 * 0.1f);
                var info = arg1.FightHeroData.LastHitInfo;
                info.Damage += f5;
                arg1.TriggerSkillTip(string.Format("{0}:+{1}", skillFunc.SkillName, f5));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// After being hurt, lowers the attacker's Def, Spd and Power by val, each floored at 1 and
        /// recorded in XueJian totals; Atk is not touched.
        /// </summary>
        private void Skill132(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "诅咒体质";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                if (attacker.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }
                // The MainTarget test reads this hero's LastHurtInfo, but FuShuYiChang is read
                // from the owner.
                if (!hurtInfo.MainTarget && !arg1.FightHeroData.FuShuYiChang)
                {
                    return false;
                }
                int tempVal = 0;
                int curAtk = attacker.FightHeroData.Atk;
                int curDef = attacker.FightHeroData.Def;
                int curSpd = attacker.FightHeroData.Spd;
                int curPow = attacker.FightHeroData.Power;
                if (curDef > 1)
                {
                    if (curDef > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curDef - 1;
                    }
                    AddDef(attacker, -val);
                    attacker.FightHeroData.XueJianDef += tempVal;
                }
                if (curSpd > 1)
                {
                    if (curSpd > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curSpd - 1;
                    }
                    AddSpd(attacker, -val);
                    attacker.FightHeroData.XueJianSpd += tempVal;
                }
                if (curPow > 1)
                {
                    if (curPow > val)
                    {
                        tempVal = val;
                    }
                    else
                    {
                        tempVal = curPow - 1;
                    }
                    AddPower(attacker, -val);
                    attacker.FightHeroData.XueJianPower += tempVal;
                }
                arg1.TriggerSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
        }

        /// <summary>
        /// Adds arg2 to the Hum, Demon, Night and UnDead race bonuses at install. Before each hit,
        /// sums the bonuses for every race the defender has.
        /// </summary>
        private void Skill133(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.Hum);
            AddSpeAtk(arg1, arg2, FightRace.Demon);
            AddSpeAtk(arg1, arg2, FightRace.Night);
            AddSpeAtk(arg1, arg2, FightRace.UnDead);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "全种特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                int teGongVal = 0;
                // The indexers find these keys because AddSpeAtk inserted all four at install. A
                // defender with two matching races gets both bonuses.
                if (raceType.Contains(FightRace.Hum))
                {
                    teGongVal += race[FightRace.Hum];
                }
                if (raceType.Contains(FightRace.Demon))
                {
                    teGongVal += race[FightRace.Demon];
                }
                if (raceType.Contains(FightRace.Night))
                {
                    teGongVal += race[FightRace.Night];
                }
                if (raceType.Contains(FightRace.UnDead))
                {
                    teGongVal += race[FightRace.UnDead];
                }
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Race bonus for God defenders, built like Skill020.
        /// </summary>
        private void Skill134(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.God);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "神族特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if (!raceType.Contains(FightRace.God))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                if (!race.ContainsKey(FightRace.God))
                {
                    return false;
                }
                int teGongVal = race[FightRace.God];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Race bonus for Dragon defenders. Its SpeAtkInfo entry also lets this attacker bypass
        /// Skill090.
        /// </summary>
        private void Skill135(FightHeroMgr arg1, int arg2)
        {
            AddSpeAtk(arg1, arg2, FightRace.Dragon);
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "龙族特攻";
            skillFunc.MySkillType = SkillType.AddDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = arg1.FightHeroData.LastHitInfo;
                FightHero hurter = hurtInfo.Hurter.CurHero;
                FightHeroMgr mgr_hurter = FightMainMgr.Instance.GetMapHeroMgr(hurter);
                var raceType = mgr_hurter.FightHeroData.Config.MyFightRace;
                if (!raceType.Contains(FightRace.Dragon))
                {
                    return false;
                }
                Dictionary<FightRace, int> race = arg1.FightHeroData.SpeAtkInfo;
                if (!race.ContainsKey(FightRace.Dragon))
                {
                    return false;
                }
                int teGongVal = race[FightRace.Dragon];
                int damage = hurtInfo.Damage;
                int tempVal = teGongVal;
                hurtInfo.DamageTeGong = tempVal;
                hurtInfo.Damage += tempVal;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, tempVal));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds 50% to a hit when the first hero in line from the target, looking in the attacker's
        /// direction, is an ally of the attacker whose Character is 马.
        /// </summary>
        private void Skill136(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "马后重炮";
            skillFunc.Skill = (target, val) =>
            {
                var dir = FightHelp.Get4Direct(target.MyFightBlank, arg1.MyFightBlank);
                // GetLineHeros scans from the target's blank along the chosen direction with the
                // arguments 0 and 9. An empty result gives no bonus.
                var list = FightHelp.GetLineHeros(target, target.MyFightBlank, dir, 0, 9);
                if (list.Count == 0)
                {
                    return false;
                }
                FightHeroMgr one = list[0];
                if (one.FightHeroData.IsPlayer != arg1.FightHeroData.IsPlayer)
                {
                    return false;
                }
                if (one.FightHeroData.Character != Character.马)
                {
                    return false;
                }
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                // 60 damage adds (int)30.
                var damage4 = (int)(info.Damage * 50 * 0.01f);
                info.Damage += damage4;
                arg1.TriggerSkillTip(string.Format("{0}:{1:+#;-#;0}", skillFunc.SkillName, damage4));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Doubles the hit when a 0 to 99 roll is at most val. val 25 succeeds on 26 of 100 rolls.
        /// </summary>
        private void Skill137(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "星辰一击";
            skillFunc.Skill = (target, val) =>
            {
                var n = UnityEngine.Random.Range(0, 100);
                if (n > val)
                {
                    return false;
                }
                arg1.FightHeroData.LastHitInfo.Damage *= 2;
                arg1.TriggerSkillTip(string.Format("{0}", skillFunc.SkillName));
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Daytime counterpart of Skill080. It sets RiZhongShiYing from val == 0, adds 1 Atk in the
        /// day and removes it at night.
        /// </summary>
        private void Skill138(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "日中适应配置";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.RiZhongShiYing = val == 0;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc2.SkillName = "日中适应配置2";
            int addF = 1;
            skillFunc2.Skill = (target, val) =>
            {
                // As in Skill080, the state is kept in the first SkillFunc's HaveRunCount.
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    if (skillFunc.HaveRunCount != 0)
                    {
                        return false;
                    }
                    AddAtk(target, addF);
                    skillFunc.HaveRunCount = 1;
                    return true;
                }
                else
                {
                    if (skillFunc.HaveRunCount != 1)
                    {
                        return false;
                    }
                    AddAtk(target, -addF);
                    skillFunc.HaveRunCount = 0;
                    return false;
                }
            };
            arg1.SkillFuncsOnSunStart.Add(skillFunc2);
            arg1.SkillFuncsOnSunEnd.Add(skillFunc2);
        }

        /// <summary>
        /// Flags each outgoing hit DontFuHuo, which stops Skill077, and DontShanBi, which stops
        /// Skill037 and Skill044. The tip goes through TriggerCharactSkillTip.
        /// </summary>
        private void Skill139(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "灵魂攻击";
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo info = arg1.FightHeroData.LastHitInfo;
                info.DontFuHuo = true;
                info.DontShanBi = true;
                arg1.TriggerCharactSkillTip(skillFunc.SkillName);
                return true;
            };
            arg1.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        /// <summary>
        /// Adds arg2 to FangyuWuShi at every fight start.
        /// </summary>
        private void Skill140(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.Self, false);
            skillFunc.SkillName = "无视守备";
            skillFunc.Skill = (target, val) =>
            {
                arg1.FightHeroData.FangyuWuShi += arg2;
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }

        /// <summary>
        /// At fight start, raises Val by val on each teammate's 火焰攻击, 毒化攻击 and 冰冻攻击 handlers. It
        /// only finds handlers already installed in SkillFuncsOnHitEnemyAfter.
        /// </summary>
        private void Skill141(FightHeroMgr arg1, int arg2)
        {
            //装备skillfunc
            SkillFunc skillFunc = new SkillFunc(arg1, arg2, SkillTarget.MyTeam, false);
            skillFunc.SkillName = "魔力增幅";
            skillFunc.NeedDieReturn = true;
            skillFunc.Skill = (target, val) =>
            {
                foreach (var p in target.SkillFuncsOnHitEnemyAfter)
                {
                    if (p.SkillName == "火焰攻击"
                        || p.SkillName == "毒化攻击"
                        || p.SkillName == "冰冻攻击")
                    {
                        // Changes the SkillFunc object itself, so every later trigger of that
                        // handler uses the raised Val.
                        p.Val += val;
                    }
                }
                return true;
            };
            arg1.SkillFuncsOnFightStart.Add(skillFunc);
        }
        #endregion
    }
}
