/*
 * Holds a free title whose skill entries are kept as "type:value" strings and parsed on demand
 * into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game.Model
{
    public class RoleTitleFreeDefine
    {
        public string GuidId = "";
        public string Name = "";
        public string ImageId = "";
        public int Lv;
        public List<Character> Targetcharecter = new List<Character>();

        public List<string> GetSkill = new List<string>(); //获取技能

        /// <summary>
        /// Rebuilt on each read: each entry is split on ':' with empty parts dropped, so "A:5"
        /// gives key A with value 5. A repeated type makes Dictionary.Add throw, and a non-numeric
        /// value makes Convert.ToInt32 throw.
        /// </summary>
        public Dictionary<string, int> TitleSkillInfo
        {
            get
            {
                Dictionary<string, int> dic = new Dictionary<string, int>();
                if (GetSkill == null || GetSkill.Count == 0)
                {
                    return dic;
                }

                for (int i = 0; i < GetSkill.Count; i++)
                {
                    var skill = GetSkill[i];
                    List<string> paramatersinfo =
                        skill.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries).ToList();
                    string type = paramatersinfo[0];
                    int value = Convert.ToInt32(paramatersinfo[1]);
                    dic.Add(type, value);
                }

                return dic;
            }
        }


        public string GetTreasure = ""; //获取果实
        public string Des = "";
    }
}
