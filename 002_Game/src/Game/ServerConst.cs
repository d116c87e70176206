/*
 * Holds static server-side settings: refresh schedules given as offsets from UTC midnight, ranking
 * sizes, builders for key-value-store keys and parsing of stage ids. In FastMode each schedule is
 * produced by GetUpdateTime as evenly spaced offsets over a period. That list is cached in a
 * static field on first access and the same instance is returned afterwards. In normal mode a new
 * single-entry list is built on every call.
 */
using Game.Model;
using System;
using System.Collections.Generic;

namespace Game
{
    public static class ServerConst
    {
        /// <summary>
        /// A single generator that every caller shares through this static field.
        /// </summary>
        public static Random Rand = new Random();

        #region 刷新时间、逻辑配置参数
        /// <summary>
        /// 每日刷新时间UTC
        /// </summary>
        private static List<TimeSpan> _neutralHeroUpdateTime;
        public static List<TimeSpan> NeutralHeroUpdateTimeInUtc
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Offsets every 60 seconds across one day give 1440 entries; callers receive
                    // the cached list instance itself, so a change made by one caller is seen by
                    // all.
                    return _neutralHeroUpdateTime ?? (_neutralHeroUpdateTime = GetUpdateTime(TimeSpan.FromDays(1), TimeSpan.FromSeconds(60)));
                }
                // Normal mode gives one refresh at 16:00 UTC, in a new list on each call.
                return new List<TimeSpan>() { TimeSpan.FromHours(16) };
            }
        }

        /// <summary>
        /// 每日任务刷新时间UTC
        /// </summary>
        private static List<TimeSpan> _taskUpdateTimes;
        public static List<TimeSpan> TaskUpdateTimeInUtc
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Offsets every 300 seconds across one day give 288 entries.
                    return _taskUpdateTimes ?? (_taskUpdateTimes = GetUpdateTime(TimeSpan.FromDays(1), TimeSpan.FromSeconds(300)));
                }
                return new List<TimeSpan>() { TimeSpan.FromHours(16) };
            }
        }

        /// <summary>
        /// 每周刷新时间UTC
        /// </summary>
        private static List<TimeSpan> _weeklyActivityUpdateTimes;
        public static List<TimeSpan> WeeklyActivityUpdateTimeInUtc
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Offsets every 600 seconds across seven days give 1008 entries, spread over
                    // the whole week.
                    return _weeklyActivityUpdateTimes ?? (_weeklyActivityUpdateTimes = GetUpdateTime(TimeSpan.FromDays(7), TimeSpan.FromSeconds(600)));
                }
                // A single offset of one day plus eight hours, which is 32 hours into the weekly
                // period.
                return new List<TimeSpan>() { TimeSpan.FromHours(8) + TimeSpan.FromDays(1) };
            }
        }

        /// <summary>
        /// 每次活动积分倍率
        /// </summary>
        public static int WeeklyActivityPointMultiple
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Points are multiplied by 25 in FastMode and by 1 otherwise.
                    return 25;
                }
                return 1;
            }
        }

        //前50排行
        public static int BossRankCount = 50;
        public static int BossRankShowCount = 10;
        public static int ArenaRankShowCount = 10;
        public static int ArenaRankCount = 1000;
        public static int BossProgressRankShowCount = 10;
        public static int BossProgressRankCount = 100;
        public static int RankCount = 1000;

        //boss榜单玩家刷新时间
        private static List<TimeSpan> _bossRankUpdateTimeInUtce;
        public static List<TimeSpan> BossRankUpdateTimeInUtc
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Offsets every 60 seconds across one day give 1440 entries, the same spacing
                    // as the neutral hero schedule but held in a separate cache.
                    return _bossRankUpdateTimeInUtce ?? (_bossRankUpdateTimeInUtce = GetUpdateTime(TimeSpan.FromDays(1), TimeSpan.FromSeconds(60)));
                }
                return new List<TimeSpan>() { TimeSpan.FromHours(18) };
            }
        }

        // 竞技场对手数量
        public static int ArenaOpponentCount
        {
            get { return 8; }
        }

        //竞技场排名更新
        private static List<TimeSpan> _arenaUpdateTimeInUtc;
        public static List<TimeSpan> ArenaUpdateTimeInUtc
        {
            get
            {
                if (GameConst.FastMode)
                {
                    // Offsets every 60 seconds across one day give 1440 entries.
                    return _arenaUpdateTimeInUtc ?? (_arenaUpdateTimeInUtc = GetUpdateTime(TimeSpan.FromDays(1), TimeSpan.FromSeconds(60)));
                }
                return new List<TimeSpan>() { TimeSpan.FromHours(18) };
            }
        }
        #endregion

        #region KVS
        public static string GetKVS_ShopItemFirstBuy(string configGuid)
        {
            // For example, the guid "abc" gives the key "shopitem-first-abc".
            return string.Format("shopitem-first-{0}", configGuid);
        }
        public static string GetKVS_StageFirstClear(string stageId)
        {
            return string.Format("stage-first-{0}", stageId);
        }
        #endregion

        #region 流程计时器
        public static string TimerSucceed = "Succeed";
        #endregion

        #region 公用函数
        /// <summary>
        /// "stage12" gives 12, and "Stage3" gives 3 because of the lowercasing; null, empty, a
        /// missing "stage" prefix or a non-numeric rest all give 0.
        /// </summary>
        public static int StageId2StageIndex(string stageId)
        {
            if (string.IsNullOrEmpty(stageId))
            {
                return 0;
            }
            if (!stageId.ToLower().StartsWith("stage"))
            {
                return 0;
            }
            int stageIndex;
            // Replace removes every "stage", so "stage1stage2" parses as 12, and a sign is
            // accepted, so "stage-5" gives -5.
            if (int.TryParse(stageId.ToLower().Replace("stage", ""), out stageIndex))
            {
                return stageIndex;
            }
            return 0;
        }

        //获得刷新UTC数组 (入参UTC当天0点)
        public static List<TimeSpan> GetUpdateTime(TimeSpan totalLength, TimeSpan updateInterval)
        {
            List<TimeSpan> list = new List<TimeSpan>();
            for (TimeSpan i = TimeSpan.FromSeconds(0); i < totalLength; i += updateInterval)
            {
                list.Add(i);
            }
            return list;
        }
        #endregion
    }
}
