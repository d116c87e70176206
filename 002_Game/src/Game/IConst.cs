using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// 常量基类
    /// </summary>
    public interface IConst
    {
        /// <summary>
        /// 最大免费宝箱数量
        /// </summary>
        int MaxFreeChestCount { get; }

        /// <summary>
        /// 最大体力
        /// </summary>
        int MaxPower { get; }

        /// <summary>
        /// 最大疲劳
        /// </summary>
        int MaxFatigue { get; }

        /// <summary>
        /// 英雄最大星级
        /// </summary>
        int HeroMaxStar { get; }

        /// <summary>
        /// 新账号开局武器数量
        /// </summary>
        int NewAccountGoods { get; }

        /// <summary>
        /// 新账号开局金币数量
        /// </summary>
        int NewAccounCoin { get; }

        /// <summary>
        /// 新账号开局钻石数量
        /// </summary>
        int NewAccounDiamond { get; }

        /// <summary>
        /// 好友上限
        /// </summary>
        int MaxFriend { get; }

        /// <summary>
        /// 一天最大删除好友数量
        /// </summary>
        int MaxDelFriend { get; }

        /// <summary>
        /// 每天任务数量
        /// </summary>
        int TaskEveryDay { get; }

        /// <summary>
        /// 远征疲劳消耗
        /// </summary>
        int ExpeditionFatigueCost { get; }

        /// <summary>
        /// 冒险疲劳消耗
        /// </summary>
        int AdventureFatigueCost { get; }

        /// <summary>
        /// 中立英雄上限
        /// </summary>
        int NeutralHeroCount { get; }



        #region timespan
        /// <summary>
        /// 好友礼品赠送是冷却
        /// </summary>
        TimeSpan SendGiftInterval { get; }

        /// <summary>
        /// 城堡收益间隔
        /// </summary>
        TimeSpan CastleGainTime { get; }

        /// <summary>
        /// 最大城堡收益间隔
        /// </summary>
        TimeSpan MaxCastleGainTime { get; }

        /// <summary>
        /// 免费宝箱刷新时间(宝箱服务器该字段有特殊逻辑,需要确认下参考)
        /// </summary>
        TimeSpan FreeChestUpdateInterval { get; }

        /// <summary>
        /// 免费宝箱广告加速
        /// </summary>
        TimeSpan FreeChestAdBoost { get; }

        /// <summary>
        /// 疲劳恢复时间
        /// </summary>
        TimeSpan FatigueUpdateInterval { get; }

        /// <summary>
        /// 体力恢复时间
        /// </summary>
        TimeSpan PowerUpdateInterval { get; }

        /// <summary>
        /// 每日商店刷新时间
        /// </summary>
        TimeSpan ShopUpdateInterval { get; }

        /// <summary>
        /// 每日竞技场商店刷新时间
        /// </summary>
        TimeSpan ShopArenaUpdateInterval { get; }

        /// <summary>
        /// 最大竞技场挑战次数
        /// </summary>
        int MaxArenaBattleTimes { get; }
        #endregion

        /// <summary>
        /// 竞技场刷新花费
        /// </summary>
        List<int> ArenaRefreshCost { get; }
    }
}
