/*
 * Turns the skill sets of an attacker and a defender into one melee damage multiplier.
 * GetShortDamageWithSkill starts from 1 and raises that base when the attacker has more skills
 * than the defender. It then adds a factor from GetAttackFactor for each attacker skill and a
 * zero-or-negative factor from GetDefenceFactor for each defender skill, and clamps the result at
 * zero. The methods are static and share no state, and Instance is created lazily on first access.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HotFix_Project.Adventure
{
    // Skill 机制实现
    public class AdHeroSkillAction
    {
        private static AdHeroSkillAction _instance;

        public static AdHeroSkillAction Instance
        {
            get
            {
                return _instance ?? (_instance = new AdHeroSkillAction());
            }
        }

        /// <summary>
        /// Any name containing 特攻 takes 1% per point and returns before the switch. Listed names
        /// either scale with val or add a fixed amount that ignores val, and unknown names add 0.
        /// For 追加攻击 with val 2 the factor is 1.4.
        /// </summary>
        private static float GetAttackFactor(string skillName, int val)
        {
            float b = 0f;
            if (skillName.Contains("特攻"))
            {
                b += val*0.01f;
                return b;
            }

            switch (skillName)
            {
                    // 攻击技能
                case "必杀增加":
                    b += val*0.02f;
                    break;
                case "致命必杀":
                    b += val*0.02f;
                    break;
                case "伤害贯穿":
                    b += val*0.02f;
                    break;
                case "刺杀攻击":
                    b += 0.4f;
                    break;
                case "环形攻击":
                    b += 0.3f;
                    break;
                case "衰老攻击":
                    b += val*0.1f;
                    break;
                case "次元攻击":
                    b += val*0.1f;
                    break;
                case "奥术攻击":
                    b += 0.2f;
                    break;
                case "追加攻击":
                    b += val*0.7f;
                    break;
            }

            return b;
        }

        /// <summary>
        /// Every listed case subtracts, so the result is zero or negative. Unknown names give 0,
        /// and 专守防御 and 异常耐性 ignore val.
        /// </summary>
        private static float GetDefenceFactor(string skillName, int val)
        {
            float b = 0f;
            switch (skillName)
            {
                    // 防御技能
                case "巨大身躯":
                    b -= val*0.02f;
                    break;
                case "专守防御":
                    b -= 0.25f;
                    break;
                case "伤害格挡":
                    b -= val*0.02f;
                    break;
                case "对术结界":
                    b -= val*0.01f;
                    break;
                case "对术抗性":
                    b -= val*0.01f;
                    break;
                case "异常耐性":
                    b -= 0.15f;
                    break;
                case "特攻防御":
                    b -= val*0.02f;
                    break;
                case "必杀耐性":
                    b -= val*0.02f;
                    break;
            }

            return b;
        }

        /// <summary>
        /// Only skill names and values matter. Example: attacker {必杀增加:5, 刺杀攻击:1, 环形攻击:1} against
        /// defender {专守防御:1} gives a base of 1 + 3*0.1 = 1.3. Adding 0.1, 0.4 and 0.3 brings it to
        /// 2.1, and subtracting 0.25 leaves 1.85. With equal skill counts the base stays at 1. A
        /// null dictionary throws when Count is read.
        /// </summary>
        public static float GetShortDamageWithSkill(Dictionary<string, int> attackerSkill,
                                                    Dictionary<string, int> hurterSkills)
        {
            // 1f 为基础伤害
            float val = 1f;
            int attackerCSkillCount = attackerSkill.Count;
            int hurterSkillCount = hurterSkills.Count;
            if (attackerCSkillCount > hurterSkillCount)
            {
                val = 1f + attackerCSkillCount*0.1f;
            }

            foreach (var cast in attackerSkill)
            {
                string key = cast.Key;
                int skillVal = cast.Value;
                val += GetAttackFactor(key, skillVal);
            }

            foreach (var cast in hurterSkills)
            {
                string key = cast.Key;
                int skillVal = cast.Value;
                val += GetDefenceFactor(key, skillVal);
            }

            // 注意比例不可以为负数
            val = Mathf.Max(0f, val);
            return val;
        }
    }
}
