/*
 * Builds a job definition by copying fields from the entry in GameGloble.RoleJobConfigs whose
 * GuidId matches. GetBasePro then reads per-chapter values from that entry's lists.
 */
using System.Collections.Generic;
using System.Linq;
using ILRuntime.LitJson;

namespace Game.Model
{
    /// <summary>
    /// npc的职业
    /// </summary>
    public class RoleJobDefine
    {
        /// <summary>
        /// Excluded from LitJson serialization. It links the definition to the leader's data, whose
        /// Chapter drives GetBasePro.
        /// </summary>
        [JsonIgnore]
        public LeaderData Data;

        public string GuidId = "";
        public string Name = "";

        public Race Race;

        public List<int> Mp = new List<int>();
        public List<int> TakeSoul = new List<int>();
        public List<int> TakeGoods = new List<int>();

        public string TypeHit = "";
        public string TypeHurt = "";

        public string Des = "";

        /// <summary>
        /// With null data, the object keeps its empty defaults and lists. The copied lists are the
        /// config entry's own instances, not copies.
        /// </summary>
        public RoleJobDefine(LeaderData data)
        {
            Data = data;
            if (Data == null)
            {
                return;
            }

            RoleJobDefine find = GameGloble.RoleJobConfigs.FirstOrDefault(p => p.GuidId == data.GuidId);
            Mp = find.Mp;
            TakeGoods = find.TakeGoods;
            TakeSoul = find.TakeSoul;
            Name = find.Name;
            Des = find.Des;
            GuidId = find.GuidId;
            Race = find.Race;
            TypeHit = find.TypeHit;
            TypeHurt = find.TypeHurt;
        }

        public RoleJobDefine(string id)
        {
            RoleJobDefine find = GameGloble.RoleJobConfigs.FirstOrDefault(p => p.GuidId == id);
            Mp = find.Mp;
            TakeSoul = find.TakeSoul;
            TakeGoods = find.TakeGoods;
            Name = find.Name;
            Des = find.Des;
            GuidId = find.GuidId;
            Race = find.Race;
            TypeHit = find.TypeHit;
            TypeHurt = find.TypeHurt;
        }


        /// <summary>
        /// 从数据表配置里获取当前的关卡数值
        /// </summary>
        /// <returns></returns>
        public Dictionary<LeaderPro, int> GetBasePro()
        {
            // The chapter indexes all three lists directly, so each list must have an entry for
            // it; without Data, chapter 0 is used. For example, chapter 1 with Mp {5, 8},
            // TakeGoods {3, 4} and TakeSoul {1, 2} gives FuZhong 4, Mp 8 and Soul 2.
            int curChapter = 0;

            if (Data != null)
            {
                curChapter = Data.Chapter;
            }

            Dictionary<LeaderPro, int> pairs = new Dictionary<LeaderPro, int>();
            int curmp = Mp[curChapter];
            int take = TakeGoods[curChapter];
            int soul = TakeSoul[curChapter];
            pairs.Add(LeaderPro.FuZhong, take);
            pairs.Add(LeaderPro.Mp, curmp);
            pairs.Add(LeaderPro.Soul, soul);
            return pairs;
        }
    }
}
