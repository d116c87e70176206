/*
 * Plain data carriers for the adventure mode. AdCommonData holds an item's id, count and images,
 * and converts itself into PropData, MagicData or RoleTitleData. HurtInfoSimple records one hit
 * between an attacker and a target. AdSkillAndProInfo sums stat bonuses per BaseProType and keeps
 * a map from skill name to value.
 */
using System;
using System.Collections.Generic;
using Assets.zScripts;
using Game.Model;

namespace HotFix_Project.Adventure
{
    public class AdCommonData
    {
        public string Id;
        public string Name;
        public int Count;
        public string ImageId;
        public string ImageId2;
        public AdGoodType Type;

        /// <summary>
        /// Count defaults to 1. Name, both image ids and Type keep their default values until
        /// something assigns them.
        /// </summary>
        public AdCommonData(string id, int count = 1)
        {
            Id = id;
            Count = count;
        }

        public AdCommonData()
        {
        }

        /// <summary>
        /// The constructor is given 1 and Count is then overwritten, so the result carries this
        /// object's Count: a Count of 5 stays 5.
        /// </summary>
        public PropData ToPropData()
        {
            PropData def = new PropData(Id, 1);
            def.Count = Count;
            return def;
        }

        public MagicData ToMagicData()
        {
            MagicData def = new MagicData(Id, 1);
            def.Count = Count;
            return def;
        }

        /// <summary>
        /// Only Id is carried over. Count has no counterpart here and is dropped.
        /// </summary>
        public RoleTitleData ToRoleTitleData()
        {
            RoleTitleData def = new RoleTitleData(Id);
            return def;
        }
    }

    public class HurtInfoSimple
    {
        public string AttackId;
        public string HurtId;
        public int Damage;
        public int Recover;
        public bool IsMiss;
    }

    public class AdSkillAndProInfo
    {
        public string Id; // ID
        public int AddHp;
        public int AddAtk;
        public int AddDef;
        public int AddSpd;
        public int AddMag;

        public Dictionary<string, int> SkillInfo;

        public AdSkillAndProInfo(string id)
        {
            this.Id = id;
            SkillInfo = new Dictionary<string, int>();
        }

        /// <summary>
        /// Values add to the running total, so two calls with Atk and 3 leave AddAtk at 6. Negative
        /// values subtract, and a type outside the five cases throws.
        /// </summary>
        public void AddPro(BaseProType type, int val)
        {
            switch (type)
            {
                case BaseProType.Hp:
                    AddHp += val;
                    break;
                case BaseProType.Atk:
                    AddAtk += val;
                    break;
                case BaseProType.Def:
                    AddDef += val;
                    break;
                case BaseProType.Spd:
                    AddSpd += val;
                    break;
                case BaseProType.Mag:
                    AddMag += val;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }
    }
}
