/*
 * A boss-progress ranking row holding a player's identity, rank, stage and score, with the hero
 * lineup stored as JSON text in HerosJson.
 */
using System.Collections.Generic;
using ILRuntime.LitJson;

namespace Game.Model
{
    public class BossProgressRank : Entity
    {
        public string RoleId { get; set; }
        public string NickName { get; set; }
        public string ImageIcon { get; set; }
        public int RankIndex { get; set; }
        public int StageIndex { get; set; }
        public int Score { get; set; }

        /// <summary>
        /// Decoded from HerosJson on every read, so each call returns a new list and edits to it
        /// are not kept; null or empty text gives an empty list.
        /// </summary>
        public List<HeroData> Heros
        {
            get
            {
                if (string.IsNullOrEmpty(HerosJson))
                {
                    return new List<HeroData>();
                }

                return JsonMapper.ToObject<List<HeroData>>(HerosJson);
            }
        }

        public string HerosJson { get; set; }
    }
}
