using System;
using System.Collections.Generic;
using Assets.zScripts;
namespace Game.Model
{
    #region config_info
    /// <summary>
    /// 里程碑等级表
    /// </summary>
    public class HeroLvInfoDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 影响对象
        /// </summary>
        public string TargetId = "";       
        /// <summary>
        /// 5星天赋等级
        /// </summary>
        public List<int> TalentVal0 = new List<int>();
        /// <summary>
        /// 4星天赋等级
        /// </summary>
        public List<int> TalentVal1 = new List<int>();
        /// <summary>
        /// 3星天赋等级
        /// </summary>
        public List<int> TalentVal2 = new List<int>();
        /// <summary>
        /// 2星天赋等级
        /// </summary>
        public List<int> TalentVal3 = new List<int>();
        /// <summary>
        /// 1星天赋等级
        /// </summary>
        public List<int> TalentVal4 = new List<int>();
        /// <summary>
        /// 天赋描述
        /// </summary>
        public string TalentDes = "";                                  
        //解锁技能
        #region skill_list
        /// <summary>
        /// 技能1
        /// </summary>
        public List<string> Skill0 = new List<string>();
        /// <summary>
        /// 技能2
        /// </summary>
        public List<string> Skill1 = new List<string>();
        /// <summary>
        /// 技能3
        /// </summary>
        public List<string> Skill2 = new List<string>();
        /// <summary>
        /// 技能4
        /// </summary>
        public List<string> Skill3 = new List<string>();       
        /// <summary>
        /// 技能5
        /// </summary>
        public List<string> Skill4 = new List<string>();
        #endregion
    }

    /// <summary>
    /// Skill configuration row. Index is the position used when binding this skill's data; GuidId
    /// is the key other tables use to refer to the skill.
    /// </summary>
    public class SkillDefine
    {
        /// <summary>
        /// 绑定数据使用的索引
        /// </summary>
        public int Index;
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 文字描述
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 道具描述
    /// </summary>
    public class GoodsInfoDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 文字描述
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 城堡商店
    /// </summary>
    public class ShopDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId = "";
        /// <summary>
        /// 稀有度
        /// </summary>
        public Rare MyRare;
        /// <summary>
        /// 购买所需数量
        /// </summary>
        public int Cost;
        /// <summary>
        /// 购买类型
        /// </summary>
        public string CostType = "";
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
        /// <summary>
        /// 商品数量
        /// </summary>
        public int Count;
        /// <summary>
        /// 首次获得物品
        /// </summary>
        public string FirstGain = "";
        /// <summary>
        /// 取得物品至少
        /// </summary>
        public string Gain = "";
        /// <summary>
        /// 随机范围
        /// </summary>
        public string RandomRange = "";

    }
    /// <summary>
    /// 竞技场奖励
    /// </summary>
    public class ArenaRewardDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 胜利场次
        /// </summary>
        public int WinCount;
        /// <summary>
        /// 奖励内容
        /// </summary>
        public string Reward = "";
        /// <summary>
        /// 是否首胜
        /// </summary>
        public bool IsFirstWin = false;
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 宝箱商店
    /// </summary>
    public class TreasureShopDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 消耗
        /// </summary>
        public int Money;
        /// <summary>
        /// 商店UI图标图片
        /// </summary>
        public string ImageId = "";
        /// <summary>
        /// 开宝箱时的特殊UI图片前面字符
        /// </summary>
        public string Range = "";

        /// <summary>
        /// 获得UI特殊图片前缀1
        /// </summary>
        public string Range1 = "";
        /// <summary>
        /// 获得UI特殊图片前缀2
        /// </summary>
        public string Range2 = "";
        /// <summary>
        /// 获得UI特殊图片前缀3
        /// </summary>
        public string Range3 = "";
        /// <summary>
        /// 特殊UI图片参数1数组
        /// </summary>
        public List<string> ListIcon = new List<string>();
        /// <summary>
        /// 特殊UI图片参数2数组
        /// </summary>
        public List<string> ListIconDes = new List<string>();

        /// <summary>
        /// 标识宝箱开箱记录
        /// </summary>
        public bool ShowOdds = false;
        /// <summary>
        /// 宝箱开箱次数促销文本标志
        /// </summary>
        public int ActiveSale = 0;
        /// <summary>
        /// 80%超值
        /// </summary>
        public bool ActiveSuper = false;
        /// <summary>
        /// 激活送3次
        /// </summary>
        public int ActiveMoreDiamond = 0;
        /// <summary>
        /// 是否显示激活中的概率
        /// </summary>
        public bool ActiveOdds = false;
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 等级奖励
    /// </summary>
    public class RoleLevelRewardsDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 等级
        /// </summary>
        public int Lv;
        /// <summary>
        /// 奖励内容
        /// </summary>
        public string Reward = "";
    }
    /// <summary>
    /// 宝箱掉落概率
    /// </summary>
    public class TreasDropOddsDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 关键
        /// </summary>
        public string Key = "";
        /// <summary>
        /// 稀有度
        /// </summary>
        public Rare Rare;
        /// <summary>
        /// 概率
        /// </summary>
        public int Odds;
        /// <summary>
        /// 增加概率
        /// </summary>
        public int AddOdds;
    }
    /// <summary>
    /// 棋子配置
    /// </summary>
    public class ChessDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId = "";
        /// <summary>
        /// 花费
        /// </summary>
        public int Cost;
        /// <summary>
        /// 角色
        /// </summary>
        public Character Character;
        /// <summary>
        /// 位置
        /// </summary>
        public string Location = "";
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 英雄等级  经验
    /// </summary>
    public class HeroExpDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 角色等级
        /// </summary>
        public int HeroLevel;
        /// <summary>
        /// 角色升级消耗
        /// </summary>
        public int HeroLvupNeedExp;
        /// <summary>
        /// 角色升级累计总消耗
        /// </summary>
        public int HeroLvupTotalExp;
    }
    /// <summary>
    /// 玩家等级  经验
    /// </summary>
    public class PlayerExpDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 玩家等级
        /// </summary>
        public int PlayerLevel;
        /// <summary>
        /// 玩家升级消耗
        /// </summary>
        public int PlayerLvupNeedExp;
        /// <summary>
        /// 玩家升级累计总消耗
        /// </summary>
        public int PlayerLvupTotalExp;
    }
    /// <summary>
    /// 章节奖励配置
    /// </summary>
    public class ChapterRewardsDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId = "";
        /// <summary>
        /// 阵营
        /// </summary>
        public Race Race;
        /// <summary>
        /// 章
        /// </summary>
        public int Chapter;
        /// <summary>
        /// 节
        /// </summary>
        public int Stage;
        /// <summary>
        /// 奖励途中宝箱
        /// </summary>
        public string FinishTreasure = "";
        /// <summary>
        /// 货币
        /// </summary>
        public int Coin;
        /// <summary>
        /// 完美通关
        /// </summary>
        public string PerfectFinish = "";
        /// <summary>
        /// 职业等级
        /// </summary>
        public int ExpRole;
        /// <summary>
        /// 英雄经验
        /// </summary>
        public int Exp;
        /// <summary>
        /// 奖励
        /// </summary>
        public string Rewards = "";
        /// <summary>
        /// 达成什么条件送什么
        /// </summary>
        public string TaskDesGet = "";
        /// <summary>
        /// 荣誉
        /// </summary>
        public int Honor;
    }
    /// <summary>
    /// 章节配置
    /// </summary>
    public class ChapterDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 前缀名
        /// </summary>
        public string ExName = "";
        /// <summary>
        /// 阵营
        /// </summary>
        public Race Race;
        /// <summary>
        /// 章
        /// </summary>
        public int Chapter;
        /// <summary>
        /// 节
        /// </summary>
        public int Stage;
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 神明祝福
    /// </summary>
    public class GodBlessDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId = "";
        /// <summary>
        /// 数量参数
        /// </summary>
        public List<int> Val = new List<int>();
        /// <summary>
        /// 数量参数
        /// </summary>
        public float Val1;
        /// <summary>
        /// 取得宝物
        /// </summary>
        public List<string> GetTreauser = new List<string>();
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }
    /// <summary>
    /// 远征配置
    /// </summary>
    public class ExpeditionDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 阵营
        /// </summary>
        public Race Race;
        /// <summary>
        /// 消耗类型
        /// </summary>
        public GoodsType CostType;
        /// <summary>
        /// 消耗值
        /// </summary>
        public int CostVal;
        /// <summary>
        /// 持续时间
        /// </summary>
        public int Duration;
        /// <summary>
        /// 领取奖励
        /// </summary>
        public string Rewards = "";
        /// <summary>
        /// 获取经验
        /// </summary>
        public int GetExp;
        /// <summary>
        /// 章节
        /// </summary>
        public int Chapter;
    }
    /// <summary>
    /// 冒险事件触发
    /// </summary>
    public class MapEventRandomDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 触发概率
        /// </summary>
        public int TriggerOdds;
        /// <summary>
        /// 事件标题
        /// </summary>
        public string EventTitle = "";
        /// <summary>
        /// 获得奖励文本
        /// </summary>
        public string GetTaskInfo = "";
        /// <summary>
        /// 完成任务文本
        /// </summary>
        public string FinishTaskInfo = "";
        /// <summary>
        /// 选择确认后的奖励内容文本
        /// </summary>
        public string DesSelectOk = "";
        /// <summary>
        /// 选择放弃后的奖励内容文本
        /// </summary>
        public string DesSelectNo = "";
        /// <summary>
        /// 选择确认后的奖励内容
        /// </summary>
        public List<string> RewardsSelectOk = new List<string>();
        /// <summary>
        /// 选择放弃后的奖励内容
        /// </summary>
        public List<string> RewardsSelectNo = new List<string>();
    }
    /// <summary>
    /// 地图事件配置
    /// </summary>
    public class MapEventStoryDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 内容
        /// </summary>
        public string Info = "";
        /// <summary>
        /// 阵营
        /// </summary>
        public Race Race;
        /// <summary>
        /// 章节
        /// </summary>
        public int Chapter;
        /// <summary>
        /// 节
        /// </summary>
        public int Stage;
        /// <summary>
        /// 直接领取任务对话
        /// </summary>
        public List<string> DialogGetTask = new List<string>();
        /// <summary>
        /// 重复任务对话
        /// </summary>
        public List<string> DialogGetTaskRepeat = new List<string>();
        /// <summary>
        /// 领取奖励对话
        /// </summary>
        public List<string> DialogFinishTask = new List<string>();
        /// <summary>
        /// 是否是主线剧情
        /// </summary>
        public bool IsMainStory;
    }
    /// <summary>
    /// 阵营剧本
    /// </summary>
    public class ChapterStoryDialogDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 阵营
        /// </summary>
        public Race Race;
        /// <summary>
        /// 章节
        /// </summary>
        public int Chapter;
        /// <summary>
        /// 节
        /// </summary>
        public int Stage;
        /// <summary>
        /// 节开始对话
        /// </summary>
        public List<string> DialogChapterStart = new List<string>();

    }

    /// <summary>
    /// Daily activity reward row. A reward becomes claimable once the accumulated activity reaches
    /// NeedActivity; IsWeekReward separates the weekly track from the daily one.
    /// </summary>
    public class DailyActivityDefine
    {
        /// <summary>
        /// 配置的唯一ID
        /// </summary>
        public string GuidId = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// 所需活跃度
        /// </summary>
        public int NeedActivity;
        /// <summary>
        /// 奖励内容
        /// </summary>
        public string Reward = "";
        /// <summary>
        /// 随机奖励
        /// </summary>
        public string RandomReward = "";
        /// <summary>
        /// 是否是周奖励
        /// </summary>
        public bool IsWeekReward = false;
        /// <summary>
        /// 描述文字
        /// </summary>
        public string Des = "";
    }

    /// <summary>
    /// 游戏全局参数配置
    /// </summary>
    public class GameDefine
    {
        #region property
        /// <summary>
        /// 军营免费招募次数
        /// </summary>
        public int MaxFreeChestCount;
        /// <summary>
        /// 军营免费招募最大数量
        /// </summary>
        public string FreeChestRange = "";
        /// <summary>
        /// 能量最大值
        /// </summary>
        public int MaxPower;
        /// <summary>
        /// 疲劳度最大值
        /// </summary>
        public int MaxFatigue;
        /// <summary>
        /// 英雄等级最大值
        /// </summary>
        public int MaxHeroLv;
        /// <summary>
        /// 英雄星级最大值
        /// </summary>
        public int HeroMaxStar;
        /// <summary>
        /// 好友数量上限
        /// </summary>
        public int MaxFriend;
        /// <summary>
        /// 世界BOSS上限
        /// </summary>
        public int MaxBossStageCount;
        /// <summary>
        /// 好友最大删除数量
        /// </summary>
        public int MaxDelFriend;
        /// <summary>
        /// 自动战斗
        /// </summary>
        public int FreeAutoFight;
        /// <summary>
        /// 每日任务数量
        /// </summary>
        public int TaskEveryDay;
        /// <summary>
        /// 最大城堡等级
        /// </summary>
        public int MaxCastleLv;
        /// <summary>
        /// 远征功能开启
        /// </summary>
        public string OpenStoryMode = "";
        /// <summary>
        /// 竞技场功能开启
        /// </summary>
        public string OpenArenaMode = "";
        /// <summary>
        /// 远征消耗
        /// </summary>
        public int ExpeditionFatigueCost;
        /// <summary>
        /// 冒险体力消耗
        /// </summary>
        public int AdventureFatigueCost;
        /// <summary>
        /// 赠送间隔
        /// </summary>
        public int SendGiftInterval;
        /// <summary>
        /// 城堡产出
        /// </summary>
        public int CastleGainInterval;
        /// <summary>
        /// 自动恢复
        /// </summary>
        public int FreeChestUpdateInterval;
        /// <summary>
        /// 自动恢复
        /// </summary>
        public int PowerUpdateInterval;
        /// <summary>
        /// 自动恢复
        /// </summary>
        public int FatigueUpdateInterval;
        /// <summary>
        /// 商店刷新
        /// </summary>
        public List<int> ShopRefreshCostDiamond = new List<int>();
        /// <summary>
        /// 商店刷新
        /// </summary>
        public List<int> ShopArenaRefreshCostDiamond = new List<int>();
        /// <summary>
        /// 竞技场刷新
        /// </summary>
        public List<int> ArenaRefreshCostDiamond = new List<int>();
        /// <summary>
        /// 自动恢复
        /// </summary>
        public int ShopUpdateInterval;
        /// <summary>
        /// 自动恢复
        /// </summary>
        public int ShopArenaUpdateInterval;
        /// <summary>
        /// 奖励
        /// </summary>
        public int MaxCastleGainTime;
        /// <summary>
        /// 最大竞技场挑战次数
        /// </summary>
        public int MaxArenaChallenge;
        /// <summary>
        /// 竞技场胜利得分
        /// </summary>
        public int ArenaWinCountScore;
        /// <summary>
        /// 竞技场失败得分
        /// </summary>
        public int ArenaLostCountScore;
        /// <summary>
        /// 巡逻队伍人数
        /// </summary>
        public int NeutralHeroCount;
        /// <summary>
        /// pvp胜利获得金币
        /// </summary>
        public string ArenaWinGetCoin = "";
        /// <summary>
        /// pvp失败获得金币
        /// </summary>
        public string ArenaLostGetCoin = "";
        /// <summary>
        /// 符文商店出售内容
        /// </summary>
        public List<int> RuneShopSell = new List<int>();
        /// <summary>
        /// 符文竞技场商店出售内容
        /// </summary>
        public List<int> RuneArenaShopSell = new List<int>();
        /// <summary>
        /// 装备商店出售内容
        /// </summary>
        public List<EquipType> EquipShopSell = new List<EquipType>();
        /// <summary>
        /// 装备竞技场商店出售内容
        /// </summary>
        public List<EquipType> EquipArenaShopSell = new List<EquipType>();
        /// <summary>
        /// 巫术神殿1级满熟练度花费
        /// </summary>
        public List<int> RuneCastleMake = new List<int>();
        /// <summary>
        /// 锻炉的装备制作
        /// </summary>
        public List<EquipType> EquipCastleMake = new List<EquipType>();
        /// <summary>
        /// 新账号赠金
        /// </summary>
        public int NewAccountGoods;
        /// <summary>
        /// 新账号赠金
        /// </summary>
        public int NewAccounCoin;
        /// <summary>
        /// 新账号赠钻
        /// </summary>
        public int NewAccounDiamond;
        /// <summary>
        /// 各章怪物召唤兽召唤值
        /// </summary>
        public List<int> ChapterMonsterSoul = new List<int>();

        #endregion
        /// <summary>
        /// 关卡随机因子
        /// </summary>
        public List<int> StageRanomFactor = new List<int>();
        /// <summary>
        /// 各章怪物召唤兽召唤值
        /// </summary>
        public List<int> ChapterMonsterRareSoul = new List<int>();
        /// <summary>
        /// 每个阵营开启是通过人数
        /// </summary>
        public List<int> NextRaceOpen = new List<int>();
        /// <summary>
        /// 分解英雄得到钻石
        /// </summary>
        public List<int> HeroToDiamond = new List<int>();
        /// <summary>
        /// 英雄升级星级解锁技能
        /// </summary>
        public List<int> HeroStepLvupSkill = new List<int>();
        /// <summary>
        /// 英雄升级星级解锁天赋
        /// </summary>
        public List<int> HeroStepLvupTalent = new List<int>();
        /// <summary>
        /// 星级解锁棋子
        /// </summary>
        public List<int> HeroStepUnlockChess = new List<int>();
        /// <summary>
        /// 装备分解
        /// </summary>
        public List<int> EquipFenJieGetStone = new List<int>();
        /// <summary>
        /// 装备分解
        /// </summary>
        public List<int> EquipFenJieGetCoin = new List<int>();
        /// <summary>
        /// 符文分解
        /// </summary>
        public List<int> RuneFenJieGetStone = new List<int>();
        /// <summary>
        /// 符文分解
        /// </summary>
        public List<int> RuneFenJieGetCoin = new List<int>();
        /// <summary>
        /// 符文洗技能
        /// </summary>
        public List<int> RuneResetCostStoneCount = new List<int>();
        /// <summary>
        /// 符文洗技能消耗
        /// </summary>
        public List<int> RuneResetCostCoin = new List<int>();
        /// <summary>
        /// 五等"专属"装备
        /// 四等
        /// 三等
        /// 二等
        /// 一等
        /// </summary>
        public List<int> EquipLvupCostCoin = new List<int>();
        /// <summary>
        /// 装备升级消耗魔石
        /// </summary>
        public List<int> EquipLvupStoneCost = new List<int>();
        /// <summary>
        /// 人类初始三英雄
        /// </summary>
        public List<string> StartHerosHum = new List<string>();
        /// <summary>
        /// 亡灵初始三英雄
        /// </summary>
        public List<string> StartHerosUnDead = new List<string>();
        /// <summary>
        /// 地狱初始三英雄
        /// </summary>
        public List<string> StartHerosNight = new List<string>();
        /// <summary>
        /// 恶魔无初始英雄
        /// </summary>
        public List<string> StartHerosDemo = new List<string>();
        /// <summary>
        /// 英雄不同星级的加成
        /// </summary>
        public List<float> HeroStarAdd = new List<float>();
        /// <summary>
        /// 不同星级装备加成
        /// </summary>
        public List<float> EquipLvAdd = new List<float>();
        /// <summary>
        /// 英雄UR SR R N概率
        /// </summary>
        public List<int> HeroAppearOdds = new List<int>();
        /// <summary>
        /// 每个得分的奖励区分
        /// </summary>
        public List<int> ArenaFightPointDetalScore = new List<int>();
        /// <summary>
        /// 夺分系数
        /// </summary>
        public List<float> ArenaGetScoreFactor = new List<float>();
        /// <summary>
        /// 排名惩罚
        /// </summary>
        public float AttackFactor1;
        /// <summary>
        /// 排名惩罚
        /// </summary>
        public float AttackFactor2;
        /// <summary>
        /// 排名惩罚
        /// </summary>
        public float AttackCriticalAdd;
        /// <summary>
        /// 范围攻击
        /// </summary>
        public float AttackAoe;
        /// <summary>
        /// 狩猎额外获得经验
        /// </summary>
        public int AdventureAdditionalExp;

        /// <summary>
        /// Server open time as configured text. It is kept as a string, so any parsing is up to the
        /// code that reads it.
        /// </summary>
        public string ServerOpenTime = "";
        
        /// <summary>
        /// Server close time as configured text. Like ServerOpenTime it is not parsed here.
        /// </summary>
        public string ServerCloseTime = "";
    }
    #endregion
}
