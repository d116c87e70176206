/*
 * Holds one chapter's configuration row and maps a stage number to its list of monster names.
 * GetCurMonsterConfigs resolves those names through GameGloble.MapHeroConfigsUseName into
 * HeroDefine entries, and it logs and skips any name that has no config.
 */
using System;
using System.Collections.Generic;
using ILRuntime.LitJson;
using UnityEngine;

namespace Game.Model
{
    /// <summary>
    /// 每一关的系数
    /// </summary>
    public class ChapterInfoDefine
    {
        public string GuidId = "";
        public string Name = "";
        public Race Race;
        public int Chapter;
        public int LvMin;
        public int LvMax;
        public int ExLv;
        public float CastleLv;
        public int MinCount;
        public int MaxCount;

        /// <summary>
        /// Monster names for stages 0, 1 and 2. Both lookup methods treat any other stage number as
        /// stage 0.
        /// </summary>
        public List<string> MonsterStage0 = new List<string>();
        public List<string> MonsterStage1 = new List<string>();
        public List<string> MonsterStage2 = new List<string>();

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller alter this definition.
        /// </summary>
        public List<string> GetCurMonsterStr(int stage)
        {
            switch (stage)
            {
                case 0:
                    return MonsterStage0;
                case 1:
                    return MonsterStage1;
                case 2:
                    return MonsterStage2;
                default:
                    return MonsterStage0;
            }
        }

        public List<HeroDefine> GetCurMonsterConfigs(int stage)
        {
            List<HeroDefine> list = new List<HeroDefine>();
            var calList = this.MonsterStage0;
            switch (stage)
            {
                case 0:
                    calList = this.MonsterStage0;
                    break;
                case 1:
                    calList = this.MonsterStage1;
                    break;
                case 2:
                    calList = this.MonsterStage2;
                    break;
                default:
                    calList = this.MonsterStage0;
                    break;
            }

            // Names missing from the map are logged and dropped, so the result can be shorter than
            // the stage list. For example, three names with one unknown give two HeroDefine
            // entries.
            foreach (var name in calList)
            {
                if (!GameGloble.MapHeroConfigsUseName.ContainsKey(name))
                {
                    Debug.LogError(String.Format("GetCurMonsterConfigs 找不配置的怪物:{0}", name));
                }
                else
                {
                    var find = GameGloble.MapHeroConfigsUseName[name];
                    list.Add(find);
                }
            }

            return list;
        }
    }
}
