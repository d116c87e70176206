/*
 * Wraps a GameDefine, taken either from a DataPackage or passed in directly, and exposes its
 * values as read-only properties. Count values are passed straight through. Interval values are
 * turned into TimeSpan, and the unit differs by property: hours for the gift interval and the
 * maximum castle gain time, minutes for the others. When GameConst.FastMode is set, every interval
 * property ignores the definition and returns a short fixed value instead.
 */
using Game.Model;
using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// 游戏相关配置参数
    /// </summary>
    public class GameParamConst : IConst
    {
        /// <summary>
        /// Every property reads this public field on each access, so assigning a new definition
        /// changes all returned values at once.
        /// </summary>
        public GameDefine Define;

        /// <summary>
        /// Only the package's GameDefine is kept; the package itself is not stored.
        /// </summary>
        public GameParamConst(DataPackage package)
        {
            Define = package.GameDefine;
        }
        public GameParamConst(GameDefine define)
        {
            Define = define;
        }

        /// <summary>
        /// 免费宝箱最多数量
        /// </summary>
        public int MaxFreeChestCount => Define.MaxFreeChestCount;


        /// <summary>
        /// 精力最大数量
        /// </summary>
        public int MaxPower => Define.MaxPower;

        /// <summary>
        /// 体力最大数量
        /// </summary>
        public int MaxFatigue => Define.MaxFatigue;

        /// <summary>
        /// 英雄最大星级
        /// </summary>
        public int HeroMaxStar => Define.HeroMaxStar;

        /// <summary>
        /// 新账号物品
        /// </summary>
        public int NewAccountGoods => Define.NewAccountGoods;

        /// <summary>
        /// 新账号金币
        /// </summary>
        public int NewAccounCoin => Define.NewAccounCoin;

        /// <summary>
        /// 新账号钻石
        /// </summary>
        public int NewAccounDiamond => Define.NewAccounDiamond;

        /// <summary>
        /// 最大好友数量
        /// </summary>
        public int MaxFriend => Define.MaxFriend;

        /// <summary>
        /// 每日最多删除好友数量
        /// </summary>
        public int MaxDelFriend => Define.MaxDelFriend;

        /// <summary>
        /// 每日任务数量
        /// </summary>
        public int TaskEveryDay => Define.TaskEveryDay;

        /// <summary>
        /// 远征体力消耗
        /// </summary>
        public int ExpeditionFatigueCost => Define.ExpeditionFatigueCost;

        /// <summary>
        /// 冒险体力消耗多少
        /// </summary>
        public int AdventureFatigueCost => Define.AdventureFatigueCost;

        /// <summary>
        /// 每日中立英雄数量
        /// </summary>
        public int NeutralHeroCount => Define.NeutralHeroCount;

        /// <summary>
        /// 发送礼物CD
        /// </summary>
        public TimeSpan SendGiftInterval
        {
            get
            {
                // FastMode is checked on every read, so toggling it takes effect without
                // rebuilding this object.
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // The configured number is read as hours, so a value of 24 gives a one-day
                // cooldown.
                return TimeSpan.FromHours(Define.SendGiftInterval);
            }
        }

        /// <summary>
        /// 要塞采集CD
        /// </summary>
        public TimeSpan CastleGainTime
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(5);
                }
                // The configured number is read as minutes here, unlike the hour-based gift
                // interval, so a value of 30 gives a 30-minute gain cycle.
                return TimeSpan.FromMinutes(Define.CastleGainInterval);
            }
        }

        /// <summary>
        /// 最大索取时间
        /// </summary>
        public TimeSpan MaxCastleGainTime
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromHours(1);
                }
                // The configured number is read as hours, so a value of 8 caps the gain time at
                // eight hours.
                return TimeSpan.FromHours(Define.MaxCastleGainTime);
            }
        }
        /// <summary>
        /// 免费宝箱CD
        /// </summary>
        public TimeSpan FreeChestUpdateInterval
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                return TimeSpan.FromMinutes(Define.FreeChestUpdateInterval);
            }
        }

        /// <summary>
        /// 免费宝箱看广告加速
        /// </summary>
        public TimeSpan FreeChestAdBoost
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // Unlike the other intervals, the normal value is a fixed 15 minutes and is not
                // read from Define.
                return TimeSpan.FromMinutes(15);
            }
        }

        /// <summary>
        /// 体力恢复CD
        /// </summary>
        public TimeSpan FatigueUpdateInterval
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // The configured number is read as minutes, so a value of 6 recovers one step
                // every six minutes.
                return TimeSpan.FromMinutes(Define.FatigueUpdateInterval);
            }
        }

        /// <summary>
        /// 精力恢复CD
        /// </summary>
        public TimeSpan PowerUpdateInterval
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // The configured number is read as minutes, the same unit as the fatigue interval.
                return TimeSpan.FromMinutes(Define.PowerUpdateInterval);
            }
        }

        /// <summary>
        /// 商店刷新CD
        /// </summary>
        public TimeSpan ShopUpdateInterval
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // The configured number is read as minutes, so a value of 180 refreshes the shop
                // every three hours.
                return TimeSpan.FromMinutes(Define.ShopUpdateInterval);
            }
        }

        /// <summary>
        /// 竞技场商店刷新CD
        /// </summary>
        public TimeSpan ShopArenaUpdateInterval
        {
            get
            {
                if (GameConst.FastMode)
                {
                    return TimeSpan.FromSeconds(30);
                }
                // The configured number is read as minutes, like the regular shop interval, but
                // comes from its own field.
                return TimeSpan.FromMinutes(Define.ShopArenaUpdateInterval);
            }
        }

        /// <summary>
        /// 每日竞技次数
        /// </summary>
        public int MaxArenaBattleTimes => Define.MaxArenaChallenge;

        /// <summary>
        /// 竞技场刷新消耗
        /// </summary>
        public List<int> ArenaRefreshCost => Define.ArenaRefreshCostDiamond;
    }
}
