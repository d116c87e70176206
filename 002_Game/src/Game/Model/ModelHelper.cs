/*
 * Static helpers that look up equipment and rune configuration by GuidId in GameGloble's config
 * lists and turn it into skill names or stat dictionaries, plus a list-joining extension. Each
 * lookup logs an error and returns an empty or all-zero result when no config matches, so the
 * caller gets a usable value instead of null.
 */
using System.Collections.Generic;
using System.Text;
using Assets.zScripts;
using UnityEngine;
using System.Linq;

namespace Game.Model
{
    public static class ModelHelper
    {
        /// <summary>
        /// Puts symb between items and nothing after the last one. For example, [1, 2, 3] gives
        /// "1\n2\n3", and an empty list gives an empty string.
        /// </summary>
        public static string Combine<T>(this List<T> list, string symb = "\n")
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                T val = list[i];
                sb.Append(val);
                if (i != list.Count - 1)
                {
                    sb.Append(symb);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        ///获得武器技能
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<string> GetEquipSkill(EquipData data)
        {
            var skills = new List<string>();
            var define = GameGloble.EquipConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (define == null)
            {
                Debug.LogError("找不到武器:"+ data.GuidId);
                return skills;
            }
            // Returns a copy of the config's Skill list, so callers can change the result without
            // altering the shared config.
            skills = new List<string>(define.Skill);
            return skills;
        }
        /// <summary>
        /// 获的宝物技能
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetRuneSkill(RuneData data)
        {
            var skill = "";
            var define = GameGloble.RuneConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (define == null)
            {
                Debug.LogError("找不到纹章:"+data.GuidId);
                return skill;
            }
            var titleLevel = data.TitleIndex;
            // The rune's TitleIndex, cast to int, picks which entry of the config's Skill list
            // applies.
            skill = define.Skill[(int)titleLevel];
            return skill;
        }

        //为英雄增加属性
        public static Dictionary<ProType, int> GetEquipPro(EquipData data)
        {
            // Every key starts at 0, so a missing config still yields a complete map.
            var provals = new Dictionary<ProType, int> { { ProType.Atk, 0 }, { ProType.Def, 0 }, { ProType.Spd, 0 }, { ProType.Power, 0 }, { ProType.Hp, 0 } };
            var define = GameGloble.EquipConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (define == null)
            {
                Debug.LogError("找不到武器:" + data.GuidId);
                return provals;
            }
            provals[ProType.Atk] = define.Atk;
            provals[ProType.Def] = define.Def;
            provals[ProType.Spd] = define.Spd; 
            provals[ProType.Power] = define.Power;
            provals[ProType.Hp] = define.Hp;
            return provals;
        }

        public static Dictionary<ProType, int> GetRunePro(RuneData data)
        {
            var provals = new Dictionary<ProType, int> {
                { ProType.Atk, 0 },
                { ProType.Def, 0 },
                { ProType.Spd, 0 },
                { ProType.Power, 0 }
            };
            var define = GameGloble.RuneConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (define == null)
            {
                Debug.LogError("找不到纹章:"+data.GuidId);
                return provals;
            }
            // Property holds one list per TitleIndex, read by position as Atk, Def, Spd and Power.
            // There is no Hp entry, unlike the equipment map.
            List<int> val = define.Property[(int)data.TitleIndex];
            provals[ProType.Atk] = val[0];
            provals[ProType.Def] = val[1];
            provals[ProType.Spd] =  val[2];
            provals[ProType.Power] =  val[3];
            return provals;
        }
    }
}
