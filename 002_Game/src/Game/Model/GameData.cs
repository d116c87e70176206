/*
 * Fills a GameData object with game configuration tables read from a tabtoy DataReader. There is
 * one public list per table, and GetGame returns the first GameDefine row. The GameData-level
 * Deserialize reads tags until ReadTag returns -1. Each tag picks a target list and a record type,
 * and the record is read through reader.ReadStruct with a lazily cached static handler delegate
 * that points back to the matching per-type Deserialize overload. Those overloads repeat the same
 * tag loop, setting scalar fields or appending to list fields. Lists only grow, so deserializing
 * twice into one instance duplicates every row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Model
{
    /// <summary>
    /// Holds every table as a public list plus the static overloads that decode them. Instances
    /// keep no other state, so the lists are the whole loaded result.
    /// </summary>
    public class GameData
    {
        /// <summary>
        /// Handler caches, one per record type, shared by all GameData instances. Each starts null
        /// and is filled on first read of its matching private property, so a delegate is built at
        /// most once per property in normal single-threaded use.
        /// </summary>
        private static tabtoy.DeserializeHandler<GameData> _GameDataDeserializeHandler;
        private static tabtoy.DeserializeHandler<RuneDefine> _RuneDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<HeroLvInfoDefine> _HeroLvInfoDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<EquipDefine> _EquipDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<StageDefine> _StageDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<TreasureFreeDefine> _TreasureFreeDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<SkillDefine> _SkillDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<TavernDefine> _TavernDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<GoodsInfoDefine> _GoodsInfoDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ShopDefine> _ShopDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<TaskDefine> _TaskDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ArenaRewardDefine> _ArenaRewardDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<CastleDefine> _CastleDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<TreasureShopDefine> _TreasureShopDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RoleLevelRewardsDefine> _RoleLevelRewardsDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<TreasDropOddsDefine> _TreasDropOddsDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChessDefine> _ChessDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<HeroDefine> _HeroDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<HeroExpDefine> _HeroExpDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<PlayerExpDefine> _PlayerExpDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChapterRewardsDefine> _ChapterRewardsDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RoleJobDefine> _RoleJobDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RoleMagicDefine> _RoleMagicDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RoleTitleDefine> _RoleTitleDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RoleTitleFreeDefine> _RoleTitleFreeDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChapterDefine> _ChapterDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<RolePropDefine> _RolePropDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<GodBlessDefine> _GodBlessDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<MapBuildingDefine> _MapBuildingDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChapterMonsterDefine> _ChapterMonsterDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChapterInfoDefine> _ChapterInfoDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ExpeditionDefine> _ExpeditionDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<ChapterStoryDialogDefine> _ChapterStoryDialogDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<MapEventStoryDefine> _MapEventStoryDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<DailyActivityDefine> _DailyActivityDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<GameDefine> _GameDefineDeserializeHandler;
        private static tabtoy.DeserializeHandler<MapEventRandomDefine> _MapEventRandomDefineDeserializeHandler;

        public tabtoy.Logger TableLogger = new tabtoy.Logger();
        /// <summary>
        /// Each table list starts empty and is only ever appended to by Deserialize. Rows keep
        /// stream order, so the third Rune record read is Rune[2]. Nothing here removes rows,
        /// clears a list, or indexes rows by GuidId.
        /// </summary>
        public List<RuneDefine> Rune = new List<RuneDefine>();
        public List<HeroLvInfoDefine> HeroLvInfo = new List<HeroLvInfoDefine>();
        public List<EquipDefine> Equip = new List<EquipDefine>();
        public List<StageDefine> Stage = new List<StageDefine>();
        public List<TreasureFreeDefine> TreasureFree = new List<TreasureFreeDefine>();
        public List<SkillDefine> Skill = new List<SkillDefine>();
        public List<TavernDefine> Tavern = new List<TavernDefine>();
        public List<GoodsInfoDefine> GoodsInfo = new List<GoodsInfoDefine>();
        public List<ShopDefine> Shop = new List<ShopDefine>();
        public List<TaskDefine> Task = new List<TaskDefine>();
        public List<ArenaRewardDefine> ArenaReward = new List<ArenaRewardDefine>();
        public List<CastleDefine> Castle = new List<CastleDefine>();
        public List<TreasureShopDefine> TreasureShop = new List<TreasureShopDefine>();
        public List<RoleLevelRewardsDefine> RoleLevelRewards = new List<RoleLevelRewardsDefine>();
        public List<TreasDropOddsDefine> TreasDropOdds = new List<TreasDropOddsDefine>();
        public List<ChessDefine> Chess = new List<ChessDefine>();
        public List<HeroDefine> Hero = new List<HeroDefine>();
        public List<HeroExpDefine> HeroExp = new List<HeroExpDefine>();
        public List<PlayerExpDefine> PlayerExp = new List<PlayerExpDefine>();
        public List<ChapterRewardsDefine> ChapterRewards = new List<ChapterRewardsDefine>();
        public List<RoleJobDefine> RoleJob = new List<RoleJobDefine>();
        public List<RoleMagicDefine> RoleMagic = new List<RoleMagicDefine>();
        public List<RoleTitleDefine> RoleTitle = new List<RoleTitleDefine>();
        public List<RoleTitleFreeDefine> RoleTitleFree = new List<RoleTitleFreeDefine>();
        public List<ChapterDefine> Chapter = new List<ChapterDefine>();
        public List<RolePropDefine> RoleProp = new List<RolePropDefine>();
        public List<GodBlessDefine> GodBless = new List<GodBlessDefine>();
        public List<MapBuildingDefine> MapBuilding = new List<MapBuildingDefine>();
        public List<ChapterMonsterDefine> ChapterMonster = new List<ChapterMonsterDefine>();
        public List<ChapterInfoDefine> ChapterInfo = new List<ChapterInfoDefine>();
        public List<ExpeditionDefine> Expedition = new List<ExpeditionDefine>();
        public List<ChapterStoryDialogDefine> ChapterStoryDialog = new List<ChapterStoryDialogDefine>();
        public List<MapEventStoryDefine> MapEventStory = new List<MapEventStoryDefine>();
        public List<DailyActivityDefine> DailyActivity = new List<DailyActivityDefine>();
        /// <summary>
        /// Read through GetGame, which looks only at index 0. Any later GameDefine records in the
        /// stream are still appended here, but GetGame never sees them.
        /// </summary>
        public List<GameDefine> Game = new List<GameDefine>();
        public List<MapEventRandomDefine> MapEventRandom = new List<MapEventRandomDefine>();

        /// <summary>
        /// Returns the first row of the Game table by index. If no record with tag 655394 was read,
        /// the list is empty and List indexing throws ArgumentOutOfRangeException. Callers must
        /// therefore deserialize before calling this.
        /// </summary>
        public GameDefine GetGame()
        {
            return Game[0];
        }

        /// <summary>
        /// Wraps the GameData overload of Deserialize in a tabtoy handler delegate, using the same
        /// lazy cache as the per-record handlers.
        /// </summary>
        private static tabtoy.DeserializeHandler<GameData> GameDataDeserializeHandler
        {
            // The ?? operator returns the cached delegate when present. Otherwise it creates one,
            // stores it in the static field, and returns the assignment's value, so later reads
            // skip construction.
            get { return _GameDataDeserializeHandler ?? (_GameDataDeserializeHandler = new tabtoy.DeserializeHandler<GameData>(Deserialize)); }
        }

        /// <summary>
        /// Entry point for a whole table file. The reader supplies a stream of root tags, and each
        /// one adds exactly one record to one list. For example, a stream of tags 655376, 655376,
        /// 655394 followed by -1 leaves Hero with two new rows, Game with one, and all other lists
        /// untouched.
        /// </summary>
        public static void Deserialize(GameData ins, tabtoy.DataReader reader)
        {
            int tag;
            // ReadTag returning -1 is the only exit from the loop. Every other value, matched or
            // not, is treated as one more entry, so the loop runs as long as the reader keeps
            // yielding tags.
            while ((tag = reader.ReadTag()) != -1)
            {
                // Tags with no case fall through the switch with nothing read or stored here. Case
                // order has no effect, because matching is by exact value only.
                switch (tag)
                {
                    // ReadStruct is given the handler for the record's type, and its return value
                    // is appended. The nested Deserialize runs its own ReadTag loop during that
                    // call, and control then returns to this outer loop for the next root tag.
                    case 655360: ins.Rune.Add(reader.ReadStruct<RuneDefine>(RuneDefineDeserializeHandler)); break;
                    case 655361: ins.HeroLvInfo.Add(reader.ReadStruct<HeroLvInfoDefine>(HeroLvInfoDefineDeserializeHandler)); break;
                    case 655362: ins.Equip.Add(reader.ReadStruct<EquipDefine>(EquipDefineDeserializeHandler)); break;
                    case 655363: ins.Stage.Add(reader.ReadStruct<StageDefine>(StageDefineDeserializeHandler)); break;
                    case 655364: ins.TreasureFree.Add(reader.ReadStruct<TreasureFreeDefine>(TreasureFreeDefineDeserializeHandler)); break;
                    case 655365: ins.Skill.Add(reader.ReadStruct<SkillDefine>(SkillDefineDeserializeHandler)); break;
                    case 655366: ins.Tavern.Add(reader.ReadStruct<TavernDefine>(TavernDefineDeserializeHandler)); break;
                    case 655367: ins.GoodsInfo.Add(reader.ReadStruct<GoodsInfoDefine>(GoodsInfoDefineDeserializeHandler)); break;
                    case 655368: ins.Shop.Add(reader.ReadStruct<ShopDefine>(ShopDefineDeserializeHandler)); break;
                    case 655369: ins.Task.Add(reader.ReadStruct<TaskDefine>(TaskDefineDeserializeHandler)); break;
                    case 655370: ins.ArenaReward.Add(reader.ReadStruct<ArenaRewardDefine>(ArenaRewardDefineDeserializeHandler)); break;
                    case 655371: ins.Castle.Add(reader.ReadStruct<CastleDefine>(CastleDefineDeserializeHandler)); break;
                    case 655372: ins.TreasureShop.Add(reader.ReadStruct<TreasureShopDefine>(TreasureShopDefineDeserializeHandler)); break;
                    case 655373: ins.RoleLevelRewards.Add(reader.ReadStruct<RoleLevelRewardsDefine>(RoleLevelRewardsDefineDeserializeHandler)); break;
                    case 655374: ins.TreasDropOdds.Add(reader.ReadStruct<TreasDropOddsDefine>(TreasDropOddsDefineDeserializeHandler)); break;
                    case 655375: ins.Chess.Add(reader.ReadStruct<ChessDefine>(ChessDefineDeserializeHandler)); break;
                    case 655376: ins.Hero.Add(reader.ReadStruct<HeroDefine>(HeroDefineDeserializeHandler)); break;
                    case 655377: ins.HeroExp.Add(reader.ReadStruct<HeroExpDefine>(HeroExpDefineDeserializeHandler)); break;
                    case 655378: ins.PlayerExp.Add(reader.ReadStruct<PlayerExpDefine>(PlayerExpDefineDeserializeHandler)); break;
                    case 655379: ins.ChapterRewards.Add(reader.ReadStruct<ChapterRewardsDefine>(ChapterRewardsDefineDeserializeHandler)); break;
                    case 655380: ins.RoleJob.Add(reader.ReadStruct<RoleJobDefine>(RoleJobDefineDeserializeHandler)); break;
                    case 655381: ins.RoleMagic.Add(reader.ReadStruct<RoleMagicDefine>(RoleMagicDefineDeserializeHandler)); break;
                    case 655382: ins.RoleTitle.Add(reader.ReadStruct<RoleTitleDefine>(RoleTitleDefineDeserializeHandler)); break;
                    case 655383: ins.RoleTitleFree.Add(reader.ReadStruct<RoleTitleFreeDefine>(RoleTitleFreeDefineDeserializeHandler)); break;
                    case 655384: ins.Chapter.Add(reader.ReadStruct<ChapterDefine>(ChapterDefineDeserializeHandler)); break;
                    case 655385: ins.RoleProp.Add(reader.ReadStruct<RolePropDefine>(RolePropDefineDeserializeHandler)); break;
                    case 655386: ins.GodBless.Add(reader.ReadStruct<GodBlessDefine>(GodBlessDefineDeserializeHandler)); break;
                    case 655387: ins.MapBuilding.Add(reader.ReadStruct<MapBuildingDefine>(MapBuildingDefineDeserializeHandler)); break;
                    case 655388: ins.ChapterMonster.Add(reader.ReadStruct<ChapterMonsterDefine>(ChapterMonsterDefineDeserializeHandler)); break;
                    case 655389: ins.ChapterInfo.Add(reader.ReadStruct<ChapterInfoDefine>(ChapterInfoDefineDeserializeHandler)); break;
                    case 655390: ins.Expedition.Add(reader.ReadStruct<ExpeditionDefine>(ExpeditionDefineDeserializeHandler)); break;
                    case 655391: ins.ChapterStoryDialog.Add(reader.ReadStruct<ChapterStoryDialogDefine>(ChapterStoryDialogDefineDeserializeHandler)); break;
                    case 655392: ins.MapEventStory.Add(reader.ReadStruct<MapEventStoryDefine>(MapEventStoryDefineDeserializeHandler)); break;
                    case 655393: ins.DailyActivity.Add(reader.ReadStruct<DailyActivityDefine>(DailyActivityDefineDeserializeHandler)); break;
                    // The only place that fills Game, which GetGame depends on. If this tag is
                    // absent from the stream, GetGame throws.
                    case 655394: ins.Game.Add(reader.ReadStruct<GameDefine>(GameDefineDeserializeHandler)); break;
                    case 655395: ins.MapEventRandom.Add(reader.ReadStruct<MapEventRandomDefine>(MapEventRandomDefineDeserializeHandler)); break;
                }
            }
        }

        /// <summary>
        /// The delegate construction binds to the Deserialize overload whose first parameter is
        /// RuneDefine, chosen by C# overload resolution from the method group. Changing that
        /// overload's parameter types would break or redirect the binding.
        /// </summary>
        private static tabtoy.DeserializeHandler<RuneDefine> RuneDefineDeserializeHandler
        {
            get { return _RuneDefineDeserializeHandler ?? (_RuneDefineDeserializeHandler = new tabtoy.DeserializeHandler<RuneDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Rune record. Single-valued fields take the value of the last matching tag
        /// read. The four Property lists instead collect every matching value in order, and the
        /// three enum fields go through ReadEnum with their own enum types.
        /// </summary>
        public static void Deserialize(RuneDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    // A second occurrence of the same scalar tag replaces the earlier value. For
                    // example, GuidId read as "a" and then "b" ends as "b".
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 393219: ins.ImageId = reader.ReadString(); break;
                    case 65540: ins.Index = reader.ReadInt32(); break;
                    case 458757: ins.NeedJieSuo = reader.ReadBool(); break;
                    case 524294: ins.Type = reader.ReadEnum<RuneType>(); break;
                    case 65543: ins.OpenLv = reader.ReadInt32(); break;
                    case 65544: ins.CostShopCoin = reader.ReadInt32(); break;
                    case 65545: ins.CostArenaShopCoin = reader.ReadInt32(); break;
                    case 65546: ins.CostCoin = reader.ReadInt32(); break;
                    case 65547: ins.CostStone = reader.ReadInt32(); break;
                    case 393228: ins.Code = reader.ReadString(); break;
                    case 524301: ins.Rare = reader.ReadEnum<Rare>(); break;
                    case 393230: ins.Title1 = reader.ReadString(); break;
                    case 393231: ins.Title2 = reader.ReadString(); break;
                    case 393232: ins.Title3 = reader.ReadString(); break;
                    case 393233: ins.Title4 = reader.ReadString(); break;
                    // Property1 through Property4 are appended one int per tag, so two 65554
                    // entries carrying 5 and 8 give Property1 [5, 8]. The lists are not created
                    // here, so the RuneDefine instance must already hold non-null lists, or Add
                    // throws NullReferenceException.
                    case 65554: ins.Property1.Add(reader.ReadInt32()); break;
                    case 65555: ins.Property2.Add(reader.ReadInt32()); break;
                    case 65556: ins.Property3.Add(reader.ReadInt32()); break;
                    case 65557: ins.Property4.Add(reader.ReadInt32()); break;
                    case 393238: ins.Skill1 = reader.ReadString(); break;
                    case 393239: ins.Skill2 = reader.ReadString(); break;
                    case 393240: ins.Skill3 = reader.ReadString(); break;
                    case 393241: ins.Skill4 = reader.ReadString(); break;
                    case 393242: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<HeroLvInfoDefine> HeroLvInfoDefineDeserializeHandler
        {
            get { return _HeroLvInfoDefineDeserializeHandler ?? (_HeroLvInfoDefineDeserializeHandler = new tabtoy.DeserializeHandler<HeroLvInfoDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one HeroLvInfo record. Its five TalentVal int lists and five Skill string lists
        /// are each appended separately. Nothing checks that TalentVal0 and Skill0, or any other
        /// pair, end with the same count.
        /// </summary>
        public static void Deserialize(HeroLvInfoDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.TargetId = reader.ReadString(); break;
                    // Each tag from 65539 to 65543 feeds its own TalentVal list in numeric order,
                    // so TalentVal3 receives only values tagged 65542.
                    case 65539: ins.TalentVal0.Add(reader.ReadInt32()); break;
                    case 65540: ins.TalentVal1.Add(reader.ReadInt32()); break;
                    case 65541: ins.TalentVal2.Add(reader.ReadInt32()); break;
                    case 65542: ins.TalentVal3.Add(reader.ReadInt32()); break;
                    case 65543: ins.TalentVal4.Add(reader.ReadInt32()); break;
                    case 393224: ins.TalentDes = reader.ReadString(); break;
                    // The Skill0 to Skill4 lists hold strings, unlike the int TalentVal lists
                    // above. The reads differ accordingly, ReadString here versus ReadInt32 there.
                    case 393225: ins.Skill0.Add(reader.ReadString()); break;
                    case 393226: ins.Skill1.Add(reader.ReadString()); break;
                    case 393227: ins.Skill2.Add(reader.ReadString()); break;
                    case 393228: ins.Skill3.Add(reader.ReadString()); break;
                    case 393229: ins.Skill4.Add(reader.ReadString()); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<EquipDefine> EquipDefineDeserializeHandler
        {
            get { return _EquipDefineDeserializeHandler ?? (_EquipDefineDeserializeHandler = new tabtoy.DeserializeHandler<EquipDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Equip record. Race, RuneType, MyRare and Type each use a different enum type
        /// through ReadEnum, and Skill is the only list field.
        /// </summary>
        public static void Deserialize(EquipDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    // Fname and Name are separate fields filled from separate tags, 393217 and
                    // 393229. Setting one never sets the other.
                    case 393217: ins.Fname = reader.ReadString(); break;
                    case 65538: ins.Index = reader.ReadInt32(); break;
                    case 524291: ins.Race = reader.ReadEnum<Race>(); break;
                    case 524292: ins.RuneType = reader.ReadEnum<RuneType>(); break;
                    case 524293: ins.MyRare = reader.ReadEnum<Rare>(); break;
                    case 393222: ins.ImageId = reader.ReadString(); break;
                    case 458759: ins.NeedJieSuo = reader.ReadBool(); break;
                    case 524296: ins.Type = reader.ReadEnum<EquipType>(); break;
                    case 65545: ins.CostShopCoin = reader.ReadInt32(); break;
                    case 65546: ins.CostArenaShopCoin = reader.ReadInt32(); break;
                    case 65547: ins.CostCoin = reader.ReadInt32(); break;
                    case 65548: ins.CostStone = reader.ReadInt32(); break;
                    case 393229: ins.Name = reader.ReadString(); break;
                    case 65550: ins.SourceAtk = reader.ReadInt32(); break;
                    case 65551: ins.SourcePower = reader.ReadInt32(); break;
                    case 65552: ins.SourceDef = reader.ReadInt32(); break;
                    case 65553: ins.SourceSpd = reader.ReadInt32(); break;
                    case 393234: ins.Des = reader.ReadString(); break;
                    // SourceHp's case appears after Des, but fields are filled in whatever order
                    // the stream presents tags, not in case order.
                    case 65555: ins.SourceHp = reader.ReadInt32(); break;
                    // Skill is appended per tag, so an equipment row can carry zero or more skill
                    // strings. Zero leaves the list as the instance provided it.
                    case 393236: ins.Skill.Add(reader.ReadString()); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<StageDefine> StageDefineDeserializeHandler
        {
            get { return _StageDefineDeserializeHandler ?? (_StageDefineDeserializeHandler = new tabtoy.DeserializeHandler<StageDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Stage record. Six monster slot strings (monster0 to monster5) sit beside six
        /// PosMonster int lists of the same indices, plus an open-ended extraMonsters list.
        /// Rewards, FirstWinRewards and the rank rewards are kept as raw strings, with no parsing
        /// here.
        /// </summary>
        public static void Deserialize(StageDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ExInfo = reader.ReadString(); break;
                    case 393219: ins.TavernManId = reader.ReadString(); break;
                    case 65540: ins.BossEquipLv = reader.ReadInt32(); break;
                    case 524293: ins.BossEquipRare = reader.ReadEnum<Rare>(); break;
                    case 524294: ins.BossrRuneRare = reader.ReadEnum<Rare>(); break;
                    case 65543: ins.BossLv = reader.ReadInt32(); break;
                    case 65544: ins.BossCount = reader.ReadInt32(); break;
                    // CastleLv is read as a float with ReadFloat, not as an int like BossLv and
                    // MonsterLv. Code that reads it must expect fractional values.
                    case 327689: ins.CastleLv = reader.ReadFloat(); break;
                    case 524298: ins.Mode = reader.ReadEnum<AiMode>(); break;
                    // Each monsterN slot is a single string, so a later tag for the same slot
                    // replaces the earlier one rather than adding a second monster.
                    case 393227: ins.monster0 = reader.ReadString(); break;
                    case 393228: ins.monster1 = reader.ReadString(); break;
                    case 393229: ins.monster2 = reader.ReadString(); break;
                    case 393230: ins.monster3 = reader.ReadString(); break;
                    case 393231: ins.monster4 = reader.ReadString(); break;
                    case 393232: ins.monster5 = reader.ReadString(); break;
                    // extraMonsters grows by one string per 393233 tag. For example, three such
                    // tags add three entries in stream order.
                    case 393233: ins.extraMonsters.Add(reader.ReadString()); break;
                    // PosMonster0 to PosMonster5 are int lists appended per tag. Their lengths are
                    // whatever the stream supplies and are not tied to the matching monsterN
                    // string.
                    case 65554: ins.PosMonster0.Add(reader.ReadInt32()); break;
                    case 65555: ins.PosMonster1.Add(reader.ReadInt32()); break;
                    case 65556: ins.PosMonster2.Add(reader.ReadInt32()); break;
                    case 65557: ins.PosMonster3.Add(reader.ReadInt32()); break;
                    case 65558: ins.PosMonster4.Add(reader.ReadInt32()); break;
                    case 65559: ins.PosMonster5.Add(reader.ReadInt32()); break;
                    case 393240: ins.BossEquip1 = reader.ReadString(); break;
                    case 393241: ins.BossEquip2 = reader.ReadString(); break;
                    case 393242: ins.BossTitle1 = reader.ReadString(); break;
                    case 393243: ins.BossTitle2 = reader.ReadString(); break;
                    case 65564: ins.MonsterLv = reader.ReadInt32(); break;
                    case 524317: ins.EquipRare = reader.ReadEnum<Rare>(); break;
                    case 65566: ins.Coin = reader.ReadInt32(); break;
                    case 65567: ins.ExpRole = reader.ReadInt32(); break;
                    case 65568: ins.Exp = reader.ReadInt32(); break;
                    case 65569: ins.Honor = reader.ReadInt32(); break;
                    case 393250: ins.Rewards = reader.ReadString(); break;
                    case 393251: ins.FirstWinRewards = reader.ReadString(); break;
                    case 393252: ins.RankReward1 = reader.ReadString(); break;
                    case 393253: ins.RankReward2 = reader.ReadString(); break;
                    case 393254: ins.StageDes = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<TreasureFreeDefine> TreasureFreeDefineDeserializeHandler
        {
            get { return _TreasureFreeDefineDeserializeHandler ?? (_TreasureFreeDefineDeserializeHandler = new tabtoy.DeserializeHandler<TreasureFreeDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one TreasureFree record. Its kind comes from a TreasureFreeType enum, and
        /// ImageId and ImageId2 are two independent strings.
        /// </summary>
        public static void Deserialize(TreasureFreeDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.Lv = reader.ReadInt32(); break;
                    // Only this table reads the TreasureFreeType enum, so any change to that
                    // enum's values affects this field alone among those shown.
                    case 524291: ins.Type = reader.ReadEnum<TreasureFreeType>(); break;
                    case 393220: ins.ImageId = reader.ReadString(); break;
                    case 393221: ins.ImageId2 = reader.ReadString(); break;
                    case 65542: ins.CostDiamond = reader.ReadInt32(); break;
                    case 393223: ins.Reward = reader.ReadString(); break;
                    case 393224: ins.RewardUseDiamond = reader.ReadString(); break;
                    case 393225: ins.DesEx = reader.ReadString(); break;
                    case 393226: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<SkillDefine> SkillDefineDeserializeHandler
        {
            get { return _SkillDefineDeserializeHandler ?? (_SkillDefineDeserializeHandler = new tabtoy.DeserializeHandler<SkillDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Skill record of four fields. Index is the only number, and every other field
        /// is a string.
        /// </summary>
        public static void Deserialize(SkillDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 65537: ins.Index = reader.ReadInt32(); break;
                    case 393218: ins.Name = reader.ReadString(); break;
                    case 393219: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<TavernDefine> TavernDefineDeserializeHandler
        {
            get { return _TavernDefineDeserializeHandler ?? (_TavernDefineDeserializeHandler = new tabtoy.DeserializeHandler<TavernDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Tavern record with ImageId, Num and descriptive strings.
        /// </summary>
        public static void Deserialize(TavernDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 65539: ins.Num = reader.ReadInt32(); break;
                    // Race here is read with ReadString and stored as text, while most other
                    // tables read Race through ReadEnum<Race>. Comparing it with Race enum values
                    // therefore needs a conversion.
                    case 393220: ins.Race = reader.ReadString(); break;
                    case 393221: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<GoodsInfoDefine> GoodsInfoDefineDeserializeHandler
        {
            get { return _GoodsInfoDefineDeserializeHandler ?? (_GoodsInfoDefineDeserializeHandler = new tabtoy.DeserializeHandler<GoodsInfoDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one GoodsInfo record, which holds only three string fields.
        /// </summary>
        public static void Deserialize(GoodsInfoDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ShopDefine> ShopDefineDeserializeHandler
        {
            get { return _ShopDefineDeserializeHandler ?? (_ShopDefineDeserializeHandler = new tabtoy.DeserializeHandler<ShopDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Shop record. FirstGain, Gain and RandomRange are kept as raw strings, so any
        /// range or reward format inside them is interpreted elsewhere.
        /// </summary>
        public static void Deserialize(ShopDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.MyRare = reader.ReadEnum<Rare>(); break;
                    case 393219: ins.ImageId = reader.ReadString(); break;
                    // CostType in this table is a string from ReadString. Expedition's CostType,
                    // by contrast, is read as a GoodsType enum, so the two are not
                    // interchangeable.
                    case 393220: ins.CostType = reader.ReadString(); break;
                    case 65541: ins.Cost = reader.ReadInt32(); break;
                    case 65542: ins.Count = reader.ReadInt32(); break;
                    case 393223: ins.Des = reader.ReadString(); break;
                    case 393224: ins.FirstGain = reader.ReadString(); break;
                    case 393225: ins.Gain = reader.ReadString(); break;
                    case 393226: ins.RandomRange = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<TaskDefine> TaskDefineDeserializeHandler
        {
            get { return _TaskDefineDeserializeHandler ?? (_TaskDefineDeserializeHandler = new tabtoy.DeserializeHandler<TaskDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Task record. The NeedFinishCount, GetActivity, GetExp and GetCoin ints are
        /// stored as read, with no range checks.
        /// </summary>
        public static void Deserialize(TaskDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.IconImageId = reader.ReadString(); break;
                    case 65539: ins.NeedFinishCount = reader.ReadInt32(); break;
                    case 65540: ins.GetActivity = reader.ReadInt32(); break;
                    case 65541: ins.GetExp = reader.ReadInt32(); break;
                    case 65542: ins.GetCoin = reader.ReadInt32(); break;
                    case 393223: ins.Des = reader.ReadString(); break;
                    // TaskType is read through ReadEnum<TaskType>. Its tag is the highest in this
                    // method, but that places no requirement on where it appears in the stream.
                    case 524296: ins.TaskType = reader.ReadEnum<TaskType>(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ArenaRewardDefine> ArenaRewardDefineDeserializeHandler
        {
            get { return _ArenaRewardDefineDeserializeHandler ?? (_ArenaRewardDefineDeserializeHandler = new tabtoy.DeserializeHandler<ArenaRewardDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one ArenaReward record: a WinCount threshold, an IsFirstWin flag and a Reward
        /// string.
        /// </summary>
        public static void Deserialize(ArenaRewardDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.WinCount = reader.ReadInt32(); break;
                    // ReadBool fills IsFirstWin. If the tag is absent, the field keeps whatever
                    // value the new instance started with.
                    case 458755: ins.IsFirstWin = reader.ReadBool(); break;
                    case 393220: ins.Reward = reader.ReadString(); break;
                    case 393221: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<CastleDefine> CastleDefineDeserializeHandler
        {
            get { return _CastleDefineDeserializeHandler ?? (_CastleDefineDeserializeHandler = new tabtoy.DeserializeHandler<CastleDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Castle record. CastleId is a string separate from GuidId. Race is an enum,
        /// and the resource amounts (Coin, Food, Wood, Soul, Bone) are plain ints.
        /// </summary>
        public static void Deserialize(CastleDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.CastleId = reader.ReadString(); break;
                    case 393218: ins.Name = reader.ReadString(); break;
                    case 65539: ins.Lv = reader.ReadInt32(); break;
                    case 524292: ins.Race = reader.ReadEnum<Race>(); break;
                    // LimitOpenEquipMake gathers Rare enum values, one per tag. For example, two
                    // 524293 entries give a two-element list in stream order.
                    case 524293: ins.LimitOpenEquipMake.Add(reader.ReadEnum<Rare>()); break;
                    case 65542: ins.HonorNeed = reader.ReadInt32(); break;
                    case 65543: ins.Coin = reader.ReadInt32(); break;
                    case 65544: ins.Food = reader.ReadInt32(); break;
                    case 65545: ins.Wood = reader.ReadInt32(); break;
                    case 65546: ins.Soul = reader.ReadInt32(); break;
                    case 65547: ins.Bone = reader.ReadInt32(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<TreasureShopDefine> TreasureShopDefineDeserializeHandler
        {
            get { return _TreasureShopDefineDeserializeHandler ?? (_TreasureShopDefineDeserializeHandler = new tabtoy.DeserializeHandler<TreasureShopDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one TreasureShop record. ShowOdds, ActiveSuper and ActiveOdds are bools, while
        /// ActiveSale and ActiveMoreDiamond are ints. The four Range strings are stored unparsed.
        /// </summary>
        public static void Deserialize(TreasureShopDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.Money = reader.ReadInt32(); break;
                    case 393219: ins.ImageId = reader.ReadString(); break;
                    // The three bools in this record each come from their own ReadBool tag, so
                    // setting one never implies another.
                    case 458756: ins.ShowOdds = reader.ReadBool(); break;
                    case 65541: ins.ActiveSale = reader.ReadInt32(); break;
                    case 458758: ins.ActiveSuper = reader.ReadBool(); break;
                    case 65543: ins.ActiveMoreDiamond = reader.ReadInt32(); break;
                    case 393224: ins.Range = reader.ReadString(); break;
                    case 393225: ins.Range1 = reader.ReadString(); break;
                    case 393226: ins.Range2 = reader.ReadString(); break;
                    case 393227: ins.Range3 = reader.ReadString(); break;
                    case 458764: ins.ActiveOdds = reader.ReadBool(); break;
                    // ListIcon and ListIconDes are appended independently. Nothing here keeps them
                    // the same length or pairs entry i of one with entry i of the other.
                    case 393229: ins.ListIcon.Add(reader.ReadString()); break;
                    case 393230: ins.ListIconDes.Add(reader.ReadString()); break;
                    case 393231: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RoleLevelRewardsDefine> RoleLevelRewardsDefineDeserializeHandler
        {
            get { return _RoleLevelRewardsDefineDeserializeHandler ?? (_RoleLevelRewardsDefineDeserializeHandler = new tabtoy.DeserializeHandler<RoleLevelRewardsDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleLevelRewards record: a GuidId, an Lv int and a Reward string.
        /// </summary>
        public static void Deserialize(RoleLevelRewardsDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 65537: ins.Lv = reader.ReadInt32(); break;
                    case 393218: ins.Reward = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<TreasDropOddsDefine> TreasDropOddsDefineDeserializeHandler
        {
            get { return _TreasDropOddsDefineDeserializeHandler ?? (_TreasDropOddsDefineDeserializeHandler = new tabtoy.DeserializeHandler<TreasDropOddsDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one TreasDropOdds record. Key is a string, Rare an enum, and Odds and AddOdds
        /// are ints stored without any normalisation or sum check.
        /// </summary>
        public static void Deserialize(TreasDropOddsDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.Key = reader.ReadString(); break;
                    case 524291: ins.Rare = reader.ReadEnum<Rare>(); break;
                    case 65540: ins.Odds = reader.ReadInt32(); break;
                    case 65541: ins.AddOdds = reader.ReadInt32(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChessDefine> ChessDefineDeserializeHandler
        {
            get { return _ChessDefineDeserializeHandler ?? (_ChessDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChessDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Chess record, with Cost as an int and Character as an enum.
        /// </summary>
        public static void Deserialize(ChessDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 65539: ins.Cost = reader.ReadInt32(); break;
                    case 524292: ins.Character = reader.ReadEnum<Character>(); break;
                    case 393221: ins.Location = reader.ReadString(); break;
                    case 393222: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<HeroDefine> HeroDefineDeserializeHandler
        {
            get { return _HeroDefineDeserializeHandler ?? (_HeroDefineDeserializeHandler = new tabtoy.DeserializeHandler<HeroDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Hero record, the widest record type after GameDefine. It holds scalar stats
        /// (Source*, Graphic*, Max*), recruit and limit ints, several enums, and two enum lists. No
        /// stat is checked against its Max counterpart.
        /// </summary>
        public static void Deserialize(HeroDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 65537: ins.Index = reader.ReadInt32(); break;
                    case 393218: ins.ExName = reader.ReadString(); break;
                    case 393219: ins.Name = reader.ReadString(); break;
                    case 393220: ins.ImageId = reader.ReadString(); break;
                    // The Country field is filled from ReadEnum<Race>, so its values come from the
                    // Race enum despite the field's name.
                    case 524293: ins.Country = reader.ReadEnum<Race>(); break;
                    // MyFightRace accumulates FightRace enum values, one per 524294 tag.
                    case 524294: ins.MyFightRace.Add(reader.ReadEnum<FightRace>()); break;
                    case 524295: ins.Rare = reader.ReadEnum<Rare>(); break;
                    case 393224: ins.Grow = reader.ReadString(); break;
                    case 393225: ins.TypeHit = reader.ReadString(); break;
                    case 393226: ins.TypeHurt = reader.ReadString(); break;
                    case 393227: ins.AttackType = reader.ReadString(); break;
                    case 65548: ins.RecruitCoin = reader.ReadInt32(); break;
                    case 65549: ins.MaxRecruitCount = reader.ReadInt32(); break;
                    case 65550: ins.RecruitDiamond = reader.ReadInt32(); break;
                    case 524303: ins.GoodsType = reader.ReadEnum<GoodsType>(); break;
                    case 65552: ins.GoodsCost = reader.ReadInt32(); break;
                    case 65553: ins.LimitLv = reader.ReadInt32(); break;
                    case 65554: ins.LimitChapter = reader.ReadInt32(); break;
                    case 65555: ins.LimitStage = reader.ReadInt32(); break;
                    case 65556: ins.FoodCost = reader.ReadInt32(); break;
                    // Type is a single Character value, while Characters on the next tag is a list
                    // of Character values. The two are read and stored independently.
                    case 524309: ins.Type = reader.ReadEnum<Character>(); break;
                    case 524310: ins.Characters.Add(reader.ReadEnum<Character>()); break;
                    case 524311: ins.RuneLimit = reader.ReadEnum<Rare>(); break;
                    case 524312: ins.RuneType1 = reader.ReadEnum<RuneType>(); break;
                    case 524313: ins.RuneType2 = reader.ReadEnum<RuneType>(); break;
                    case 524314: ins.EquipType1 = reader.ReadEnum<EquipType>(); break;
                    case 524315: ins.EquipType2 = reader.ReadEnum<EquipType>(); break;
                    case 65564: ins.SourceHp = reader.ReadInt32(); break;
                    case 65565: ins.SourceAtk = reader.ReadInt32(); break;
                    case 65566: ins.SourcePower = reader.ReadInt32(); break;
                    case 65567: ins.SourceDef = reader.ReadInt32(); break;
                    case 65568: ins.SourceSpd = reader.ReadInt32(); break;
                    case 65569: ins.GraphicAtk = reader.ReadInt32(); break;
                    case 65570: ins.GraphicLive = reader.ReadInt32(); break;
                    case 65571: ins.GraphicMove = reader.ReadInt32(); break;
                    case 65572: ins.GraphicAssist = reader.ReadInt32(); break;
                    case 65573: ins.GraphicMagic = reader.ReadInt32(); break;
                    case 65574: ins.MaxHp = reader.ReadInt32(); break;
                    case 65575: ins.MaxAtk = reader.ReadInt32(); break;
                    case 65576: ins.MaxPower = reader.ReadInt32(); break;
                    case 65577: ins.MaxDef = reader.ReadInt32(); break;
                    case 65578: ins.MaxSpd = reader.ReadInt32(); break;
                    case 393259: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<HeroExpDefine> HeroExpDefineDeserializeHandler
        {
            get { return _HeroExpDefineDeserializeHandler ?? (_HeroExpDefineDeserializeHandler = new tabtoy.DeserializeHandler<HeroExpDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one HeroExp row. HeroLvupNeedExp and HeroLvupTotalExp are both read as given,
        /// and nothing here derives one from the other or checks that they agree.
        /// </summary>
        public static void Deserialize(HeroExpDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.HeroLevel = reader.ReadInt32(); break;
                    case 65539: ins.HeroLvupNeedExp = reader.ReadInt32(); break;
                    case 65540: ins.HeroLvupTotalExp = reader.ReadInt32(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<PlayerExpDefine> PlayerExpDefineDeserializeHandler
        {
            get { return _PlayerExpDefineDeserializeHandler ?? (_PlayerExpDefineDeserializeHandler = new tabtoy.DeserializeHandler<PlayerExpDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one PlayerExp row, with the same shape and tag values as HeroExp but into the
        /// PlayerLevel and PlayerLvup fields.
        /// </summary>
        public static void Deserialize(PlayerExpDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.PlayerLevel = reader.ReadInt32(); break;
                    case 65539: ins.PlayerLvupNeedExp = reader.ReadInt32(); break;
                    case 65540: ins.PlayerLvupTotalExp = reader.ReadInt32(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChapterRewardsDefine> ChapterRewardsDefineDeserializeHandler
        {
            get { return _ChapterRewardsDefineDeserializeHandler ?? (_ChapterRewardsDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChapterRewardsDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one ChapterRewards record. It is keyed by Chapter and Stage ints and carries
        /// reward amounts plus FinishTreasure, PerfectFinish, Rewards and TaskDesGet strings.
        /// </summary>
        public static void Deserialize(ChapterRewardsDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 524291: ins.Race = reader.ReadEnum<Race>(); break;
                    case 65540: ins.Chapter = reader.ReadInt32(); break;
                    case 65541: ins.Stage = reader.ReadInt32(); break;
                    case 65542: ins.Coin = reader.ReadInt32(); break;
                    case 65543: ins.ExpRole = reader.ReadInt32(); break;
                    case 65544: ins.Exp = reader.ReadInt32(); break;
                    case 65545: ins.Honor = reader.ReadInt32(); break;
                    case 393226: ins.FinishTreasure = reader.ReadString(); break;
                    case 393227: ins.PerfectFinish = reader.ReadString(); break;
                    case 393228: ins.Rewards = reader.ReadString(); break;
                    case 393229: ins.TaskDesGet = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RoleJobDefine> RoleJobDefineDeserializeHandler
        {
            get { return _RoleJobDefineDeserializeHandler ?? (_RoleJobDefineDeserializeHandler = new tabtoy.DeserializeHandler<RoleJobDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleJob record. Mp, TakeSoul and TakeGoods are int lists appended per tag,
        /// while TypeHit and TypeHurt are strings.
        /// </summary>
        public static void Deserialize(RoleJobDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 393219: ins.TypeHit = reader.ReadString(); break;
                    case 393220: ins.TypeHurt = reader.ReadString(); break;
                    case 65541: ins.Mp.Add(reader.ReadInt32()); break;
                    case 65542: ins.TakeSoul.Add(reader.ReadInt32()); break;
                    case 65543: ins.TakeGoods.Add(reader.ReadInt32()); break;
                    case 393224: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RoleMagicDefine> RoleMagicDefineDeserializeHandler
        {
            get { return _RoleMagicDefineDeserializeHandler ?? (_RoleMagicDefineDeserializeHandler = new tabtoy.DeserializeHandler<RoleMagicDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleMagic record. TargetRace, Type and HitTarget use three different enums
        /// (Race, MagicType, MagicTarget). Valuse collects ints per tag.
        /// </summary>
        public static void Deserialize(RoleMagicDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.LvupSkill = reader.ReadString(); break;
                    case 65539: ins.CostMp = reader.ReadInt32(); break;
                    case 65540: ins.Cd = reader.ReadInt32(); break;
                    case 65541: ins.Lv = reader.ReadInt32(); break;
                    case 524294: ins.TargetRace = reader.ReadEnum<Race>(); break;
                    case 524295: ins.Type = reader.ReadEnum<MagicType>(); break;
                    case 524296: ins.HitTarget = reader.ReadEnum<MagicTarget>(); break;
                    case 65545: ins.Valuse.Add(reader.ReadInt32()); break;
                    case 393226: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RoleTitleDefine> RoleTitleDefineDeserializeHandler
        {
            get { return _RoleTitleDefineDeserializeHandler ?? (_RoleTitleDefineDeserializeHandler = new tabtoy.DeserializeHandler<RoleTitleDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleTitle record. ActivateCost and the five TitleVal lists are int lists,
        /// and LimitTitle with LimitTitleLv form a string-and-int pair.
        /// </summary>
        public static void Deserialize(RoleTitleDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 524291: ins.Race = reader.ReadEnum<Race>(); break;
                    case 393220: ins.LimitTitle = reader.ReadString(); break;
                    case 65541: ins.LimitTitleLv = reader.ReadInt32(); break;
                    // Type here uses ReadEnum<MagicType>, the same enum as RoleMagic.Type, so the
                    // two share value meanings.
                    case 524294: ins.Type = reader.ReadEnum<MagicType>(); break;
                    case 65543: ins.ActivateCost.Add(reader.ReadInt32()); break;
                    case 65544: ins.TitleVal0.Add(reader.ReadInt32()); break;
                    case 65545: ins.TitleVal1.Add(reader.ReadInt32()); break;
                    case 65546: ins.TitleVal2.Add(reader.ReadInt32()); break;
                    case 65547: ins.TitleVal3.Add(reader.ReadInt32()); break;
                    case 65548: ins.TitleVal4.Add(reader.ReadInt32()); break;
                    case 393229: ins.GetSkill = reader.ReadString(); break;
                    case 393230: ins.GetSkillEx = reader.ReadString(); break;
                    case 393231: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RoleTitleFreeDefine> RoleTitleFreeDefineDeserializeHandler
        {
            get { return _RoleTitleFreeDefineDeserializeHandler ?? (_RoleTitleFreeDefineDeserializeHandler = new tabtoy.DeserializeHandler<RoleTitleFreeDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleTitleFree record. Targetcharecter is a list of Character enum values,
        /// and GetSkill is a string list, both appended per tag.
        /// </summary>
        public static void Deserialize(RoleTitleFreeDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 65539: ins.Lv = reader.ReadInt32(); break;
                    case 524292: ins.Targetcharecter.Add(reader.ReadEnum<Character>()); break;
                    case 393221: ins.GetSkill.Add(reader.ReadString()); break;
                    case 393222: ins.GetTreasure = reader.ReadString(); break;
                    case 393223: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChapterDefine> ChapterDefineDeserializeHandler
        {
            get { return _ChapterDefineDeserializeHandler ?? (_ChapterDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChapterDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Chapter record, identified by Race, Chapter and Stage, with name and
        /// description strings.
        /// </summary>
        public static void Deserialize(ChapterDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ExName = reader.ReadString(); break;
                    case 524291: ins.Race = reader.ReadEnum<Race>(); break;
                    case 65540: ins.Chapter = reader.ReadInt32(); break;
                    case 65541: ins.Stage = reader.ReadInt32(); break;
                    case 393222: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<RolePropDefine> RolePropDefineDeserializeHandler
        {
            get { return _RolePropDefineDeserializeHandler ?? (_RolePropDefineDeserializeHandler = new tabtoy.DeserializeHandler<RolePropDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one RoleProp record made only of strings.
        /// </summary>
        public static void Deserialize(RolePropDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    case 393219: ins.GetTreasure = reader.ReadString(); break;
                    case 393220: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<GodBlessDefine> GodBlessDefineDeserializeHandler
        {
            get { return _GodBlessDefineDeserializeHandler ?? (_GodBlessDefineDeserializeHandler = new tabtoy.DeserializeHandler<GodBlessDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one GodBless record, which mixes an int list with a single float and a string
        /// list.
        /// </summary>
        public static void Deserialize(GodBlessDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ImageId = reader.ReadString(); break;
                    // Val is an int list appended per tag, while Val1 below is one float
                    // overwritten per tag. The two are unrelated at read time.
                    case 65539: ins.Val.Add(reader.ReadInt32()); break;
                    case 327684: ins.Val1 = reader.ReadFloat(); break;
                    case 393221: ins.GetTreauser.Add(reader.ReadString()); break;
                    case 393222: ins.Des = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<MapBuildingDefine> MapBuildingDefineDeserializeHandler
        {
            get { return _MapBuildingDefineDeserializeHandler ?? (_MapBuildingDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapBuildingDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one MapBuilding record. BuildType comes from the BuildingType enum. Info,
        /// CostGoodsVal and GetValue are lists, and the three Des strings stay separate fields.
        /// </summary>
        public static void Deserialize(MapBuildingDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 393218: ins.ResName = reader.ReadString(); break;
                    case 393219: ins.Des = reader.ReadString(); break;
                    case 524292: ins.BuildType = reader.ReadEnum<BuildingType>(); break;
                    case 393221: ins.Info.Add(reader.ReadString()); break;
                    case 65542: ins.CostGoodsVal.Add(reader.ReadInt32()); break;
                    case 65543: ins.GetValue.Add(reader.ReadInt32()); break;
                    case 393224: ins.DesReady = reader.ReadString(); break;
                    case 393225: ins.DesGetReward = reader.ReadString(); break;
                    case 393226: ins.DesFinish = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChapterMonsterDefine> ChapterMonsterDefineDeserializeHandler
        {
            get { return _ChapterMonsterDefineDeserializeHandler ?? (_ChapterMonsterDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChapterMonsterDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one ChapterMonster record. Its field names largely match Stage's, but the tag
        /// numbers differ; monster0 is 393227 in Stage and 393231 here. Tag values therefore cannot
        /// be copied between the two methods.
        /// </summary>
        public static void Deserialize(ChapterMonsterDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 393219: ins.StoryId = reader.ReadString(); break;
                    case 65540: ins.Chapter = reader.ReadInt32(); break;
                    case 65541: ins.Stage = reader.ReadInt32(); break;
                    case 65542: ins.BossEquipLv = reader.ReadInt32(); break;
                    case 524295: ins.BossEquipRare = reader.ReadEnum<Rare>(); break;
                    case 524296: ins.BossrRuneRare = reader.ReadEnum<Rare>(); break;
                    case 65545: ins.BossLv = reader.ReadInt32(); break;
                    case 65546: ins.BossCount = reader.ReadInt32(); break;
                    case 65547: ins.MonsterLv = reader.ReadInt32(); break;
                    case 524300: ins.EquipRare = reader.ReadEnum<Rare>(); break;
                    case 327693: ins.CastleLv = reader.ReadFloat(); break;
                    case 524302: ins.Mode = reader.ReadEnum<AiMode>(); break;
                    // As in Stage, each monster slot is a single overwritten string, and the
                    // PosMonster lists below append ints per tag.
                    case 393231: ins.monster0 = reader.ReadString(); break;
                    case 393232: ins.monster1 = reader.ReadString(); break;
                    case 393233: ins.monster2 = reader.ReadString(); break;
                    case 393234: ins.monster3 = reader.ReadString(); break;
                    case 393235: ins.monster4 = reader.ReadString(); break;
                    case 393236: ins.monster5 = reader.ReadString(); break;
                    case 393237: ins.extraMonsters.Add(reader.ReadString()); break;
                    case 65558: ins.PosMonster0.Add(reader.ReadInt32()); break;
                    case 65559: ins.PosMonster1.Add(reader.ReadInt32()); break;
                    case 65560: ins.PosMonster2.Add(reader.ReadInt32()); break;
                    case 65561: ins.PosMonster3.Add(reader.ReadInt32()); break;
                    case 65562: ins.PosMonster4.Add(reader.ReadInt32()); break;
                    case 65563: ins.PosMonster5.Add(reader.ReadInt32()); break;
                    case 393244: ins.BossEquip1 = reader.ReadString(); break;
                    case 393245: ins.BossEquip2 = reader.ReadString(); break;
                    case 393246: ins.BossTitle1 = reader.ReadString(); break;
                    case 393247: ins.BossTitle2 = reader.ReadString(); break;
                    case 65568: ins.GetCoin = reader.ReadInt32(); break;
                    case 65569: ins.GetExp = reader.ReadInt32(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChapterInfoDefine> ChapterInfoDefineDeserializeHandler
        {
            get { return _ChapterInfoDefineDeserializeHandler ?? (_ChapterInfoDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChapterInfoDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one ChapterInfo record. LvMin and LvMax, like MinCount and MaxCount, are stored
        /// as read without checking that min ≤ max. MonsterStage0 to MonsterStage2 are string
        /// lists.
        /// </summary>
        public static void Deserialize(ChapterInfoDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 65539: ins.Chapter = reader.ReadInt32(); break;
                    case 65540: ins.LvMin = reader.ReadInt32(); break;
                    case 65541: ins.LvMax = reader.ReadInt32(); break;
                    case 65542: ins.ExLv = reader.ReadInt32(); break;
                    case 327687: ins.CastleLv = reader.ReadFloat(); break;
                    case 65544: ins.MinCount = reader.ReadInt32(); break;
                    case 65545: ins.MaxCount = reader.ReadInt32(); break;
                    case 393226: ins.MonsterStage0.Add(reader.ReadString()); break;
                    case 393227: ins.MonsterStage1.Add(reader.ReadString()); break;
                    case 393228: ins.MonsterStage2.Add(reader.ReadString()); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ExpeditionDefine> ExpeditionDefineDeserializeHandler
        {
            get { return _ExpeditionDefineDeserializeHandler ?? (_ExpeditionDefineDeserializeHandler = new tabtoy.DeserializeHandler<ExpeditionDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one Expedition record, with Duration, CostVal and GetExp as ints and Rewards as
        /// a raw string.
        /// </summary>
        public static void Deserialize(ExpeditionDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 65539: ins.Chapter = reader.ReadInt32(); break;
                    // CostType is a GoodsType enum here, the same enum type HeroDefine uses for
                    // GoodsType.
                    case 524292: ins.CostType = reader.ReadEnum<GoodsType>(); break;
                    case 65541: ins.CostVal = reader.ReadInt32(); break;
                    case 65542: ins.Duration = reader.ReadInt32(); break;
                    case 65543: ins.GetExp = reader.ReadInt32(); break;
                    case 393224: ins.Rewards = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<ChapterStoryDialogDefine> ChapterStoryDialogDefineDeserializeHandler
        {
            get { return _ChapterStoryDialogDefineDeserializeHandler ?? (_ChapterStoryDialogDefineDeserializeHandler = new tabtoy.DeserializeHandler<ChapterStoryDialogDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one ChapterStoryDialog record. DialogChapterStart collects dialog strings in
        /// stream order, one per tag.
        /// </summary>
        public static void Deserialize(ChapterStoryDialogDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 65539: ins.Chapter = reader.ReadInt32(); break;
                    case 65540: ins.Stage = reader.ReadInt32(); break;
                    case 393221: ins.DialogChapterStart.Add(reader.ReadString()); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<MapEventStoryDefine> MapEventStoryDefineDeserializeHandler
        {
            get { return _MapEventStoryDefineDeserializeHandler ?? (_MapEventStoryDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapEventStoryDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one MapEventStory record. The IsMainStory flag comes from ReadBool.
        /// DialogGetTask, DialogGetTaskRepeat and DialogFinishTask are three independent string
        /// lists.
        /// </summary>
        public static void Deserialize(MapEventStoryDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 524290: ins.Race = reader.ReadEnum<Race>(); break;
                    case 393219: ins.Info = reader.ReadString(); break;
                    case 65540: ins.Chapter = reader.ReadInt32(); break;
                    case 65541: ins.Stage = reader.ReadInt32(); break;
                    case 458758: ins.IsMainStory = reader.ReadBool(); break;
                    case 393223: ins.DialogGetTask.Add(reader.ReadString()); break;
                    case 393224: ins.DialogGetTaskRepeat.Add(reader.ReadString()); break;
                    case 393225: ins.DialogFinishTask.Add(reader.ReadString()); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<DailyActivityDefine> DailyActivityDefineDeserializeHandler
        {
            get { return _DailyActivityDefineDeserializeHandler ?? (_DailyActivityDefineDeserializeHandler = new tabtoy.DeserializeHandler<DailyActivityDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one DailyActivity record: an NeedActivity threshold, an IsWeekReward flag, and
        /// Reward, RandomReward and Des strings.
        /// </summary>
        public static void Deserialize(DailyActivityDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.NeedActivity = reader.ReadInt32(); break;
                    case 458755: ins.IsWeekReward = reader.ReadBool(); break;
                    case 393220: ins.Reward = reader.ReadString(); break;
                    case 393221: ins.RandomReward = reader.ReadString(); break;
                    case 393222: ins.Des = reader.ReadString(); break;
                }
            }
        }

        /// <summary>
        /// Builds the handler used for GameDefine rows. These rows fill the Game list that GetGame
        /// reads from.
        /// </summary>
        private static tabtoy.DeserializeHandler<GameDefine> GameDefineDeserializeHandler
        {
            get { return _GameDefineDeserializeHandler ?? (_GameDefineDeserializeHandler = new tabtoy.DeserializeHandler<GameDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes the GameDefine record of global settings. Ints, floats, strings and many lists
        /// are mixed together. Scalar limits and intervals are overwritten per tag, and the list
        /// settings grow by one value per tag.
        /// </summary>
        public static void Deserialize(GameDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    // This record has no GuidId. Tag 393216, which is GuidId in the other methods,
                    // fills FreeChestRange here, so tag numbers are only meaningful within one
                    // method.
                    case 393216: ins.FreeChestRange = reader.ReadString(); break;
                    case 65537: ins.MaxFreeChestCount = reader.ReadInt32(); break;
                    case 65538: ins.MaxPower = reader.ReadInt32(); break;
                    case 65539: ins.MaxFatigue = reader.ReadInt32(); break;
                    case 65540: ins.MaxHeroLv = reader.ReadInt32(); break;
                    case 65541: ins.HeroMaxStar = reader.ReadInt32(); break;
                    case 65542: ins.MaxFriend = reader.ReadInt32(); break;
                    case 65543: ins.MaxBossStageCount = reader.ReadInt32(); break;
                    case 65544: ins.MaxDelFriend = reader.ReadInt32(); break;
                    case 65545: ins.FreeAutoFight = reader.ReadInt32(); break;
                    case 393226: ins.OpenStoryMode = reader.ReadString(); break;
                    case 393227: ins.OpenArenaMode = reader.ReadString(); break;
                    case 65548: ins.TaskEveryDay = reader.ReadInt32(); break;
                    case 65549: ins.MaxCastleLv = reader.ReadInt32(); break;
                    case 65550: ins.ExpeditionFatigueCost = reader.ReadInt32(); break;
                    case 65551: ins.AdventureFatigueCost = reader.ReadInt32(); break;
                    case 65552: ins.SendGiftInterval = reader.ReadInt32(); break;
                    case 65553: ins.CastleGainInterval = reader.ReadInt32(); break;
                    case 65554: ins.FreeChestUpdateInterval = reader.ReadInt32(); break;
                    case 65555: ins.PowerUpdateInterval = reader.ReadInt32(); break;
                    case 65556: ins.FatigueUpdateInterval = reader.ReadInt32(); break;
                    case 65557: ins.ShopUpdateInterval = reader.ReadInt32(); break;
                    case 65558: ins.ShopArenaUpdateInterval = reader.ReadInt32(); break;
                    case 65559: ins.MaxCastleGainTime = reader.ReadInt32(); break;
                    case 65560: ins.MaxArenaChallenge = reader.ReadInt32(); break;
                    case 65561: ins.ArenaWinCountScore = reader.ReadInt32(); break;
                    case 65562: ins.ArenaLostCountScore = reader.ReadInt32(); break;
                    case 65563: ins.NeutralHeroCount = reader.ReadInt32(); break;
                    case 65564: ins.NewAccountGoods = reader.ReadInt32(); break;
                    case 65565: ins.NewAccounCoin = reader.ReadInt32(); break;
                    case 65566: ins.NewAccounDiamond = reader.ReadInt32(); break;
                    case 393247: ins.ArenaWinGetCoin = reader.ReadString(); break;
                    case 393248: ins.ArenaLostGetCoin = reader.ReadString(); break;
                    // Each of these list settings gains one int per tag. For example, three 65569
                    // entries with 10, 20 and 40 give ShopRefreshCostDiamond [10, 20, 40]. Any use
                    // of these values by position relies on that stream order.
                    case 65569: ins.ShopRefreshCostDiamond.Add(reader.ReadInt32()); break;
                    case 65570: ins.ShopArenaRefreshCostDiamond.Add(reader.ReadInt32()); break;
                    case 65571: ins.ArenaRefreshCostDiamond.Add(reader.ReadInt32()); break;
                    case 65572: ins.RuneShopSell.Add(reader.ReadInt32()); break;
                    case 65573: ins.RuneArenaShopSell.Add(reader.ReadInt32()); break;
                    case 65574: ins.RuneCastleMake.Add(reader.ReadInt32()); break;
                    case 524327: ins.EquipShopSell.Add(reader.ReadEnum<EquipType>()); break;
                    case 524328: ins.EquipArenaShopSell.Add(reader.ReadEnum<EquipType>()); break;
                    case 524329: ins.EquipCastleMake.Add(reader.ReadEnum<EquipType>()); break;
                    case 65578: ins.ChapterMonsterSoul.Add(reader.ReadInt32()); break;
                    case 65579: ins.StageRanomFactor.Add(reader.ReadInt32()); break;
                    case 65580: ins.ChapterMonsterRareSoul.Add(reader.ReadInt32()); break;
                    case 65581: ins.NextRaceOpen.Add(reader.ReadInt32()); break;
                    case 65582: ins.HeroToDiamond.Add(reader.ReadInt32()); break;
                    case 65583: ins.HeroStepLvupSkill.Add(reader.ReadInt32()); break;
                    case 65584: ins.HeroStepLvupTalent.Add(reader.ReadInt32()); break;
                    case 65585: ins.HeroStepUnlockChess.Add(reader.ReadInt32()); break;
                    case 65586: ins.EquipFenJieGetStone.Add(reader.ReadInt32()); break;
                    case 65587: ins.EquipFenJieGetCoin.Add(reader.ReadInt32()); break;
                    case 65588: ins.RuneFenJieGetStone.Add(reader.ReadInt32()); break;
                    case 65589: ins.RuneFenJieGetCoin.Add(reader.ReadInt32()); break;
                    case 65590: ins.RuneResetCostStoneCount.Add(reader.ReadInt32()); break;
                    case 65591: ins.RuneResetCostCoin.Add(reader.ReadInt32()); break;
                    case 65592: ins.EquipLvupCostCoin.Add(reader.ReadInt32()); break;
                    case 65593: ins.EquipLvupStoneCost.Add(reader.ReadInt32()); break;
                    case 393274: ins.StartHerosHum.Add(reader.ReadString()); break;
                    case 393275: ins.StartHerosUnDead.Add(reader.ReadString()); break;
                    case 393276: ins.StartHerosNight.Add(reader.ReadString()); break;
                    case 393277: ins.StartHerosDemo.Add(reader.ReadString()); break;
                    // HeroStarAdd and EquipLvAdd are float lists from ReadFloat, unlike the int
                    // lists around them.
                    case 327742: ins.HeroStarAdd.Add(reader.ReadFloat()); break;
                    case 327743: ins.EquipLvAdd.Add(reader.ReadFloat()); break;
                    case 65600: ins.HeroAppearOdds.Add(reader.ReadInt32()); break;
                    // The Attack factors are single floats, so a repeated tag keeps only the last
                    // value.
                    case 327745: ins.AttackFactor1 = reader.ReadFloat(); break;
                    case 327746: ins.AttackFactor2 = reader.ReadFloat(); break;
                    case 327747: ins.AttackCriticalAdd = reader.ReadFloat(); break;
                    case 327748: ins.AttackAoe = reader.ReadFloat(); break;
                    case 65605: ins.ArenaFightPointDetalScore.Add(reader.ReadInt32()); break;
                    case 327750: ins.ArenaGetScoreFactor.Add(reader.ReadFloat()); break;
                    case 65607: ins.AdventureAdditionalExp = reader.ReadInt32(); break;
                    // ServerOpenTime and ServerCloseTime are stored as raw strings, and no date
                    // parsing happens during deserialization.
                    case 393288: ins.ServerOpenTime = reader.ReadString(); break;
                    case 393289: ins.ServerCloseTime = reader.ReadString(); break;
                }
            }
        }

        private static tabtoy.DeserializeHandler<MapEventRandomDefine> MapEventRandomDefineDeserializeHandler
        {
            get { return _MapEventRandomDefineDeserializeHandler ?? (_MapEventRandomDefineDeserializeHandler = new tabtoy.DeserializeHandler<MapEventRandomDefine>(Deserialize)); }
        }

        /// <summary>
        /// Decodes one MapEventRandom record. TriggerOdds is an int, the event texts are strings,
        /// and RewardsSelectOk and RewardsSelectNo are separate string lists appended per tag.
        /// </summary>
        public static void Deserialize(MapEventRandomDefine ins, tabtoy.DataReader reader)
        {
            int tag;
            while ((tag = reader.ReadTag()) != -1)
            {
                switch (tag)
                {
                    case 393216: ins.GuidId = reader.ReadString(); break;
                    case 393217: ins.Name = reader.ReadString(); break;
                    case 65538: ins.TriggerOdds = reader.ReadInt32(); break;
                    case 393219: ins.EventTitle = reader.ReadString(); break;
                    case 393220: ins.GetTaskInfo = reader.ReadString(); break;
                    case 393221: ins.FinishTaskInfo = reader.ReadString(); break;
                    case 393222: ins.DesSelectOk = reader.ReadString(); break;
                    case 393223: ins.DesSelectNo = reader.ReadString(); break;
                    case 393224: ins.RewardsSelectOk.Add(reader.ReadString()); break;
                    case 393225: ins.RewardsSelectNo.Add(reader.ReadString()); break;
                }
            }
        }
    }
}
