/*
 * Holds a player's full state: scalar counters and timestamps, JSON text columns, and live
 * collections such as heroes, castles and boss win counts. Many list properties are decoded from
 * their JSON column on every read, so changing a returned list has no effect unless it is assigned
 * back, which only the arena properties allow. Boss progress methods look up WinBossCount by boss
 * id and compare the count with the game's MaxBossStageCount or the boss's stage count. Hero
 * queries read the Hero list, which must be assigned before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ILRuntime.LitJson;
using UnityEngine;

namespace Game.Model
{
    public class Role : Entity
    {
        public bool HasLvTreasure; //获得专属宝箱
        /// <summary>
        /// Decoded from MaxStageHerosJson on each read; there is no setter, so edits to the
        /// returned list are not kept.
        /// </summary>
        public List<HeroData> MaxStartHeros
        {
            get
            {
                if (string.IsNullOrEmpty(MaxStageHerosJson))
                {
                    return new List<HeroData>();
                }

                return JsonMapper.ToObject<List<HeroData>>(MaxStageHerosJson);
            }
        }

        public bool BuyNewTreasure
        {
            // True only for an exact entry in KVS; a null KVS counts as not bought.
            get { return KVS != null && KVS.Contains("Buy:treasureShop00"); }
        }

        /// <summary>
        /// 成功打开限时商店
        /// </summary>
        public bool HasOpenNewTreasure
        {
            // Same exact-match test as BuyNewTreasure, on a different KVS entry.
            get { return KVS != null && KVS.Contains("Open:treasureShop00"); }
        }

        /// <summary>
        /// 商店内的野武将
        /// </summary>
        public List<string> NeutralHeroInShop
        {
            // New list decoded from NeutralHeroInShopJson on each read; empty text gives an empty
            // list.
            get
            {
                if (string.IsNullOrEmpty(NeutralHeroInShopJson))
                {
                    return new List<string>();
                }

                return JsonMapper.ToObject<List<string>>(NeutralHeroInShopJson);
            }
        }

        /// <summary>
        /// Starts as an empty queue; TrainingQueueJson is a separate stored string.
        /// </summary>
        public HeroTrainingQueue TrainingQueue = new HeroTrainingQueue();

        public List<RoleTitleData> GetCommonTitle = new List<RoleTitleData>();
        public List<ShopItem> ShopItems = new List<ShopItem>();
        public List<ShopArenaItem> ShopArenaItems = new List<ShopArenaItem>();

        /// <summary>
        /// StoneEquip, WinBossCount and Chest all start empty; StoneEquipJson, WinBossCountJson and
        /// ChestJson are separate stored strings.
        /// </summary>
        public Dictionary<string, int> StoneEquip = new Dictionary<string, int>();
        /// <summary>
        /// 拥有的村庄
        /// 第一个总是官城
        /// </summary>
        public List<CastleData> Castle = new List<CastleData>();

        /// <summary>
        /// 每个关卡已通过次数
        /// </summary>
        public Dictionary<string, int> WinBossCount = new Dictionary<string, int>();

        /// <summary>
        /// 宝箱配置表id和个数
        /// </summary>
        public Dictionary<string, int> Chest = new Dictionary<string, int>();
        /// <summary>
        /// Resolves to Game.Model.Task, not System.Threading.Tasks.Task, because types in the
        /// enclosing namespace are found before the file's using directives.
        /// </summary>
        public List<Task> Tasks = new List<Task>();
        /// <summary>
        /// Decoded from WeeklyActivityStateJson on each read, unlike ActivityState below, which is
        /// a plain list field.
        /// </summary>
        public List<string> WeeklyActivityState
        {
            get
            {
                if (string.IsNullOrEmpty(WeeklyActivityStateJson))
                {
                    return new List<string>();
                }

                return JsonMapper.ToObject<List<string>>(WeeklyActivityStateJson);
            }
        }

        public List<string> ActivityState = new List<string>();

        /// <summary>
        /// 关键数据
        /// </summary>
        public List<string> KVS = new List<string>();

        public List<QueueChest> QueueChest = new List<QueueChest>();

        /// <summary>
        /// Only WinBossCount is set here; Hero, Equip, Rune, Mail and Friends stay null until
        /// assigned.
        /// </summary>
        public Role()
        {
            WinBossCount = new Dictionary<string, int>();
        }
        /// <summary>
        /// Read-only lookup: an empty id or an unseen boss gives 0 without adding a key, unlike
        /// CurWinCount and CurStage.
        /// </summary>
        public int GetWinCount(string bossId)
        {
            if (string.IsNullOrEmpty(bossId))
            {
                return 0;
            }
            if (!WinBossCount.ContainsKey(bossId))
            {
                return 0;
            }
            return WinBossCount[bossId];
        }

        public bool GetFinishBoss(string bossId)
        {
            if (string.IsNullOrEmpty(bossId))
            {
                return false;
            }
            if (!WinBossCount.ContainsKey(bossId))
            {
                return false;
            }
            var count = WinBossCount[bossId];
            // Finished once wins reach the game-wide cap: with MaxBossStageCount 10, ten or more
            // wins give true and nine give false.
            if (count >= GameGloble.Data.GetGame().MaxBossStageCount)
                return true;
            return false;
        }

        public int GetCurBossStage(string bossId)
        {
            if (string.IsNullOrEmpty(bossId))
            {
                return 0;
            }

            if (WinBossCount.ContainsKey(bossId))
            {
                // The stage cycles through the boss's stages: 7 wins on a boss with 3 stages gives
                // stage 1; a stage count of 0 would make the modulo throw DivideByZeroException.
                int haveStageCount = GameGloble.BossHaveStageCount(bossId);
                var index = WinBossCount[bossId] % haveStageCount;
                return index;
            }
            // An empty id or a boss with no recorded wins is stage 0.
            return 0;
        }

        /// <summary>
        /// 当前BOSS通关次数
        /// </summary>
        public int CurWinCount
        {
            get
            {
                // A null WinBossCount or an empty CurBossId gives 0; otherwise the first read for
                // an unseen boss inserts a 0 entry, so this getter changes WinBossCount.
                if (WinBossCount == null) return 0;
                if (string.IsNullOrEmpty(CurBossId))
                {
                    return 0;
                }
                if (WinBossCount.ContainsKey(CurBossId))
                {
                    return WinBossCount[CurBossId];
                }
                else
                {
                    WinBossCount.Add(CurBossId, 0);
                    return 0;
                }
            }
        }

        public int GetTopLvInHero()
        {
            // Enumerable.Max throws InvalidOperationException when Hero is empty, and a null Hero
            // throws as well.
            return Hero.Max(_ => _.Lv);
        }

        /// <summary>
        /// 当前章节
        /// </summary>
        public int CurStage
        {
            get
            {
                if (string.IsNullOrEmpty(CurBossId))
                {
                    return 0;
                }
                // Clamped to MaxBossStageCount: with a cap of 10 and 13 wins it returns 10; like
                // CurWinCount, an unseen CurBossId gets a 0 entry added.
                if (WinBossCount.ContainsKey(CurBossId))
                {
                    var count = WinBossCount[CurBossId];
                    if (count >= GameGloble.Data.GetGame().MaxBossStageCount)
                        count = GameGloble.Data.GetGame().MaxBossStageCount;
                    return count;
                }
                else
                {
                    WinBossCount.Add(CurBossId, 0);
                    return 0;
                }
            }
        }

        /// <summary>
        /// 通过编队获得英雄
        /// </summary>
        /// <param name="index">队伍编号</param>
        /// <returns></returns>
        public List<HeroData> GetTeamHeros(int index)
        {
            // Keeps heroes in the given team that are not Expired; GetRecruitState throws on a
            // RecruitType outside 0 to 2, so one such hero makes the whole call throw.
            return
                Hero.Where(p => p.InTeamIndex == index && !(p.GetRecruitState() == Model.RecruitType.Expired)).ToList();
        }

        /// <summary>
        /// 按照稀有度排序
        /// </summary>
        /// <returns></returns>
        public List<HeroData> GetHeroOrderDesByRare()
        {
            // OrderByDescending is stable, so heroes of equal rarity keep their order in Hero;
            // rarity compares by the enum's underlying value.
            return Hero.OrderByDescending(p => p.Rare).ToList();
        }

        /// <summary>
        /// 按照星级排序
        /// </summary>
        /// <returns></returns>
        public List<HeroData> GetHeroOrderDesByStar()
        {
            return Hero.OrderByDescending(p => p.Star).ToList();
        }

        /// <summary>
        /// 按照等级排序
        /// </summary>
        /// <returns></returns>
        public List<HeroData> GetHeroOrderDesByLv()
        {
            return Hero.OrderByDescending(p => p.Lv).ToList();
        }

        public List<HeroData> GetHeroOrderByGetTime()
        {
            // Largest GetTime value comes first, ties keep their order in Hero.
            return Hero.OrderByDescending(p => p.GetTime).ToList();
        }

        /// <summary>
        /// 组合排序
        /// </summary>
        private void ThenBy()
        {
            var ret = Hero.OrderByDescending(p => p.Rare).ThenByDescending(r => r.Star).ThenByDescending(o => o.Lv)
                .ToList();
        }

        [JsonIgnore]
        public List<ArenaOpponent> ArenaOpponents
        {
            // Each get decodes ArenaOpponentsJson into a new list and each set re-encodes the
            // whole list, so changes must be written back by assignment: read, edit, then set.
            get
            {
                if (string.IsNullOrEmpty(ArenaOpponentsJson))
                {
                    return new List<ArenaOpponent>();
                }

                return JsonMapper.ToObject<List<ArenaOpponent>>(ArenaOpponentsJson);
            }
            set { ArenaOpponentsJson = JsonMapper.ToJson(value); }
        }

        [JsonIgnore]
        public List<string> ArenaRewardState
        {
            // Same read, edit and assign pattern as ArenaOpponents, over ArenaRewardStateJson.
            get
            {
                if (string.IsNullOrEmpty(ArenaRewardStateJson))
                {
                    return new List<string>();
                }

                return JsonMapper.ToObject<List<string>>(ArenaRewardStateJson);
            }
            set { ArenaRewardStateJson = JsonMapper.ToJson(value); }
        }

        [JsonIgnore]
        public List<ArenaTeamMember> ArenaTeam
        {
            // Same pattern again, backed by ArenaTeamJson.
            get
            {
                if (string.IsNullOrEmpty(ArenaTeamJson))
                {
                    return new List<ArenaTeamMember>();
                }

                return JsonMapper.ToObject<List<ArenaTeamMember>>(ArenaTeamJson);
            }
            set { ArenaTeamJson = JsonMapper.ToJson(value); }
        }

        public List<HeroData> GetArenaHeros()
        {
            var retList = new List<HeroData>();
            // ArenaTeam is decoded once here; members keep their stored order, ids with no
            // matching hero are skipped, and if Hero holds duplicate GuidIds the first one is
            // used.
            foreach (ArenaTeamMember heroInArena in ArenaTeam)
            {
                var heroData = Hero.FirstOrDefault(p => p.GuidId == heroInArena.HeroId);
                if (heroData != null)
                {
                    retList.Add(heroData);
                }
            }

            // An empty ArenaTeamJson gives an empty list.
            return retList;
        }


        #region 玩家数据表存储字段

        /// <summary>
        /// Several JSON strings in this region back the decoded properties above, for example
        /// ArenaTeamJson for ArenaTeam and MaxStageHerosJson for MaxStartHeros.
        /// </summary>
        public int Coin { get; set; }
        public int Diamond { get; set; }
        /// <summary>
        /// 装备石头
        /// </summary>
        public string StoneEquipJson { get; set; }
        public int StoneRune { get; set; }
        public int Power { get; set; }
        public int Honor { get; set; }
        public int Key { get; set; }
        public int HonorTotal { get; set; }
        public int Food { get; set; }
        public int Wood { get; set; }
        public int Soul { get; set; }
        public int Bone { get; set; }
        public int Lv { get; set; }
        public int RoleExp { get; set; }
        public string NickName { get; set; }
        public long UserID { get; set; }
        public string IconImageId { get; set; }

        /// <summary>
        /// Null until assigned; each hero query above reads this list.
        /// </summary>
        public List<HeroData> Hero { get; set; }
        public List<EquipData> Equip { get; set; }
        public List<RuneData> Rune { get; set; }
        public List<Mail> Mail { get; set; }
        public List<Friend> Friends { get; set; }

        public string KVSJson { get; set; }
        public int FriendStateNum { get; set; }
        public int DelFriendNum { get; set; }
        public DateTime FriendRemoveDate { get; set; }

        /// <summary>
        /// 当前正在研究的boss ID
        /// </summary>
        public string CurBossId { get; set; }

        /// <summary>
        /// 每个关卡已通过次数Json
        /// </summary>
        public string WinBossCountJson { get; set; }

        /// <summary>
        /// 宝箱配置表id和个数Json
        /// </summary>
        public string ChestJson { get; set; }

        public string ShopItemJson { get; set; }

        public string ShopArenaItemJson { get; set; }

        public string CastleJson { get; set; }

        public DateTime ShopUpdateTime { get; set; }
        public DateTime FreeChestUpdateTime { get; set; }
        public DateTime PowerUpdateTime { get; set; }
        /// <summary>
        /// 获取村庄奖励的时间
        /// </summary>
        public DateTime LastCastleGainTime { get; set; }
        public DateTime QueueChestStartTime { get; set; }
        public DateTime QueueChestEndTime { get; set; }
        public string QueueChestJson { get; set; }
        public string CurrentQueueChest { get; set; }
        public int CastleSeatCount { get; set; }
        public int Fatigue { get; set; }
        public DateTime FatigueUpdateTime { get; set; }
        public DateTime TaskUpdateTime { get; set; }

        public int ActivityPoint { get; set; }

        public string ActivityStateJson { get; set; }

        public DateTime WeeklyActivityUpdateTime { get; set; }

        public int WeeklyActivityPoint { get; set; }

        public string WeeklyActivityStateJson { get; set; }

        public string TasksJson { get; set; }

        public string TrainingQueueJson { get; set; }

        public string GetCommonTitleJson { get; set; }
        /// <summary>
        /// 推荐战力副本阶段
        /// </summary>
        public int MaxStage { get; set; }
        /// <summary>
        /// 推荐战力等级
        /// </summary>
        public int MaxStageScore { get; set; }
        /// <summary>
        /// 推荐战力副本武将 
        /// </summary>
        public string MaxStageHerosJson { get; set; }
        public DateTime MaxStageScoreTime { get; set; }

        public string NeutralHeroInShopJson { get; set; }
        /// <summary>
        /// 英雄商店刷新时间
        /// </summary>
        public DateTime NeutralUpdateTime { get; set; }
        /// <summary>
        /// 每日英雄商店刷新次数
        /// </summary>
        public int TodayShopRefreshTimes { get; set; }
        /// <summary>
        /// 可以刷新精英商店物品
        /// </summary>
        public int TodayShopArenaRefreshTimes { get; set; }
        /// <summary>
        /// 刷新精英商店时间
        /// </summary>
        public DateTime ShopArenaUpdateTime { get; set; }

        #region 竞技场相关
        /// <summary>
        /// 奇珍异宝
        /// </summary>
        public int ArenaCoin { get; set; }
        /// <summary>
        /// 当前已挣得荣誉
        /// </summary>
        public int ArenaScore { get; set; }
        /// <summary>
        /// 已挑战次数
        /// </summary>
        public int ArenaBattleCount { get; set; }
        /// <summary>
        /// 历史挑战总次数
        /// </summary>
        public int ArenaBattleTotalCount { get; set; }
        /// <summary>
        /// 获胜次数
        /// </summary>
        public int ArenaWinCount { get; set; }
        /// <summary>
        /// 竞技场更新的时间
        /// </summary>
        public DateTime ArenaUpdateTime { get; set; }
        /// <summary>
        /// 挑战对手列表
        /// </summary>
        public string ArenaOpponentsJson { get; set; }
        /// <summary>
        /// 奖励领取记录
        /// </summary>
        public string ArenaRewardStateJson { get; set; }
        /// <summary>
        /// 布阵信息
        /// </summary>
        public string ArenaTeamJson { get; set; }
        public int TodayArenaRefreshTimes { get; set; }
        #endregion
        #endregion
    }
}
