/*
 * Scans the loaded config tables for broken cross-references and badly formed dialog text, and
 * logs each problem with Debug.LogError instead of stopping. RunCheck does nothing unless Enable
 * is set. When it is set, it runs four checks in turn: hero, equip and rune skill names must exist
 * in the skill table; chapter and map-event dialog lines must split into exactly two
 * colon-separated parts; and hero talent descriptions need a placeholder for each talent value.
 * Every table is read from GameGloble, so those tables must be filled before RunCheck is called.
 */
using Game;
using Game.Model;
using System;
using System.Linq;
using UnityEngine;

namespace HotFix_Project
{
    /// <summary>
    /// 检查表格的完整性,合法性
    /// </summary>
    public static class CheckDataValidity
    {
        /// <summary>
        /// False by default, so RunCheck returns at once until a caller sets this to true.
        /// </summary>
        public static bool Enable = false;
        public static void RunCheck()
        {
            if (!Enable)
                return;
            CheckSkill();
            CheckChapterStory();
            CheckMapEventStory();
            CheckHeroTalent();
        }
        /// <summary>
        /// 检查天赋
        /// </summary>
        static void CheckHeroTalent()
        {
            Debug.Log("开始检英雄天赋");
            foreach (var hero in GameGloble.HeroConfigs)
            {
                // Each TalentValues entry is a list of numbers. A list holding only a single 0
                // means no talent, and it is skipped.
                foreach (var item in hero.TalentValues)
                {
                    //无天赋说明
                    if (item.Count == 1 && item[0] == 0)
                    {

                    }
                    else
                    {
                        // Value i needs a {i} placeholder in TalentDes, so three values need {0},
                        // {1} and {2}. An empty TalentDes skips the check. One error line is
                        // logged for each missing placeholder.
                        for (int i = 0; i < item.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(hero.LvInfoDefine.TalentDes))
                            {
                                var key = "{" + i + "}";
                                if (!hero.LvInfoDefine.TalentDes.Contains(key))
                                {
                                    Debug.LogError($"{hero.Name}天赋值不对");
                                }
                            }
                        }
                    }
                }
            }
            Debug.Log("开始检英雄天赋完毕");
        }
        /// <summary>
        /// 检查技能
        /// </summary>
        static void CheckSkill()
        {
            Debug.Log("开始检测技能完整性");

            foreach (var item in GameGloble.HeroConfigs)
            {
                var skills = item.GetAllSkillName();
                foreach (var skill in skills)
                {
                    if (!string.IsNullOrEmpty(skill))
                    {
                        // Hero skill names are matched whole. The equip and rune entries below are
                        // split on ':' and only their first non-empty part is matched.
                        if (!GameGloble.SkillConfigs.Exists((p) => p.Name == skill))
                        {
                            Debug.LogError("英雄" + item.Name + "配置了技能:" + skill + "  =>技能表中没有这个技能");
                        }
                    }
                }
            }

            foreach (var item in GameGloble.EquipConfigs)
            {
                foreach (var skill in item.Skill)
                {
                    if (!string.IsNullOrEmpty(skill))
                    {
                        // For "Fire:2" arr[0] is "Fire". A leading colon, as in ":Fire", also
                        // gives "Fire", because RemoveEmptyEntries drops the empty parts.
                        string[] arr = skill.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (!GameGloble.SkillConfigs.Exists((p) => p.Name == arr[0]))
                        {
                            Debug.LogError("武器" + item.Name + "配置了技能:" + skill + "  =>技能表中没有这个技能");
                        }
                    }
                }
            }

            foreach (var item in GameGloble.RuneConfigs)
            {
                foreach (var skill in item.Skill)
                {
                    if (!string.IsNullOrEmpty(skill))
                    {
                        string[] arr = skill.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        // A string made only of colons splits to nothing, so it is skipped without
                        // an error.
                        if (arr.Length == 0) continue;

                        if (!GameGloble.SkillConfigs.Exists((p) => p.Name == arr[0]))
                        {
                            Debug.LogError("铭文" + item.Name + "配置了技能:" + skill + "  =>技能表中没有这个技能");
                        }
                    }
                }
            }

            Debug.Log("技能完整性检查完毕");
        }
        /// <summary>
        /// 检查章节对话
        /// </summary>
        static void CheckChapterStory()
        {
            Debug.Log("开始检查章节剧情对话完整性");
            foreach (var item in GameGloble.Data.ChapterStoryDialog)
            {
                foreach (var it in item.DialogChapterStart)
                {
                    // A line passes only with exactly two non-empty parts. "A:hello" passes, while
                    // "hello" and "A:b:c" fail. Empty parts are dropped, so "A::hello" passes and
                    // "A:" fails. Unlike the map-event check, an empty line is not skipped: it
                    // splits to zero parts and is reported.
                    if (it.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Length != 2)
                    {
                        Debug.LogError("对话缺少冒号=> \n" + string.Format("对话信息:{0}\n", it)
                             + string.Format("单句Id{0}", item.GuidId));
                    }
                }
            }
            Debug.Log("检查章节剧情对话检查完毕");
        }
        static void CheckMapEventStory()
        {
            Debug.Log("开始检查剧情探索中的对话完整性");

            foreach (var item in GameGloble.Data.MapEventStory)
            {
                foreach (var it in item.DialogGetTask)
                {
                    // Empty entries are allowed in map-event dialogs and are skipped.
                    if (!string.IsNullOrEmpty(it))
                    {
                        if (it.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Length != 2)
                        {
                            Debug.LogError("DialogGetTask对话缺少冒号=> \n" + string.Format("对话信息:{0}\n", it)
                                 + string.Format("单句Id{0}", item.GuidId));
                        }
                    }
                }
            }
            // A second pass over the same events applies the same colon rule to the finish-task
            // dialog.
            foreach (var item in GameGloble.Data.MapEventStory)
            {
                foreach (var it in item.DialogFinishTask)
                {
                    if (!string.IsNullOrEmpty(it))
                    {
                        if (it.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Length != 2)
                        {
                            Debug.LogError("DialogFinishTask对话缺少冒号=> \n" + string.Format("对话信息:{0}\n", it)
                                 + string.Format("单句Id{0}", item.GuidId));
                        }
                    }
                }
            }
            Debug.Log("剧情探索中的对话检查完毕");
        }
    }
}
