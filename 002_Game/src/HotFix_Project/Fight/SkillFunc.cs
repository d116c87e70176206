using System;
using System.Collections.Generic;
using UnityEngine;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// One skill handler of a hero. It is put on one or more of the hero's event lists, and Go
    /// runs Skill on every unit its SkillTarget names.
    /// </summary>
    public class SkillFunc
    {
        private readonly FightHeroMgr _hero;
        private readonly SkillTarget _skillTarget;
        private readonly List<KeyValuePair<FightHeroMgr, int>> _done = new List<KeyValuePair<FightHeroMgr, int>>();

        /// <summary> 技能名称 </summary>
        public string SkillName;

        /// <summary> 技能数值，作为val传给Skill </summary>
        public int Val;

        /// <summary> 技能类型 </summary>
        public SkillType MySkillType = SkillType.Normal;

        /// <summary> 排序优先级，开战时各列表按它从大到小排序 </summary>
        public int Priority;

        /// <summary> 是否增益 </summary>
        public bool IsBuff;

        /// <summary> 死亡时由ReturnGo撤销效果 </summary>
        public bool NeedDieReturn;

        /// <summary> 技能本身自用的计数 </summary>
        public int HaveRunCount;

        /// <summary> 技能本身自用的存储值 </summary>
        public int StoreVal;

        /// <summary> 技能本身自用的特效 </summary>
        public GameObject StoreGameObject;

        /// <summary> 技能本身自用的目标 </summary>
        public FightHeroMgr Target;

        /// <summary> 技能本身自用的目标列表 </summary>
        public List<FightHeroMgr> Targets = new List<FightHeroMgr>();

        /// <summary> 关联的另一个技能 </summary>
        public SkillFunc SkillFuncOther;

        /// <summary> 对每个目标执行，返回是否生效 </summary>
        public Func<FightHeroMgr, int, bool> Skill;

        /// <summary> 一次Go里有目标生效时只执行一次 </summary>
        public Action SkillOnlyRunOnce;

        /// <summary>
        /// The new handler joins the hero's SkillFuncsAll, which ReturnGo walks after death.
        /// </summary>
        public SkillFunc(FightHeroMgr hero, int val, SkillTarget target = SkillTarget.Self, bool isBuff = false)
        {
            _hero = hero;
            Val = val;
            _skillTarget = target;
            IsBuff = isBuff;
            hero.SkillFuncsAll.Add(this);
        }

        /// <summary>
        /// Runs Skill with Val on each unit of the SkillTarget, then SkillOnlyRunOnce once if any
        /// of them returned true.
        /// </summary>
        public void Go()
        {
            if (Skill == null) return;
            var any = false;
            foreach (var target in FightHelp.GetSkillTarget(_hero, _skillTarget))
            {
                var val = Val;
                if (!Skill(target, val)) continue;
                any = true;
                if (NeedDieReturn)
                    _done.Add(new KeyValuePair<FightHeroMgr, int>(target, val));
            }

            if (any)
                SkillOnlyRunOnce?.Invoke();
        }

        /// <summary>
        /// With NeedDieReturn, runs Skill again with the negated value on each unit it took effect
        /// on, so the bonus or cut is taken back once.
        /// </summary>
        public void ReturnGo()
        {
            if (!NeedDieReturn) return;
            foreach (var pair in _done)
                Skill(pair.Key, -pair.Value);
            _done.Clear();
        }
    }
}
