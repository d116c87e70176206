namespace Game.Enum
{
    /// <summary>
    /// 响应码
    /// </summary>
    public enum ResponeCode
    {
        /// <summary>
        /// 空,啥也没发生啊
        /// </summary>
        [Des("")]
        Succeed = 0,

        /// <summary>
        /// 登录成功
        /// </summary>
        [Des("登录成功")]
        Succeed_Login_NewUser,

        /// <summary>
        /// 设备置换成功
        /// </summary>
        [Des("新设备登录成功")]
        Succeed_Login_BindNewMechine,

        /// <summary>
        /// 玩家数据更新(包括宝箱,背包,装备强化)成功 => 宝箱开启情况通过宝箱单独进行更新处理
        /// </summary>
        [Des("玩家数据更新")]
        Succeed_DataUpdateOnly,

        /// <summary>
        /// 失败,不知道干嘛了
        /// </summary>
        [Des("失败")]
        Fail = 800,

        /// <summary>
        /// 登录失败,未知错误
        /// </summary>
        [Des("登录失败")]
        Fail_Login_Unknow,

        /// <summary>
        /// 总之不知道怎么就的登录失败
        /// </summary>
        [Des("登录失败")]
        Fail_Login,

        /// <summary>
        /// 暂不支持该平台的登录方式
        /// </summary>
        [Des("暂不支持{0}登录")]
        Fail_Login_Unsupported,

        /// <summary>
        /// 也可能是密码输错了 => 这个应该比较常用
        /// </summary>
        [Des("密码错误")]
        Fail_Login_PasswordError,

        /// <summary>
        ///  没有找到相应用户
        /// </summary>
        [Des("没有找到相应用户")]
        Fail_UserNotFind,

        /// <summary>
        /// 订单没有找到
        /// </summary>
        [Des("订单没有找到")]
        Fail_OrderNotFind,

        /// <summary>
        /// 订单与用户信息不匹配,可能是刷单了
        /// </summary>
        [Des("订单信息不匹配")]
        Fail_OrderUserNotMatch,

        /// <summary>
        /// 宝箱数量不足
        /// </summary>
        [Des("宝箱数量不足:{0}")]
        Fail_ChestNotEnough,

        /// <summary>
        /// 给个实在点的消息:没有找到啊,不存在啊
        /// </summary>
        [Des("没有找到相应数据:{0}")]
        Fail_DataNotFound,

        /// <summary>
        /// 接口不支持
        /// </summary>
        [Des("不支持操作:{0}")]
        Fail_NotSupport,

        /// <summary>
        /// 体力不足
        /// </summary>
        [Des("体力不足")]
        Fail_PowerNotEnough,

        /// <summary>
        /// 符文没有找到
        /// </summary>
        [Des("符文没有找到")]
        Fail_RuneNotFind,

        /// <summary>
        /// 金币不足
        /// </summary>
        [Des("金币不足")]
        Fail_CoinNotEnough,

        /// <summary>
        /// 符文碎片不足
        /// </summary>
        [Des("符文碎片不足")]
        Fail_StoneRuneNotEnough,

        /// <summary>
        /// 钻石不足
        /// </summary>
        [Des("钻石不足")]
        Fail_DiamondNotEnough,

        /// <summary>
        /// 装备碎片不足不足
        /// </summary>
        [Des("装备碎片不足:{0}")]
        Fail_EquipStoneNotEnough,

        /// <summary>
        /// 没有找到对应Guid物品配置
        /// </summary>
        [Des("没有找到对应配置:{0}")]
        Fail_ConfigNotFound,

        /// <summary>
        /// 没有找到相应邮件
        /// </summary>
        [Des("没有找到相应邮件:{0}")]
        Fail_MailNotFound,

        /// <summary>
        /// 强化失败
        /// </summary>
        [Des("强化失败")]
        Fail_StrengthFail,

        /// <summary>
        /// 任务没有完成
        /// </summary>
        [Des("任务没有完成")]
        Fail_TaskNotComplete,

        /// <summary>
        /// 任务奖励领取过了
        /// </summary>
        [Des("奖励已经领取过了")]
        Fail_AlreadyGetted,

        /// <summary>
        /// 活跃度不足
        /// </summary>
        [Des("活跃度不足")]
        Fail_ActivityPointNotEnough,

        /// <summary>
        /// 已售罄
        /// </summary>
        [Des("已售罄")]
        Fail_ItemSoldOut,

        /// <summary>
        /// 物品更新
        /// </summary>
        [Des("物品更新了")]
        Fail_ShopItemUpdate,

        /// <summary>
        /// 已经达到了选择种族数量上限
        /// </summary>
        [Des("已经达到了选择种族数量上限")]
        Fail_AlreadReachMaxRace,

        /// <summary>
        /// 比较笼统的逻辑错误消息吧,特殊需求
        /// </summary>
        [Des("错误——{0}")]
        Fail_LogicError,

        /// <summary>
        /// 等级是不是满了
        /// </summary>
        [Des("已满级")]
        Fail_LvMax,

        /// <summary>
        /// 没有好友了
        /// </summary>
        [Des("没有任何新朋友")]
        Fail_NoNewFriend,

        /// <summary>
        /// 好友问题
        /// </summary>
        [Des("{0}")]
        Fail_Friend,

        /// <summary>
        /// 英雄不足,用于精英挑战与爬塔
        /// </summary>
        [Des("英雄数量不足:{0}")]
        Fail_HeroNotEnough,

        /// <summary>
        /// 宝箱队列存在
        /// </summary>
        [Des("已有宝箱在开启中")]
        Fail_QueueChestRunning,

        /// <summary>
        /// 宝箱队列不存在
        /// </summary>
        [Des("没有宝箱开启中")]
        Fail_NoQueueChestRunning,

        /// <summary>
        /// 宝箱Guid不匹配
        /// </summary>
        [Des("不是这个宝箱在开启")]
        Fail_NotThisQueueChest,

        /// <summary>
        /// 物品不能售卖
        /// </summary>
        [Des("该物品不能出售")]
        Fail_CantSell,

        /// <summary>
        /// 购买宝箱受限
        /// </summary>
        [Des("宝箱购买被限制")]
        Fail_LimitChest,

        /// <summary>
        /// 改名对比
        /// </summary>
        [Des("昵称相同")]
        Fail_NickNameSame,

        /// <summary>
        /// 好友达到上限
        /// </summary>
        [Des("好友达到上限")]
        Fail_FriendFull,

        /// <summary>
        /// 今日删除好友数达到上线
        /// </summary>
        [Des("今日删除好友达到上限")]
        Fail_FriendDeleteMax,

        /// <summary>
        /// 对方好友达到上限
        /// </summary>
        [Des("对方好友已达上限")]
        Fail_TargetFriendFull,

        /// <summary>
        /// 已经是好友状态
        /// </summary>
        [Des("对方已经是好友了")]
        Fail_AlreadyMyFriend,

        /// <summary>
        /// 是自己啊
        /// </summary>
        [Des("不能添加自己为好友")]
        Fail_FriendIsMe,

        /// <summary>
        /// 食物不足
        /// </summary>
        [Des("食物不足")]
        Fail_FoodNotEnough,

        /// <summary>
        /// 木头不足
        /// </summary>
        [Des("木头不足")]
        Fail_WoodNotEnough,

        /// <summary>
        /// 灵魂不足
        /// </summary>
        [Des("灵魂不足")]
        Fail_SoulNotEnough,

        /// <summary>
        /// 骨头不足
        /// </summary>
        [Des("骨头不足")]
        Fail_BoneNotEnough,

        /// <summary>
        /// 荣誉不足
        /// </summary>
        [Des("荣誉不足")]
        Fail_HonorNotEnough,

        /// <summary>
        /// 超过每日商店刷新最大数量
        /// </summary>
        [Des("商店刷新次数已达上限")]
        Fail_ShopItemRefreshMax,

        /// <summary>
        /// 已经领取过的任务奖励
        /// </summary>
        [Des("该任务已经领取过了")]
        Fail_TaskRewardGetted,

        /// <summary>
        /// 竞技场积分不足
        /// </summary>
        [Des("竞技场币不足")]
        Fail_ArenaCoinNotEnough,

        /// <summary>
        /// 剩余次数不足
        /// </summary>
        [Des("剩余次数不足")]
        Fail_TimesNotEnough,

        /// <summary>
        /// 服务器尚未开启
        /// </summary>
        [Des("服务器尚未开启，开启时间为:{0}")]
        Fail_ServerNotOpen = 900,

        /// <summary>
        /// 服务器已关闭
        /// </summary>
        [Des("服务器已关闭")]
        Fail_ServerClose,

        /// <summary>
        /// 未知消息
        /// </summary>
        [Des("未知错误")]
        Fail_Unknow = 1000,

        /// <summary>
        /// 还没有登录,不能进行操作
        /// </summary>
        Fail_NotLogin = 1100,

        /// <summary>
        /// 网络未连通
        /// </summary>
        Fail_HttpNotConnect = 1200,
    }
}
