using System;
using System.Collections.Generic;
using ILRuntime.LitJson;


namespace Game.Model
{
    /// <summary>
    /// 竞技场排名数据
    /// </summary>
    public class ArenaRank:Entity
    {
        /// <summary>
        /// This getter parses HerosJson on every read and returns a new list each time. Changes to
        /// that list are lost unless it is assigned back to Heros.
        /// </summary>
        [JsonIgnore]
        public List<HeroData> Heros
        {
            // As in BossRankData, an empty HerosJson gives an empty list.
            get {
                if (string.IsNullOrEmpty(HerosJson))
                {
                    return new List<HeroData>();
                }
                return JsonMapper.ToObject<List<HeroData>>(HerosJson); }
            set { HerosJson = JsonMapper.ToJson(value); }
        }
        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleId { get; set; }
        /// <summary>
        /// 角色昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 角色头像
        /// </summary>
        public string ImageIcon { get; set; }
        /// <summary>
        /// 排名
        /// </summary>
        public int RankIndex { get; set; }
        /// <summary>
        /// 当前分数
        /// </summary>
        public int Score { get; set; }
        /// <summary>
        /// 英雄列表
        /// </summary>
        public string HerosJson { get; set; }
    }

    /// <summary>
    /// 世界BOSS排名
    /// </summary>
    public class BossRankData
    {
        /// <summary>
        /// 排名
        /// </summary>
        public int Rank;
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName;
        /// <summary>
        /// 头像
        /// </summary>
        public string Icon;
        /// <summary>
        /// PlayerId
        /// </summary>
        public string UserId ;
        /// <summary>
        /// 分数
        /// </summary>
        public int Score;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time ;
        /// <summary>
        /// 英雄列表
        /// </summary>
        public string HerosJson;
        /// <summary>
        /// This property is kept out of JSON; only HerosJson is serialized. An empty or null
        /// HerosJson gives an empty list.
        /// </summary>
        [JsonIgnore]
        public List<HeroData> Heros
        {
            get {
                if (string.IsNullOrEmpty(HerosJson))
                {
                    return new List<HeroData>();
                }
                // Each read returns a freshly parsed copy, so assign Heros again to keep changes.
                return JsonMapper.ToObject<List<HeroData>>(HerosJson); }
            set { HerosJson = JsonMapper.ToJson(value); }
        }
    }

}
