using Game.Model;
namespace Game.Model
{
    #region castle_config

    /// <summary>
    /// 城堡数据
    /// </summary>
    public class CastleData
    {   
        /// <summary>
        /// Sets only Race. Id, Leader and the other fields stay at their defaults.
        /// </summary>
        public CastleData(Race race)
        {
            Race = race;
        }
        /// <summary>
        /// Parameterless constructor, used when the object is built without a race.
        /// </summary>
        public CastleData()
        {
        }
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 最大胜关
        /// </summary>
        public int MaxStage { get; set; }
        /// <summary>
        /// 城堡等级
        /// </summary>
        public int Lv { get; set; }
        /// <summary>
        /// 族群
        /// </summary>
        public Race Race { get; set; }
        /// <summary>
        /// 队长
        /// </summary>
        public LeaderData Leader { get; set; }
    }
    #endregion
}
