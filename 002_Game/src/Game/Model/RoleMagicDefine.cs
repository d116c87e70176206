/*
 * Creates a magic definition by copying the GameGloble.RoleMagicConfigs entry matched by GuidId.
 * The GuidId comes either from an id or from MagicData.
 */
using System.Collections.Generic;
using System.Linq;

namespace Game.Model
{
    public class RoleMagicDefine
    {
        public MagicData Data;

        public string GuidId = "";
        public string Name = "";

        public int CostMp;
        public int Cd;
        public int Lv;

        public Race TargetRace;
        public MagicType Type;
        public MagicTarget HitTarget;
        public string LvupSkill = "";
        public List<int> Valuse = new List<int>();
        public string Des = "";

        /// <summary>
        /// Only GuidId, Name, Des, LvupSkill, Type, Lv, CostMp and Valuse are copied. Cd,
        /// TargetRace and HitTarget keep their defaults, and Valuse shares the config's list.
        /// </summary>
        public RoleMagicDefine(string id)
        {
            RoleMagicDefine define = GameGloble.RoleMagicConfigs.FirstOrDefault(p => p.GuidId == id);
            GuidId = define.GuidId;
            Name = define.Name;
            Des = define.Des;

            LvupSkill = define.LvupSkill;
            Type = define.Type;
            Lv = define.Lv;
            CostMp = define.CostMp;

            Valuse = define.Valuse;
        }

        /// <summary>
        /// Data must be non-null because its GuidId is read for the lookup.
        /// </summary>
        public RoleMagicDefine(MagicData data)
        {
            Data = data;
            RoleMagicDefine define = GameGloble.RoleMagicConfigs.FirstOrDefault(p => p.GuidId == Data.GuidId);
            GuidId = define.GuidId;
            Name = define.Name;
            Des = define.Des;

            LvupSkill = define.LvupSkill;
            Type = define.Type;
            Lv = define.Lv;
            CostMp = define.CostMp;
            Valuse = define.Valuse;
        }
    }
}
