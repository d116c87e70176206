namespace Game.Enum
{
    /// <summary>
    /// Explicit 0 and 1; zero, the default, reads as File.
    /// </summary>
    public enum GameFileType
    {
        File = 0,
        Config = 1,
    }

    /// <summary>
    /// Dev sits apart at 99, so new login types can take 4 upward without meeting it.
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        DeviceId = 0,
        /// <summary>
        /// 用户名
        /// </summary>
        UserName = 1,
        /// <summary>
        /// 微信号
        /// </summary>
        WeChat = 2,
        /// <summary>
        /// QQ号
        /// </summary>
        QQ = 3,
        /// <summary>
        /// 开发模式
        /// </summary>
        Dev = 99,
    }

    /// <summary>
    /// 请求码
    /// </summary>
    public enum RequestCode
    {
        /// <summary>
        /// These numbers identify requests between client and server, so an existing value must not
        /// change. Every value is explicit except the five in the 其他 region, so give new members
        /// explicit numbers too.
        /// </summary>
        None = 0,

        #region 帐号功能
        /// <summary>
        /// 登录
        /// </summary>
        Login = 1,

        /// <summary>
        /// 注册,游客模式不会走这个逻辑
        /// </summary>
        RegeditUser = 2,

        /// <summary>
        /// 修改密码
        /// </summary>
        ChangePassword = 3,

        /// <summary>
        /// 角色改名
        /// </summary>
        ChangeRoleInfo = 4,

        /// <summary>
        /// Keeps 5 taken; reusing it for another request would change what 5 means.
        /// </summary>
        Code5 = 5,
        #endregion

        #region 玩家信息

        /// <summary>
        /// 刷新角色信息,此接口暂为同步接口,开发方便
        /// </summary>
        Code6 = 6,

        /// <summary>
        /// 获取玩家列表信息
        /// </summary>
        Code7 = 7,

        /// <summary>
        /// 订单验证
        /// </summary>
        CheckOrder = 8,

        /// <summary>
        /// 验证签名
        /// </summary>
        Code9 = 9,

        /// <summary>
        /// reserve
        /// </summary>
        Code10 = 10,
        #endregion

        #region 其他
        /// <summary>
        /// These have no explicit value, so they count on from Code10: GetBossProgressRank 11,
        /// GetBossRank 12, ShopItemsForceUpdate 13, CheckFatigue 14, Feedback 15. A sixth member
        /// here would get 16 and share it with OpenQueueChestPay.
        /// </summary>
        GetBossProgressRank,
        GetBossRank,

        /// <summary>
        /// ShopItemsForceUpdate is 13 only by position; moving it within the region changes its
        /// code.
        /// </summary>
        ShopItemsForceUpdate,  // 商店购买强刷
        CheckFatigue,

        Feedback,
        #endregion

        #region 宝箱消息
        /// <summary>
        /// 发起宝箱购买
        /// </summary>
        OpenQueueChestPay = 16,

        /// <summary>
        /// 开启商店宝箱
        /// </summary>
        OpenShopChest = 17,
        
        /// <summary>
        /// 商店宝箱定时刷新
        /// </summary>
        Code18 = 18,

        /// <summary>
        /// 加入宝箱队列
        /// </summary>
        EnqueueChest = 19,

        /// <summary>
        /// 开启宝箱
        /// </summary>
        OpenQueueChest = 20,

        /// <summary>
        /// 商店宝箱购买
        /// </summary>
        BuyChest = 21,

        /// <summary>
        /// 检查免费宝箱
        /// </summary>
        CheckFreeChest = 22,

        /// <summary>
        /// 检查体力
        /// </summary>
        CheckPower = 23,

        /// <summary>
        /// 免费宝箱广告播放完成
        /// </summary>
        FreeChestAdFinish = 24,
        #endregion

        /// <summary>
        /// 任务奖励领取
        /// </summary>
        TaskFinish = 25,

        /// <summary>
        /// 检查任务收益
        /// </summary>
        TaskCheck = 26,

        /// <summary>
        /// 活动领取奖励
        /// </summary>
        ActivityFinish = 27,

        #region 人族城堡
        /// <summary>
        /// 解锁种族
        /// </summary>
        UnlockRace = 28,

        /// <summary>
        /// 派遣修炼场
        /// </summary>
        HeroTrainingUpdate = 29,

        /// <summary>
        /// 检查修炼收益
        /// </summary>
        HeroTrainingCheck = 30,
        #endregion

        #region 装备更换
        /// <summary>
        /// 英雄强化
        /// </summary> 
        HeroUpgrade=31,

        /// <summary>
        /// 英雄符文替换
        /// </summary>
        HeroChangeRune=32,
        
        /// <summary>
        /// 英雄装备替换
        /// </summary>
        HeroChangeEquip=33,

        /// <summary>
        /// 换组
        /// </summary>
        HeroSetTeam = 34,

        /// <summary>
        /// 设置队长
        /// </summary>
        HeroSetTeamLeader = 35,

        /// <summary>
        /// 装备获取
        /// </summary>
        EquipMake = 36,

        /// <summary>
        /// 装备出售
        /// </summary>
        EquipSell =37 ,

        /// <summary>
        /// 装备强化
        /// </summary>
        EquipUpgrade = 38,

        /// <summary>
        /// 英雄升级
        /// </summary>
        HeroTraining=39,

        /// <summary>
        /// 符文获取
        /// </summary>
        RuneMake=40,

        /// <summary>
        /// 符文出售
        /// </summary>
        RuneSell=41,

        /// <summary>
        /// 符文强化
        /// </summary>
        RuneForge=42,

        /// <summary>
        /// 购买商店物品
        /// </summary>
        BuyShopItems = 43,

        /// <summary>
        /// 检查商店物品,已经废弃并在0925改为功能码18
        /// </summary>
        CheckShopItems = 44,
        #endregion

        #region 周任务
        /// <summary>
        /// 周活动领取奖励
        /// </summary>
        WeeklyActivityFinish = 45,

        /// <summary>
        /// 检查周活动
        /// </summary>
        WeeklyActivityCheck = 46,

        /// <summary>
        /// Code47 holds 47 before CheckMail at 48.
        /// </summary>
        Code47 = 47,
        #endregion

        #region 邮件与排行
        /// <summary>
        /// 检查邮件
        /// </summary>
        CheckMail =48,

        /// <summary>
        /// 领取邮件
        /// </summary>
        RecieveMail =49,

        /// <summary>
        /// 获取排行榜
        /// </summary>
        GetRanks =50,

        /// <summary>
        /// 获取玩家昵称
        /// </summary>
        GetRole_NickName =51,
        
        /// <summary>
        /// 获取玩家Guid
        /// </summary>
        GetRole_Guid =52,
        #endregion

        #region 城堡相关
        /// <summary>
        /// 城堡强化
        /// </summary>
        CastleUpgrade = 53,

        /// <summary>
        /// 城堡收益领取
        /// </summary>
        CastleGain = 54,

        /// <summary>
        /// Code55 holds 55 before FriendAdd at 56.
        /// </summary>
        Code55 = 55,
        #endregion

        #region 好友相关
        /// <summary>
        /// 申请好友
        /// </summary>
        FriendAdd = 56,

        /// <summary>
        ///  同意添加申请
        /// </summary>
        FriendConfirm = 57,

        /// <summary>
        /// 获取随机玩家
        /// </summary>
        FriendGetRandomUserList = 58,

        /// <summary>
        /// 领取礼物
        /// </summary>
        FriendRecieveGift = 59,

        /// <summary>
        /// 删除好友
        /// </summary>
        FriendRemove = 60,

        /// <summary>
        /// Id搜索
        /// </summary>
        FriendSearchById = 61,

        /// <summary>
        /// 送礼物
        /// </summary>
        FriendSendGift = 62,

        /// <summary>
        /// 检查新好友
        /// </summary>
        FriendCheck = 63,

        /// <summary>
        /// 获取好友Info
        /// </summary>
        FriendGetInfo = 64,

        /// <summary>
        /// 领取全部礼物
        /// </summary>
        FriendRecieveAll = 65,
        #endregion

        #region 竞技场功能码

        /// <summary>
        /// 竞技场商店物品变换
        /// </summary>
        ShopArenaItemsForceUpdate = 66,

        /// <summary>
        /// 检查竞技场商店物品
        /// </summary>
        CheckArenaShopItems = 67,

        /// <summary>
        /// 中立英雄酒馆
        /// </summary>
        NeutralHeroRecruit = 68,

        /// <summary>
        /// 中立英雄酒馆变化
        /// </summary>
        NeutralHeroCheck = 69,

        /// <summary>
        /// 传送聊天服务器
        /// </summary>
        UploadChat=70,

        /// <summary>
        /// 购买竞技场商店物品
        /// </summary>
        BuyArenaShopItems=71,
        #endregion

        /// <summary>
        /// Code72 holds 72 between BuyArenaShopItems at 71 and BattleSweep at 73.
        /// </summary>
        Code72 = 72,

        #region 战局相关
        /// <summary>
        /// 战斗扫荡
        /// </summary>
        BattleSweep = 73,

        /// <summary>
        /// Code74 to Code79 fill 74 to 79 between BattleSweep and BattleAdvertisementFinished.
        /// </summary>
        Code74 = 74,
        Code75 = 75,
        Code76 = 76,
        Code77 = 77,
        Code78 = 78,
        Code79 = 79,

        /// <summary>
        /// 战斗结束获得广告奖励
        /// </summary>
        BattleAdvertisementFinished = 80,

        /// <summary>
        /// 战斗开始
        /// </summary>
        BattleStart = 81,

        /// <summary>
        /// 战斗结束
        /// </summary>
        BattleEnd = 82,

        /// <summary>
        /// 冒险开始
        /// </summary>
        AdventureStart=83,

        /// <summary>
        /// 冒险结束
        /// </summary>
        AdventureEnd=84,

        /// <summary>
        /// 冒险返回主页
        /// </summary>
        AdventureReturn=85,

        /// <summary>
        /// 冒险更新
        /// </summary>
        AdventureUpdate=86,

        /// <summary>
        /// 冒险战局结束
        /// </summary>
        AdventureBattleEnd=87,

        /// <summary>
        /// 远征开始
        /// </summary>
        ExpeditionStart = 88,

        /// <summary>
        /// 远征结束
        /// </summary>
        ExpeditionEnd = 89,
        #endregion

        #region 竞技场
        /// <summary>
        /// 竞技场强制变换 = >用于第二天提前开启,理论上只由服务器发起
        /// </summary>
        ArenaForceUpdate = 90,

        /// <summary>
        /// 竞技场战局结束
        /// </summary>
        ArenaBattleEnd = 91,

        /// <summary>
        /// 竞技场战斗开始
        /// </summary>
        ArenaBattleStart = 92,

        /// <summary>
        /// 竞技场状态检查
        /// </summary>
        ArenaCheck = 93,

        /// <summary>
        /// 竞技场领取奖励
        /// </summary>
        ArenaClaimReward = 94,

        /// <summary>
        /// 获取竞技场排行
        /// </summary>
        ArenaGetRank = 95,

        /// <summary>
        /// 竞技场阵容设置
        /// </summary>
        ArenaSetTeam = 96,
        #endregion

        /// <summary>
        /// Code97 and Code98 keep 97 and 98 between ArenaSetTeam at 96 and the debug codes from 99.
        /// </summary>
        Code97 = 97,

        Code98 = 98,

        #region 测试相关
        /// <summary>
        /// 获取价值物品测试
        /// </summary>
        DebugGetValueItem = 99,

        /// <summary>
        /// 购买钻石测试
        /// </summary>
        DebugBuyDiamond = 100,

        /// <summary>
        /// 邮件发送测试
        /// </summary>
        DebugSendMail = 101,

        /// <summary>
        /// 刷新任务
        /// </summary>
        DebugRefreshTask= 102,

        /// <summary>
        /// 获取钻石测试
        /// </summary>
        DebugGetObjectItem = 103,

        /// <summary>
        /// 强化至满等级
        /// </summary>
        DebugLvupToMax = 104,

        /// <summary>
        /// 冒险测试
        /// </summary>
        DebugAdventure = 105,

        /// <summary>
        /// Code105 to Code126 fill the range up to ValidateGame, which is set explicitly to 127.
        /// </summary>
        Code105 = 105,
        Code106 = 106,
        Code107 = 107,
        Code108 = 108,
        Code109 = 109,
        Code110 = 110,
        Code111 = 111,
        Code112 = 112,
        Code113 = 113,
        Code114 = 114,
        Code115 = 115,
        Code116 = 116,
        Code117 = 117,
        Code118 = 118,
        Code119 = 119,
        Code120 = 120,
        Code121 = 121,
        Code122 = 122,
        Code123 = 123,
        Code124 = 124,
        Code125 = 125,
        Code126 = 126,
        #endregion

        /// <summary>
        /// 转换玩家信息给特定玩家
        /// </summary>
        ValidateGame = 127,
    }
    
    /// <summary>
    /// 游戏属性物品类型
    /// </summary>
    public enum UpdateDataCode
    {
        /// <summary>
        /// Only the first 23 members, None to HonorTotal, are numbered. From CurrentQueueChest on,
        /// values are implicit, with CurrentQueueChest at 23. Inserting or removing any later
        /// member shifts every value after it. None at 0 is the default and names no data.
        /// </summary>
        None = 0,

        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 1,

        /// <summary>
        /// 宝箱
        /// </summary>
        Chest = 2,

        /// <summary>
        /// 好友状态数
        /// </summary>
        FriendStateNum = 3,

        /// <summary>
        /// 上次免费宝箱更新时间
        /// </summary>
        FreeChestUpdateTime = 4,

        /// <summary>
        /// 金币
        /// </summary>
        Coin = 5,

        /// <summary>
        /// BOSS状态
        /// </summary>
        BossState = 6,

        /// <summary>
        /// 当前BossId
        /// </summary>
        CurBossId = 7,

        /// <summary>
        /// 体力
        /// </summary>
        Power = 8,

        /// <summary>
        /// 体力恢复时间
        /// </summary>
        PowerUpdateTime = 9,

        /// <summary>
        /// 荣誉
        /// </summary>
        Honor = 10,

        /// <summary>
        /// 符文碎片
        /// </summary>
        StoneRune = 11,

        /// <summary>
        /// 装备碎片
        /// </summary>
        StoneEquip = 12,

        /// <summary>
        /// 每日任务状态
        /// </summary>
        Task = 13,

        /// <summary>
        /// 下次任务更新时间
        /// </summary>
        TaskUpdateTime = 14,

        /// <summary>
        /// 活动领取状态进度5
        /// </summary>
        ActivityState = 15,

        /// <summary>
        /// 活跃度进度值
        /// </summary>
        ActivityPoint = 16,

        /// <summary>
        /// 每日商店下次刷新时间
        /// </summary>
        ShopUpdateTime = 17,

        /// <summary>
        /// 商店物品
        /// </summary>
        ShopItems = 18,

        /// <summary>
        /// 城堡
        /// </summary>
        Castle = 19,

        /// <summary>
        /// 资源员对应资源消耗
        /// </summary>
        TrainingQueue = 20,

        /// <summary>
        /// 杂项值
        /// </summary>
        KVS = 21,

        /// <summary>
        /// 累计荣誉获得
        /// </summary>
        HonorTotal = 22,

        /// <summary>
        /// 宝箱队列
        /// </summary>
        CurrentQueueChest,

        /// <summary>
        /// 宝箱开启时间
        /// </summary>
        QueueChestStartTime,

        /// <summary>
        /// 宝箱结束时间
        /// </summary>
        QueueChestEndTime,

        /// <summary>
        /// 宝箱队列存储槽
        /// </summary>
        QueueChest,

        /// <summary>
        /// 玩家经验
        /// </summary>
        RoleExp,

        /// <summary>
        /// 玩家等级
        /// </summary>
        RoleLevel,

        /// <summary>
        /// 活动领取状态,长期
        /// </summary>
        WeeklyActivityState,

        /// <summary>
        /// 活跃进度值,长期
        /// </summary>
        WeeklyActivityPoint,

        /// <summary>
        /// 骨头资源,
        /// </summary>
        Bone,

        /// <summary>
        /// 灵魂资源
        /// </summary>
        Soul,

        /// <summary>
        /// 食物资源
        /// </summary>
        Food,

        /// <summary>
        /// 木头资源
        /// </summary>
        Wood,

        /// <summary>
        /// 城堡收益时间
        /// </summary>
        CastleGainTime,

        /// <summary>
        /// 玩家Icon
        /// </summary>
        Icon,

        /// <summary>
        /// 玩家昵称
        /// </summary>
        NickName,

        /// <summary>
        /// 删除好友计数,无需关注,Check时刷新
        /// </summary>
        FriendRemoveCount,

        /// <summary>
        /// 获取称号
        /// </summary>
        GetCommonTitle,

        /// <summary>
        /// 周任务活动刷新时间
        /// </summary>
        WeeklyActivityUpdateTime,

        /// <summary>
        /// 今日商店刷新次数
        /// </summary>
        TodayShopRefreshTimes,

        /// <summary>
        /// 今日竞技场商店刷新次数
        /// </summary>
        TodayShopArenaRefreshTimes,

        /// <summary>
        /// Code43 is 43 only because 20 implicit members follow HonorTotal at 22; its name matches
        /// its value.
        /// </summary>
        Code43,

        /// <summary>
        /// Fatigue is 44 and FatigueTime 45. In ValueItemType, Fatigue is 16, so the two enums do
        /// not convert by cast.
        /// </summary>
        Fatigue,
        FatigueTime,

        /// <summary>
        /// 竞技场商店物品
        /// </summary>
        ShopArenaItems,

        /// <summary>
        /// 竞技场商店下次刷新时间
        /// </summary>
        ShopArenaUpdateTime,

        /// <summary>
        /// 竞技场币
        /// </summary>
        ArenaCoin,

        /// <summary>
        /// 竞技场刷新时间
        /// </summary>
        ArenaUpdateTime,

        /// <summary>
        /// 竞技场对手
        /// </summary>
        ArenaOpponents,

        /// <summary>
        /// 竞技场队伍
        /// </summary>
        ArenaTeam,

        /// <summary>
        /// 竞技场胜利次数
        /// </summary>
        ArenaWinCount,

        /// <summary>
        /// 竞技场奖励领取状态
        /// </summary>
        ArenaRewardState,

        /// <summary>
        /// 竞技场战斗次数
        /// </summary>
        ArenaBattleCount,

        /// <summary>
        /// 竞技场今日刷新次数
        /// </summary>
        TodayArenaRefreshTimes,

        /// <summary>
        /// 竞技场积分
        /// </summary>
        ArenaScore,

        /// <summary>
        /// Code57 to Code69 hold 57 to 69, so that Equip lands at 70 and Hero at 72.
        /// </summary>
        Code57,
        Code58,
        Code59,
        Code60,
        Code61,
        Code62,
        Code63,
        Code64,
        Code65,
        Code66,
        Code67,
        Code68,
        Code69,
        /// <summary>
        /// 玩家装备
        /// </summary>
        Equip,

        /// <summary>
        /// 玩家符文
        /// </summary>
        Rune,

        /// <summary>
        /// 玩家英雄
        /// </summary>
        Hero,

        /// <summary>
        /// 邮件
        /// </summary>
        Mail,

        /// <summary>
        /// 好友
        /// </summary>
        Friend,

        /// <summary>
        /// 中立英雄刷新时间
        /// </summary>
        NeutralUpdateTime,

        /// <summary>
        /// 中立英雄酒馆商品
        /// </summary>
        NeutralHeroInShop,

        /// <summary>
        /// 胜利通关等级
        /// </summary>
        MaxStage,

        /// <summary>
        /// 爬塔最高分
        /// </summary>
        MaxStageScore,

        /// <summary>
        /// 爬塔最高分刷新时间
        /// </summary>
        MaxStageScoreTime,

        /// <summary>
        /// 爬塔最佳阵容
        /// </summary>
        MaxStageHeros,

        /// <summary>
        /// Code081 to Code100 hold 81 to 100 after MaxStageHeros at 80.
        /// </summary>
        Code081,
        Code082,
        Code083,
        Code084,
        Code085,
        Code086,
        Code087,
        Code088,
        Code089,
        Code090,
        Code091,
        Code092,
        Code093,
        Code094,
        Code095,
        Code096,
        Code097,
        Code098,
        Code099,
        Code100,

        /// <summary>
        /// Code101 to Code126 take 101 to 126, which leaves Gain at 127; removing any of them would
        /// lower Gain.
        /// </summary>
        Code101,
        Code102,
        Code103,
        Code104,
        Code105,
        Code106,
        Code107,
        Code108,
        Code109,
        Code110,
        Code111,
        Code112,
        Code113,
        Code114,
        Code115,
        Code116,
        Code117,
        Code118,
        Code119,
        Code120,
        Code121,
        Code122,
        Code123,
        Code124,
        Code125,
        Code126,

        /// <summary>
        /// 产出自玩家游戏结果
        /// </summary>
        Gain,
    }

    /// <summary>
    /// 更新类型
    /// </summary>
    public enum UpdateType
    {
        /// <summary>
        /// 添加
        /// </summary>
        Add = 0,
        /// <summary>
        /// 移除
        /// </summary>
        Remove = 1,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 2,
    }
}
