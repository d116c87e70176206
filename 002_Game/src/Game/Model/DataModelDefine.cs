/*
 * Builds runtime definitions of castles, tasks, tavern entries, stages, free treasures, chapter
 * monsters, equipment and runes from config entries held in GameGloble. Constructors that take an
 * id or a saved data object look up the matching config entry and copy its fields into the new
 * instance. Where a list field is copied, the new instance shares the config's own list object.
 * Equipment stats come from the config's base values plus a growth table indexed by the owned
 * data's level. A chapter monster entry can be turned into a stage definition that shares its
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.LitJson;
using UnityEngine;

namespace Game.Model
{
    public class CastleDefine
    {
        public string GuidId = "";
        public string CastleId = "";
        public string Name = "";
        public int Lv;
        public Race Race;
        public int HonorNeed;
        public int Coin;
        public int Food;
        public int Wood;
        public int Soul;
        public int Bone;
        public List<Rare> LimitOpenEquipMake = new List<Rare>();

        /// <summary>
        /// Finds the config entry whose GuidId and Lv both match, so an id that exists only at
        /// another level also misses. On a miss it logs and falls back to the first config entry,
        /// which throws if CastleConfigs is empty.
        /// </summary>
        public CastleDefine(string id, int lv)
        {
            CastleDefine configs = GameGloble.CastleConfigs.FirstOrDefault(p => p.GuidId == id && p.Lv == lv);
            if (configs == null)
            {
                Debug.LogError("找不到城堡Id:" + id);
                configs = GameGloble.CastleConfigs[0];
            }
            // Copies the identity, race, honor requirement and resource amounts; CastleId and
            // LimitOpenEquipMake keep their initial values.
            GuidId = configs.GuidId;
            Name = configs.Name;
            Lv = configs.Lv;
            HonorNeed = configs.HonorNeed;
            Race = configs.Race;
            Coin = configs.Coin;
            Wood = configs.Wood;
            Soul = configs.Soul;
            Bone = configs.Bone;
            Food = configs.Food;
        }
    }
    public class TaskDefine
    {
        public string GuidId = "";
        public string Name = "";
        public string IconImageId = "";
        public string Des = "";
        public int NeedFinishCount;
        public int GetActivity;
        public int GetExp;
        public int GetCoin;
        public TaskType TaskType;

        /// <summary>
        /// Looks up the task config by GuidId and, on a miss, logs and uses the first entry, which
        /// throws if TaskConfigs is empty.
        /// </summary>
        public TaskDefine(string id)
        {
            TaskDefine configs = GameGloble.TaskConfigs.FirstOrDefault(p => p.GuidId == id);
            if (configs == null)
            {
                Debug.LogError("找不到任务Id:" + id);
                configs = GameGloble.TaskConfigs[0];
            }
            // The id, name, description, activity and coin reward are copied; IconImageId,
            // NeedFinishCount, GetExp and TaskType keep their defaults.
            GuidId = configs.GuidId;
            Name = configs.Name;
            Des = configs.Des;
            GetActivity = configs.GetActivity;
            GetCoin = configs.GetCoin;
        }
    }
    public class TavernDefine
    {
        public string GuidId = "";
        public string Name = "";
        public string ImageId = "";
        public string Race = "";
        public int Num;
        public string Des = "";

        /// <summary>
        /// Same lookup-with-fallback pattern as the other constructors, over TavernConfigs.
        /// </summary>
        public TavernDefine(string id)
        {
            TavernDefine configs = GameGloble.TavernConfigs.FirstOrDefault(p => p.GuidId == id);
            if (configs == null)
            {
                Debug.LogError("找不到BossId:" + id);
                configs = GameGloble.TavernConfigs[0];
            }
            // ImageId and Num are not copied and stay at their defaults.
            GuidId = configs.GuidId;
            Name = configs.Name;
            Race = configs.Race;
            Des = configs.Des;
        }
    }
    /// <summary>
    /// Stage setup with six named monster slots, extra monster names, six position lists, boss
    /// settings and reward strings.
    /// </summary>
    public class StageDefine
    {
        public string GuidId = "";
        public string Name = "";
        public int BossEquipLv;
        public Rare BossEquipRare;
        public Rare BossrRuneRare;
        public int BossLv;
        public int BossCount;
        public float CastleLv;
        public AiMode Mode;
        public string ExInfo = "";
        public string TavernManId = "";
        public int MonsterLv;
        public Rare EquipRare;
        public int Coin;
        public int ExpRole;
        public int Exp;
        public int Honor;

        public string monster0 = "";
        public string monster1 = "";
        public string monster2 = "";
        public string monster3 = "";
        public string monster4 = "";
        public string monster5 = "";

        public List<string> extraMonsters = new List<string>();

        public List<int> PosMonster0 = new List<int>();
        public List<int> PosMonster1 = new List<int>();
        public List<int> PosMonster2 = new List<int>();
        public List<int> PosMonster3 = new List<int>();
        public List<int> PosMonster4 = new List<int>();
        public List<int> PosMonster5 = new List<int>();
        public string BossEquip1 = "";
        public string BossEquip2 = "";
        public string BossTitle1 = "";
        public string BossTitle2 = "";
        public string Rewards = "";
        public string FirstWinRewards = "";
        public string RankReward1 = "";
        public string RankReward2 = "";

        public string StageDes = "";

        /// <summary>
        /// Replaces the empty lists from the field initializers with two-element lists of zeros, so
        /// each PosMonsterN has two entries by default.
        /// </summary>
        public StageDefine()
        {
            PosMonster0 = new List<int>() { 0, 0 };
            PosMonster1 = new List<int>() { 0, 0 };
            PosMonster2 = new List<int>() { 0, 0 };
            PosMonster3 = new List<int>() { 0, 0 };
            PosMonster4 = new List<int>() { 0, 0 };
            PosMonster5 = new List<int>() { 0, 0 };
        }

        /// <summary>
        /// Builds a new array on each call with slots 0 to 5 in order; writing into the array does
        /// not change the monsterN fields.
        /// </summary>
        public string[] Monsters
        {
            get { return new string[6] { monster0, monster1, monster2, monster3, monster4, monster5 }; }
        }
    }
    public class TreasureFreeDefine
    {
        public string GuidId = "";
        public string Name = "";
        public string ImageId = "";
        public string ImageId2 = "";
        public TreasureFreeType Type;

        public int Lv;

        public string Reward = "";
        public string RewardUseDiamond = "";
        public int CostDiamond = 0;

        public string DesEx = "";
        public string Des = "";

        /// <summary>
        /// Returns zero, one or two entries, Reward first and then RewardUseDiamond, skipping any
        /// that are null or empty; a new list is built on each read.
        /// </summary>
        public List<string> Rewards
        {
            get
            {
                var res = new List<string>();
                if (!string.IsNullOrEmpty(Reward))
                {
                    res.Add(Reward);
                }
                if (!string.IsNullOrEmpty(RewardUseDiamond))
                {
                    res.Add(RewardUseDiamond);
                }
                return res;
            }
        }
    }
    public class ChapterMonsterDefine
    {
        public string GuidId = "";
        public string Name = "";

        public Race Race;

        public int Chapter;
        public int Stage;

        public int BossEquipLv;
        public Rare BossEquipRare;
        public Rare BossrRuneRare;
        public int BossLv;
        public int BossCount;
        public int MonsterLv;
        public Rare EquipRare;
        public float CastleLv;
        public AiMode Mode;


        public int GetCoin;
        public int GetExp;

        public string StoryId = "";

        public string monster0 = "";
        public string monster1 = "";
        public string monster2 = "";
        public string monster3 = "";
        public string monster4 = "";
        public string monster5 = "";

        public List<string> extraMonsters = new List<string>();

        public List<int> PosMonster0 = new List<int>();
        public List<int> PosMonster1 = new List<int>();
        public List<int> PosMonster2 = new List<int>();
        public List<int> PosMonster3 = new List<int>();
        public List<int> PosMonster4 = new List<int>();
        public List<int> PosMonster5 = new List<int>();
        public string BossEquip1 = "";
        public string BossEquip2 = "";
        public string BossTitle1 = "";
        public string BossTitle2 = "";

        /// <summary>
        /// Same default as StageDefine: each position list starts as two zeros.
        /// </summary>
        public ChapterMonsterDefine()
        {
            PosMonster0 = new List<int>() { 0, 0 };
            PosMonster1 = new List<int>() { 0, 0 };
            PosMonster2 = new List<int>() { 0, 0 };
            PosMonster3 = new List<int>() { 0, 0 };
            PosMonster4 = new List<int>() { 0, 0 };
            PosMonster5 = new List<int>() { 0, 0 };
        }

        /// <summary>
        /// Maps a slot index to its field; an index outside 0 to 5 is ignored without error.
        /// </summary>
        public void SetMonster(int index, string monName)
        {
            switch (index)
            {
                case 0:
                    monster0 = monName;
                    break;
                case 1:
                    monster1 = monName;
                    break;
                case 2:
                    monster2 = monName;
                    break;
                case 3:
                    monster3 = monName;
                    break;
                case 4:
                    monster4 = monName;
                    break;
                case 5:
                    monster5 = monName;
                    break;
            }
        }
        /// <summary>
        /// JsonIgnore keeps this computed array out of LitJson serialization; like
        /// StageDefine.Monsters it is rebuilt on every read.
        /// </summary>
        [JsonIgnore]
        public string[] Monsters
        {
            get { return new string[6] { monster0, monster1, monster2, monster3, monster4, monster5 }; }
        }

        /// <summary>
        /// Resolves each non-empty slot name through MapHeroConfigsUseName and skips names with no
        /// entry, so the list can be shorter than six and its positions need not match slot
        /// indexes. For example, slots "a", "", "b" where only "b" is known yield a single item.
        /// </summary>
        public List<HeroDefine> MonsterConfigs
        {
            get
            {
                List<HeroDefine> res = new List<HeroDefine>();
                foreach (string path in Monsters)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        HeroDefine en;
                        GameGloble.MapHeroConfigsUseName.TryGetValue(path, out en);
                        if (en != null)
                        {
                            res.Add(en);
                        }
                    }
                }
                return res;
            }
        }


        /// <summary>
        /// Copies the battle fields into a new StageDefine, mapping GetCoin to Coin. The position
        /// lists and extraMonsters are assigned by reference, so both objects share those lists;
        /// fields not listed, such as Name, GetExp, BossEquipRare and StoryId, are not carried
        /// over.
        /// </summary>
        public StageDefine ToStageConfig()
        {
            return new StageDefine()
            {
                BossCount = BossCount,
                BossEquipLv = BossEquipLv,
                BossLv = BossLv,
                CastleLv = CastleLv,
                Coin = GetCoin,
                MonsterLv = MonsterLv,
                BossEquip1 = BossEquip1,
                BossEquip2 = BossEquip2,
                BossTitle1 = BossTitle1,
                BossTitle2 = BossTitle2,
                EquipRare = EquipRare,
                GuidId = GuidId,
                Mode = Mode,
                PosMonster0 = PosMonster0,
                PosMonster1 = PosMonster1,
                PosMonster2 = PosMonster2,
                PosMonster3 = PosMonster3,
                PosMonster4 = PosMonster4,
                PosMonster5 = PosMonster5,
                extraMonsters = extraMonsters,
                monster0 = monster0,
                monster1 = monster1,
                monster2 = monster2,
                monster3 = monster3,
                monster4 = monster4,
                monster5 = monster5
            };
        }
    }
    /// <summary>
    /// Equipment definition tied to one owned EquipData; the Source values are the config's base
    /// stats and the matching unprefixed properties add level growth to them.
    /// </summary>
    public class EquipDefine
    {
        public string GuidId = "";
        public string Fname = "";
        public string ImageId = "";
        public string Name = "";
        public string Des = "";
        public EquipType Type;
        public RuneType RuneType;
        public Rare MyRare;
        public Race Race;
        public int Index;
        public bool NeedJieSuo;
        public int CostShopCoin;
        public int CostArenaShopCoin;
        public int CostCoin;
        public int CostStone;
        public int SourceAtk;
        public int SourcePower;
        public int SourceDef;
        public int SourceSpd;
        public int SourceHp;
        /// <summary>
        /// Largest of Hp, Def, Power and Spd; Atk is left out, so Atk never receives the flat
        /// per-level bonus the other stats can get.
        /// </summary>
        public int SourceMainPro { get { return Mathf.Max(SourceHp, SourceDef, SourcePower, SourceSpd); } }

        /// <summary>
        /// Owned equipment whose level drives growth; stays null when the constructor's lookup
        /// fails, and then each stat returns its Source value.
        /// </summary>
        private EquipData Data;
        public List<string> Skill = new List<string>();

        /// <summary>
        /// Growth fraction for the current level, read from the game data's EquipLvAdd at index
        /// Data.Lv; no data or level 0 gives 0.
        /// </summary>
        private float AddF
        {
            get
            {
                if (Data == null || Data.Lv == 0)
                    return 0;

                return GameGloble.Data.GetGame().EquipLvAdd[Data.Lv];
            }
        }

        public int Atk
        {
            get
            {
                if (Data == null)
                    return SourceAtk;
                int res = SourceAtk;
                // Scales the base by the growth fraction and rounds the increase: base 30 with
                // fraction 0.2 gives 30 + 6 = 36.
                res = res + Mathf.RoundToInt(res * AddF);
                return res;
            }
        }

        public int Def
        {
            get
            {
                if (Data == null)
                    return SourceDef;
                int res = SourceDef;
                res = res + Mathf.RoundToInt(res * AddF);

                // The stat equal to SourceMainPro also gains one point per level. Example:
                // SourceDef 40 as the largest, fraction 0.1, level 3 gives 40 + 4 + 3 = 47. Stats
                // tied at the maximum each get the bonus, and when all four are 0 each one returns
                // just the level.
                if (SourceDef == SourceMainPro)
                    res = res + Data.Lv;
                return res;
            }
        }

        public int Spd
        {
            get
            {
                if (Data == null)
                    return SourceSpd;
                int res = SourceSpd;
                res = res + Mathf.RoundToInt(res * AddF);

                // Same flat per-level bonus as Def, applied when speed is the largest (or a tied
                // largest) stat.
                if (SourceSpd == SourceMainPro)
                    res = res + Data.Lv;
                return res;
            }
        }

        public int Power
        {
            get
            {
                if (Data == null)
                    return SourcePower;
                int res = SourcePower;
                res = res + Mathf.RoundToInt(res * AddF);

                // Same main-stat rule for power.
                if (SourcePower == SourceMainPro)
                    res = res + Data.Lv;
                return res;
            }
        }

        public int Hp
        {
            get
            {
                if (Data == null)
                    return SourceHp;
                int res = SourceHp;
                res = res + Mathf.RoundToInt(res * AddF);

                // Same main-stat rule for hp.
                if (SourceHp == SourceMainPro)
                    res = res + Data.Lv;

                return res;
            }
        }

        /// <summary>
        /// Copies the config entry for data.GuidId from MapEquipConfigs. On a miss it logs and
        /// returns before storing data, leaving every field at its default and Data null.
        /// </summary>
        public EquipDefine(EquipData data)
        {
            EquipDefine equipConfig;
            if (!GameGloble.MapEquipConfigs.TryGetValue(data.GuidId, out equipConfig))
            {
                Debug.LogError("找不到装备:" + data.GuidId);
                return;
            }

            Data = data;
            Index = equipConfig.Index;
            GuidId = equipConfig.GuidId;
            Name = equipConfig.Name;

            Fname = equipConfig.Fname;

            Type = equipConfig.Type;
            MyRare = equipConfig.MyRare;
            RuneType = equipConfig.RuneType;

            Des = equipConfig.Des;
            Race = equipConfig.Race;

            // CostArenaShopCoin and NeedJieSuo are not copied and keep their defaults.
            CostShopCoin = equipConfig.CostShopCoin;
            ImageId = equipConfig.ImageId;

            CostStone = equipConfig.CostStone;
            CostCoin = equipConfig.CostCoin;

            SourceAtk = equipConfig.SourceAtk;
            SourceDef = equipConfig.SourceDef;
            SourceSpd = equipConfig.SourceSpd;
            SourcePower = equipConfig.SourcePower;
            SourceHp = equipConfig.SourceHp;

            // Assigns the config's list itself, so a change to Skill on one instance shows in the
            // config entry and in every other instance built from it.
            Skill = equipConfig.Skill;
        }
    }
    public class RuneDefine
    {
        public string GuidId = "";
        public string Name = "";
        public Race Race;
        public int Index;
        public bool NeedJieSuo;
        public string ImageId = "";

        public string Code = "";
        public RuneType Type;
        public Rare Rare;
        public int OpenLv;
        public int CostShopCoin;
        public int CostArenaShopCoin;
        public int CostCoin;
        public int CostStone;
        public string Title1 = "";
        public string Title2 = "";
        public string Title3 = "";
        public string Title4 = "";
        public List<int> Property1 = new List<int>();
        public List<int> Property2 = new List<int>();
        public List<int> Property3 = new List<int>();
        public List<int> Property4 = new List<int>();
        public string Skill1 = "";
        public string Skill2 = "";
        public string Skill3 = "";
        public string Skill4 = "";

        public string Des = "";

        /// <summary>
        /// Titile, Skill and Property each gather the four numbered fields, in order 1 to 4, into a
        /// new outer list on every read; the inner Property lists are the fields' own objects.
        /// </summary>
        public List<string> Titile
        {
            get
            {
                return new List<string>() { Title1, Title2, Title3, Title4 };
            }
        }

        public List<string> Skill
        {
            get
            {
                return new List<string>() { Skill1, Skill2, Skill3, Skill4 };
            }
        }

        public List<List<int>> Property
        {
            get
            {
                return new List<List<int>>() { Property1, Property2, Property3, Property4 };
            }
        }
        /// <summary>
        /// Looks up the rune config by data.GuidId; on a miss it logs and returns with every field
        /// at its default. Unlike EquipDefine, the data object itself is not kept.
        /// </summary>
        public RuneDefine(RuneData data)
        {
            RuneDefine runeConfig;
            if (!GameGloble.MapRuneConfigs.TryGetValue(data.GuidId, out runeConfig))
            {
                Debug.LogError("找不到铭文:" + data.GuidId);
                return;
            }

            GuidId = runeConfig.GuidId;
            Index = runeConfig.Index;
            Name = runeConfig.Name;
            ImageId = runeConfig.ImageId;

            Type = runeConfig.Type;
            Rare = runeConfig.Rare;
            CostShopCoin = runeConfig.CostShopCoin;
            Code = runeConfig.Code;
            Race = runeConfig.Race;
            CostStone = runeConfig.CostStone;
            CostCoin = runeConfig.CostCoin;
            Des = runeConfig.Des;

            Title1 = runeConfig.Title1;
            Title2 = runeConfig.Title2;
            Title3 = runeConfig.Title3;
            Title4 = runeConfig.Title4;

            Skill1 = runeConfig.Skill1;
            Skill2 = runeConfig.Skill2;
            Skill3 = runeConfig.Skill3;
            Skill4 = runeConfig.Skill4;

            // The Property lists are shared with the config entry, not copied, so editing them
            // changes the config too.
            Property1 = runeConfig.Property1;
            Property2 = runeConfig.Property2;
            Property3 = runeConfig.Property3;
            Property4 = runeConfig.Property4;
        }
    }
}
