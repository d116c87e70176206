/*
 * Provides an extension that converts a GoodsType to the matching ValueItemType, plus static lists
 * that fix which values of each enum are enumerated and in what order. The lists are public,
 * non-readonly static fields, so any code that adds to or reorders one changes it for every
 * caller.
 */
using System;
using System.Collections.Generic;

namespace Game.Model
{
    public static class Enums
    {
        /// <summary>
        /// Only the six goods kinds listed here map across, each to the value type of the same
        /// name. Any other GoodsType throws NotSupportedException, so callers must pass one of
        /// these six.
        /// </summary>
        public static ValueItemType ToValueItemType(this GoodsType goodsType)
        {
            switch (goodsType)
            {
                case GoodsType.Coin:
                    return ValueItemType.Coin;
                case GoodsType.Diamond:
                    return ValueItemType.Diamond;
                case GoodsType.Food:
                    return ValueItemType.Food;
                case GoodsType.Bone:
                    return ValueItemType.Bone;
                case GoodsType.Wood:
                    return ValueItemType.Wood;
                case GoodsType.Soul:
                    return ValueItemType.Soul;
                default:
                    throw new NotSupportedException("不支持类型：" + goodsType);
            }
        }

        /// <summary>
        /// Code that walks this list sees exactly these five races in this order. A race not listed
        /// here is skipped by such loops.
        /// </summary>
        public static List<Race> AllRace = new List<Race>
        {
            Race.Hum,
            Race.UnDead,
            Race.Night,
            Race.Demon,
            Race.Neutral
        };


        public static List<EquipType> AllEquipTypes = new List<EquipType>
        {
            EquipType.弓,
            EquipType.剑,
            EquipType.枪,
            EquipType.爪,
            EquipType.甲,
            EquipType.盾,
            EquipType.袍,
            EquipType.杖,
            EquipType.书,
            EquipType.戒,
        };

        public static List<Rare> AllRares = new List<Rare>
        {
            Rare.N,
            Rare.R,
            Rare.SR,
            Rare.SSR,
            Rare.ER,
            Rare.BR
        };

        /// <summary>
        /// Unlike the other lists, this one starts with None, so loops over it must handle the None
        /// entry.
        /// </summary>
        public static List<ObjectItemType> AllObjectItemType = new List<ObjectItemType>
        {
            ObjectItemType.None,
            ObjectItemType.Rune,
            ObjectItemType.Equip,
            ObjectItemType.Hero
        };


        /// <summary>
        /// The order here sets the order in which any loop over value items visits them. A
        /// ValueItemType not listed here is never visited by such loops.
        /// </summary>
        public static List<ValueItemType> AllValueItemType = new List<ValueItemType>()
        {
            ValueItemType.Coin,
            ValueItemType.Diamond,
            ValueItemType.StoneEquipN,
            ValueItemType.StoneEquipR,
            ValueItemType.StoneEquipSR,
            ValueItemType.StoneEquipSSR,
            ValueItemType.StoneEquipER,
            ValueItemType.StoneEquipBR,
            ValueItemType.StoneRune,
            ValueItemType.Food,
            ValueItemType.Wood,
            ValueItemType.Soul,
            ValueItemType.Bone,
            ValueItemType.Honor,
            ValueItemType.Power,
            ValueItemType.RoleExp,
            ValueItemType.Fatigue,
            ValueItemType.ArenaCoin,
            ValueItemType.Treasure,
            ValueItemType.QueueTreasure,
            ValueItemType.Rmb
        };

        public static List<Character> AllCharacter = new List<Character>
        {
            Character.兵,
            Character.马,
            Character.炮,
            Character.王,
            Character.车,
            Character.士,
            Character.相,
            Character.弓,
            Character.刺,
        };

        public static List<RuneType> AllRuneTypes = new List<RuneType>()
        {
            RuneType.圣痕,
            RuneType.混沌,
            RuneType.英灵,
            RuneType.黑魂,
        };

        /// <summary>
        /// This list differs from AllRace: God and Dragon appear here while Neutral does not.
        /// </summary>
        public static List<FightRace> AllFightRace = new List<FightRace>
        {
            FightRace.Hum,
            FightRace.UnDead,
            FightRace.Night,
            FightRace.Demon,
            FightRace.God,
            FightRace.Dragon
        };

        public static List<MagicType> AllMagicTypes = new List<MagicType>
        {
            MagicType.Fire,
            MagicType.Ice,
            MagicType.Poison,
            MagicType.Dark,
            MagicType.Holy
        };
    }
}
