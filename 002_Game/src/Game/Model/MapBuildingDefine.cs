/*
 * Describes a map building whose cost and reward scale with the current adventure chapter.
 * GetCurCostVal and GetCurRewardVal pick the chapter's entry from CostGoodsVal and GetValue. The
 * description and token methods build text and "kind_value" strings from those numbers, with
 * Info[0] naming the cost kind and Info[1] the reward kind. GetChapterMonDefine chooses the
 * building's monster setup from the same chapter and stage state held by AdventureViewMgr.
 */
using System.Collections.Generic;
using System.Linq;
using HotFix_Project.GameViewMgr;
using UnityEngine;

namespace Game.Model
{
    public class MapBuildingDefine
    {
        public BuildingType BuildType;
        public string GuidId = "";
        public string Name = "";
        public string ResName = "";
        public string Des = "";
        public List<string> Info = new List<string>();
        public List<int> CostGoodsVal = new List<int>();
        public List<int> GetValue = new List<int>();

        public string DesReady = "";


        /// <summary>
        /// Inserts the current cost as {0} of DesReady. An empty template gives an empty string
        /// without reading the cost.
        /// </summary>
        public string GetReadyDes()
        {
            string res = "";
            if (string.IsNullOrEmpty(DesReady))
            {
                return res;
            }

            res = string.Format(DesReady, GetCurCostVal());
            return res;
        }

        /// <summary>
        /// The chapter defaults to 0 when no adventure role or role data is set. Values are copied
        /// into six zero-filled slots, so chapters 0 to 5 are valid and a chapter past the
        /// configured entries yields 0. For example, CostGoodsVal {10, 20, 30} gives 20 for chapter
        /// 1 and 0 for chapter 4.
        /// </summary>
        public int GetCurCostVal()
        {
            int curChapter = 0;
            if (AdventureViewMgr.Instance.CurAdRole != null && AdventureViewMgr.Instance.CurAdRole.Data != null)
            {
                curChapter = AdventureViewMgr.Instance.CurAdRole.Data.Chapter;
            }

            List<int> list = new List<int> {0, 0, 0, 0, 0, 0};
            if (CostGoodsVal != null)
            {
                int index = -1;
                foreach (var val in CostGoodsVal)
                {
                    index++;
                    list[index] = val;
                }
            }

            return list[curChapter];
        }

        /// <summary>
        /// Uses the same chapter lookup as GetCurCostVal, applied to GetValue.
        /// </summary>
        public int GetCurRewardVal()
        {
            int curChapter = 0;
            if (AdventureViewMgr.Instance.CurAdRole != null && AdventureViewMgr.Instance.CurAdRole.Data != null)
            {
                curChapter = AdventureViewMgr.Instance.CurAdRole.Data.Chapter;
            }

            List<int> list = new List<int> {0, 0, 0, 0, 0, 0};
            if (GetValue != null)
            {
                int index = -1;
                foreach (var val in GetValue)
                {
                    index++;
                    list[index] = val;
                }
            }

            return list[curChapter];
        }

        public string DesGetReward = "";
        public string DesFinish = "";

        public string GetRewardDes()
        {
            string res = "";
            if (string.IsNullOrEmpty(DesGetReward))
            {
                return res;
            }

            res = string.Format(DesGetReward, GetCurRewardVal());
            return res;
        }


        /// <summary>
        /// 返回这个成功以后,改变的状态
        /// </summary>
        /// <returns></returns>
        public List<string> GetCurRewardStr()
        {
            List<string> result = new List<string>();
            // Info[1] names the reward kind and must exist. Each known kind becomes "kind_value"
            // with the chapter reward, so 食物 with a value of 15 gives "食物_15".
            string infoGet = Info[1];
            string res = "";
            var val = GetCurRewardVal();
            switch (infoGet)
            {
                case "食物":
                    res = string.Format("食物_{0}", val);
                    break;
                case "灵魂":
                    res = string.Format("灵魂_{0}", val);
                    break;
                case "魔法值":
                    res = string.Format("魔法值_{0}", val);
                    break;
                case "生命值":
                    res = string.Format("生命值_{0}", val);
                    break;
                case "幸运值":
                    res = string.Format("幸运值_{0}", val);
                    break;
                case "属性":
                    res = string.Format("属性_{0}", val);
                    break;
                // Any other kind must be the Name of an entry in RoleTitleFree. A match yields
                // "称号_" plus that name with no number; no match logs an error and returns an empty
                // list.
                default:

                    var findtitle = Game.GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.Name == infoGet);
                    if (findtitle == null)
                    {
                        Debug.LogError(string.Format("GetCurRewardStr配置了错误的信息:{0}", infoGet));
                        return result;
                    }

                    res = string.Format("称号_{0}", infoGet);
                    break;
            }

            result.Add(res);
            return result;
        }

        /// <summary>
        /// 返回本次需要扣除的食物和时间
        /// </summary>
        /// <returns></returns>
        public List<string> GetCurCostStr()
        {
            List<string> result = new List<string>();
            // Info[0] names the cost kind, and the amount is negated so the token reads as a
            // deduction. For example, 食物 with a cost of 20 gives "食物_-20".
            string infoGet = Info[0];
            string res = "";

            int val = GetCurCostVal();
            switch (infoGet)
            {
                case "食物":
                    res = string.Format("食物_{0}", -val);
                    break;
                case "灵魂":
                    res = string.Format("灵魂_{0}", -val);
                    break;
                case "魔法值":
                    res = string.Format("魔法值_{0}", -val);
                    break;
                // A time cost is always one unit, whatever the configured value.
                case "时间":
                    res = string.Format("时间_1");
                    break;
            }

            // A kind that matches no case still adds an empty string, so the list always has one
            // entry.
            result.Add(res);
            return result;
        }

        public string GetStoryId()
        {
            return string.Format("{0}", Name);
        }


        /// <summary>
        /// Falls back to chapter 0 and stage 0 when no adventure role data is set.
        /// </summary>
        public ChapterMonsterDefine GetChapterMonDefine()
        {
            int curChapter = 0;
            int stage = 0;
            if (AdventureViewMgr.Instance.CurAdRole != null && AdventureViewMgr.Instance.CurAdRole.Data != null)
            {
                curChapter = AdventureViewMgr.Instance.CurAdRole.Data.Chapter;
                stage = AdventureViewMgr.Instance.CurAdRole.Data.Stage;
            }

            // Castle buildings are matched in ChapterMonsterConfigs by the current map's race plus
            // chapter and stage. Other buildings are matched by Name with the chapter appended, so
            // Name "X" in chapter 2 looks up "X2".
            if (ResName.Contains("城堡"))
            {
                Race curRace = AdventureViewMgr.Instance.GetCurMapRace();

                var find = GameGloble.ChapterMonsterConfigs.FirstOrDefault(
                    p => p.Race == curRace && p.Chapter == curChapter && p.Stage == stage);
                if (find != null)
                {
                    return find;
                }

                Debug.LogError(string.Format("配置敌人城堡时,找不到怪物配置:{0}", GuidId));
            }
            else
            {
                string findId = string.Format("{0}{1}", this.Name, curChapter);

                var find = Game.GameGloble.Data.ChapterMonster.FirstOrDefault(p => p.Name == findId);
                if (find != null)
                {
                    return find;
                }

                Debug.LogError(string.Format("建筑里怪物关卡配置找不到:{0}", findId));
            }


            // When no match is found, the error is logged and the first ChapterMonster entry is
            // returned.
            return Game.GameGloble.Data.ChapterMonster[0];
        }
    }
}
