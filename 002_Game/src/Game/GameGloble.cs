/*
 * Holds the process-wide static game state: the parsed config tables in Data, the role, the game
 * mode, login and view flags, and the debug-fight settings. LoadData parses the GameData JSON into
 * Data, from the bundled Resources asset in debug mode and otherwise from the downloaded text
 * asset with a bundled fallback. GenerateCacheData then builds lookup dictionaries and grouped
 * lists from a GameData. Every *Configs property reads through Data, and the debug-fight helpers
 * index the cached equipment groups, so both load steps must run before those are used. The team
 * formation is stored in PlayerPrefs per user and per mode.
 */
using System;

namespace Game
{
    using HotFix_Project;
    using ILRuntime.LitJson;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public static class GameGloble
    {
        /// <summary>
        /// Part of the PlayerPrefs key in LoacalTeamMode, so changing the mode switches to a
        /// separately stored formation.
        /// </summary>
        public static GameMode CurGameMode = GameMode.Normal;

        /// <summary>
        /// Assigned only by LoadData; each *Configs property dereferences it, so they throw
        /// NullReferenceException until it is set.
        /// </summary>
        public static  Game.Model.GameData Data;
        public static GameServerSetting GameServerSetting;
        /// <summary>
        /// Created up front so Role.UserID can be read for the formation key without a null check
        /// on Role; a null UserID just leaves the key's prefix empty.
        /// </summary>
        public static Game.Model.Role Role = new Game.Model.Role();
        public static GameParamConst Const;
        public static bool IsLogin;
        public static string BattleGuid;
        public static bool TaskViewIsOpen;
        public static bool ArenakViewIsOpen;

        public static bool DebugFight = false;
        public static bool DebugUseOldDamageF = false;
        public static bool DebugUseRune = false;
        public static bool DebugUseEquip = false;
        public static bool DebugShowAttackDamage = false;
        /// <summary>
        /// Kept as strings; a value GameHelp.StrIsInt rejects makes the debug hero builders fall
        /// back to level or star 0.
        /// </summary>
        public static string DebugFightPlayerLv = "0";
        public static string DebugFightPlayerStar = "0";
        public static string DebugFightEnemyLv = "0";
        public static string DebugFightEnemyStar = "0";
        /// <summary>
        /// Five slots, each expected as "heroId_count"; empty or malformed slots are skipped by
        /// GetDebugPlayerHeros.
        /// </summary>
        public static List<string> DebugePlayerHeros = new List<string>() { "", "", "", "", "" };
        public static List<string> DebugeEnemyHeros = new List<string>() { "", "", "", "", "" };

        public static List<Game.Model.BossProgressRank> BossProgressRanks = new List<Model.BossProgressRank>();

        /// <summary>
        /// Linear count over StageConfigs by TavernManId; returns 0 when no stage matches, and
        /// needs Data loaded.
        /// </summary>
        public static int BossHaveStageCount(string bossId)
        {
            return StageConfigs.Count(p => p.TavernManId == bossId);
        }

        /// <summary>
        /// Reads and writes the formation under the key "{UserID}-teamZhenXing-{CurGameMode}"; with
        /// UserID "42" and mode Normal the key is "42-teamZhenXing-Normal".
        /// </summary>
        public static ZhenXing LoacalTeamMode
        {
            get
            {
                string key = $"{Role.UserID}-teamZhenXing-{CurGameMode}";

                if (!PlayerPrefs.HasKey(key))
                {
                    // On first read the default 平衡阵型 is written, so later reads return the stored
                    // int rather than taking this branch again.
                    PlayerPrefs.SetInt(key, (int)ZhenXing.平衡阵型);
                    return ZhenXing.平衡阵型;
                }

                // The stored int is cast without validation, so a value outside the enum comes
                // back as an unnamed ZhenXing value.
                return (ZhenXing)PlayerPrefs.GetInt(key);
            }
            set
            {
                // Must use the same key format as the getter, otherwise reads and writes go to
                // different entries.
                PlayerPrefs.SetInt($"{Role.UserID}-teamZhenXing-{CurGameMode}", (int)value);
            }
        }

        /// <summary>
        /// Builds the player's debug team: one level and star from the debug strings are applied to
        /// every hero, and each slot string becomes one HeroData. Example: "1001_3" gives hero
        /// "1001" with Count 3; "", "1001" and "a_b_c" are skipped; "_1001_3_" is accepted because
        /// empty pieces are removed. A non-numeric count such as "1001_x" makes Convert.ToInt32
        /// throw FormatException.
        /// </summary>
        public static List<Game.Model.HeroData> GetDebugPlayerHeros()
        {
            int lv = 0;
            int star = 0;
            // Converted only when GameHelp.StrIsInt accepts the string; otherwise lv stays 0.
            if (GameHelp.StrIsInt(DebugFightPlayerLv))
            {
                lv = Convert.ToInt32(DebugFightPlayerLv);
            }
            if (GameHelp.StrIsInt(DebugFightPlayerStar))
            {
                star = Convert.ToInt32(DebugFightPlayerStar);
            }

            List<Game.Model.HeroData> list = new List<Game.Model.HeroData>();
            foreach (var debugStr in DebugePlayerHeros)
            {
                var strs = debugStr.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length == 2)
                {
                    string heroId = strs[0];
                    int count = Convert.ToInt32(strs[1]);
                    Game.Model.HeroData tempData = new Model.HeroData(heroId);
                    // Both calls are no-ops unless DebugUseEquip or DebugUseRune is set; they run
                    // before Count, Lv and Star are assigned.
                    DebugFightGetEquip(tempData);
                    DebugFightGetRune(tempData);

                    tempData.Count = count;

                    tempData.Lv = lv;
                    tempData.Star = star;

                    list.Add(tempData);
                }
            }

            return list;
        }

        /// <summary>
        /// Enemy counterpart of GetDebugPlayerHeros, using the same "heroId_count" parsing with the
        /// enemy level, star and hero slots.
        /// </summary>
        public static List<Game.Model.HeroData> GetDebugEnemyHeros()
        {
            int lv = 0;
            int star = 0;
            if (GameHelp.StrIsInt(DebugFightEnemyLv))
            {
                lv = Convert.ToInt32(DebugFightEnemyLv);
            }
            if (GameHelp.StrIsInt(DebugFightEnemyStar))
            {
                star = Convert.ToInt32(DebugFightEnemyStar);
            }
            List<Game.Model.HeroData> list = new List<Game.Model.HeroData>();
            foreach (var debugStr in DebugeEnemyHeros)
            {
                var strs = debugStr.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length == 2)
                {
                    string heroId = strs[0];
                    int count = Convert.ToInt32(strs[1]);
                    Game.Model.HeroData tempData = new Model.HeroData(heroId);
                    DebugFightGetEquip(tempData);
                    DebugFightGetRune(tempData);

                    tempData.Count = count;

                    tempData.Lv = lv;
                    tempData.Star = star;

                    list.Add(tempData);
                }
            }

            return list;
        }

        /// <summary>
        /// Gives the hero random BR-rarity equipment matching its EquipType1 and EquipType2. It
        /// indexes EquipRareSortConfigs, which stays empty until GenerateCacheData runs, so an
        /// earlier call throws KeyNotFoundException.
        /// </summary>
        static void DebugFightGetEquip(Game.Model.HeroData data)
        {
            if (!DebugUseEquip)
                return;
            var lstOne = EquipRareSortConfigs[Game.Model.Rare.BR];
            Game.Model.HeroDefine heroConfig = new Model.HeroDefine(data);

            var lstEquip1 = lstOne.Where(p => p.Type == heroConfig.EquipType1).ToList();
            var debugEquip1 = GameHelp.Random(lstEquip1);
            data.Equip1 = new Model.EquipData(debugEquip1.GuidId);

            var lstEquip2 = lstOne.Where(p => p.Type == heroConfig.EquipType2).ToList();
            var debugEquip2 = GameHelp.Random(lstEquip2);
            data.Equip2 = new Model.EquipData(debugEquip2.GuidId);
        }

        static void DebugFightGetRune(Game.Model.HeroData data)
        {
            if (!DebugUseRune)
                return;

            Game.Model.HeroDefine heroConfig = new Model.HeroDefine(data);

            // Rune1 is drawn only from BR runes of the hero's RuneType1, while Rune2 may be any BR
            // rune, so Rune2 can share a type with Rune1.
            var lstOne = RuneConfigs.Where(p => p.Rare == Game.Model.Rare.BR).ToList();
            var lstRune1 = lstOne.Where(p => p.Type == heroConfig.RuneType1).ToList();

            var debugRune1 = GameHelp.Random(lstRune1);
            var debugRune2 = GameHelp.Random(lstOne);

            data.Rune1 = new Model.RuneData(debugRune1.GuidId);
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so TitleIndex
            // is one of the values 0 to 3.
            data.Rune1.TitleIndex = (Game.Model.RuneTitle)UnityEngine.Random.Range(0, 4);
            data.Rune2 = new Model.RuneData(debugRune2.GuidId);
            data.Rune2.TitleIndex = (Game.Model.RuneTitle)UnityEngine.Random.Range(0, 4);
        }

        #region 读取表
        /// <summary>
        /// Each property returns Data's list on every call with no caching, so it reflects whatever
        /// Data is set to at that moment.
        /// </summary>
        public static List<Game.Model.HeroDefine> HeroConfigs { get { return Data.Hero; } }
        public static List<Game.Model.GodBlessDefine> GodBlessConfigs { get { return Data.GodBless; } }
        public static List<Game.Model.MapBuildingDefine> MapBuildingConfigs { get { return Data.MapBuilding; } }
        public static List<Game.Model.EquipDefine> EquipConfigs { get { return Data.Equip; } }
        public static List<Game.Model.ExpeditionDefine> ExpeditionConfigs { get { return Data.Expedition; } }
        public static List<Game.Model.RoleJobDefine> RoleJobConfigs { get { return Data.RoleJob; } }
        public static List<Game.Model.RuneDefine> RuneConfigs { get { return Data.Rune; } }
        public static List<Game.Model.RoleMagicDefine> RoleMagicConfigs { get { return Data.RoleMagic; } }
        public static List<Game.Model.RoleTitleDefine> RoleTiltleConfigs { get { return Data.RoleTitle; } }
        public static List<Game.Model.SkillDefine> SkillConfigs { get { return Data.Skill; } }
        public static List<Game.Model.ChapterMonsterDefine> ChapterMonsterConfigs { get { return Data.ChapterMonster; } }
        public static List<Game.Model.StageDefine> StageConfigs { get { return Data.Stage; } }
        public static List<Game.Model.ChapterRewardsDefine> ChapterRewardsConfigs { get { return Data.ChapterRewards; } }
        public static List<Game.Model.ChapterDefine> ChapterConfigs { get { return Data.Chapter; } }
        public static List<Game.Model.ChapterStoryDialogDefine> ChapterStoryDialogConfigs { get { return Data.ChapterStoryDialog; } }
        public static List<Game.Model.MapEventStoryDefine> MapEventStoryConfigs { get { return Data.MapEventStory; } }
        public static List<Game.Model.MapEventRandomDefine> MapEventRandomConfigs { get { return Data.MapEventRandom; } }
        public static List<Game.Model.TavernDefine> TavernConfigs { get { return Data.Tavern; } }
        public static List<Game.Model.TaskDefine> TaskConfigs { get { return Data.Task; } }
        public static List<Game.Model.CastleDefine> CastleConfigs { get { return Data.Castle; } }
        public static List<Game.Model.RolePropDefine> RolePropConfigs { get { return Data.RoleProp; } }
        public static List<Game.Model.TreasureShopDefine> TreasureShopConfigs { get { return Data.TreasureShop; } }
        public static List<Game.Model.TreasDropOddsDefine> TreasuresDropOdds { get { return Data.TreasDropOdds; } }
        public static List<Game.Model.TreasureFreeDefine> TreasureFreeConfigs { get { return Data.TreasureFree; } }
        public static List<Game.Model.ShopDefine> ShopConfigs { get { return Data.Shop; } }
        public static List<Game.Model.ChessDefine> ChessConfigs { get { return Data.Chess; } }

        /// <summary>
        /// 快速获取其中英雄的同等级配置
        /// </summary>
        public static Dictionary<string, Game.Model.HeroDefine> MapHeroConfigs = new Dictionary<string, Model.HeroDefine>();
        /// <summary>
        /// Like the other Map* dictionaries, it is replaced by a new instance in GenerateCacheData,
        /// so a reference kept from before that call points at the old dictionary.
        /// </summary>
        public static Dictionary<string, Game.Model.HeroDefine> MapHeroConfigsUseName = new Dictionary<string, Model.HeroDefine>();
        public static Dictionary<string, Game.Model.EquipDefine> MapEquipConfigs = new Dictionary<string, Model.EquipDefine>();
        public static Dictionary<string, Game.Model.RuneDefine> MapRuneConfigs = new Dictionary<string, Model.RuneDefine>();
        /// <summary>
        /// Maps each title string to the rune that lists it; filled in GenerateCacheData, which
        /// skips the first entry of every rune's title list.
        /// </summary>
        public static Dictionary<string, Game.Model.RuneDefine> MapTitleMatchRuneConfigs = new Dictionary<string, Model.RuneDefine>();
        public static Dictionary<string, Game.Model.SkillDefine> MapSkillConfigsUseName = new Dictionary<string, Model.SkillDefine>();
        public static Dictionary<string, Game.Model.SkillDefine> MapSkillConfigsUseId = new Dictionary<string, Model.SkillDefine>();
        public static Dictionary<string, Game.Model.RolePropDefine> MapRolePropConfigs = new Dictionary<string, Model.RolePropDefine>();
        /// <summary>
        /// Filled by slicing the equipment list into blocks of four per EquipType; see
        /// GenerateCacheData.
        /// </summary>
        public static Dictionary<Model.EquipType, List<Model.EquipDefine>> EquipTypeSortConfigs = new Dictionary<Model.EquipType, List<Model.EquipDefine>>();
        public static Dictionary<Model.Rare, List<Model.EquipDefine>> EquipRareSortConfigs = new Dictionary<Model.Rare, List<Model.EquipDefine>>();
        public static Dictionary<Model.RuneType, List<Model.RuneDefine>> RuneSortConfigs = new Dictionary<Model.RuneType, List<Model.RuneDefine>>();

        /// <summary>
        /// 通过稀有度和种族取出指定配置
        /// </summary>
        public static List<Model.EquipDefine> GetEquipConfigsWithRareAndRace(Model.Rare rare, Model.RuneType runeType)
        {
            // Throws KeyNotFoundException if the rarity was never cached. The enum member's name
            // is matched as a substring of Fname, so any Fname that contains that text is
            // included.
            var lst = EquipRareSortConfigs[rare];
            var raceName = runeType.ToString();
            return lst.Where(p => p.Fname.Contains(raceName)).ToList();
        }

        /// <summary>
        /// 通过稀有度和种族取出指定配置
        /// </summary>
        public static List<Model.RuneDefine> GetRuneConfigsWithRareAndRace(Model.RuneType runeType)
        {
            // Returns the cached list itself, so a caller that modifies it also changes the cache
            // for every later caller.
            return RuneSortConfigs[runeType];
        }
        #endregion

        public static Model.Race CurFightScene;

        /// <summary>
        /// 生成游戏缓存对象
        /// </summary>
        public static void GenerateCacheData(Model.GameData all)
        {
            // Built from the game parameter rows of the passed data, not from Data, so the two can
            // differ if a different GameData is passed.
            Const = new GameParamConst(all.GetGame());

            // Assumes Equip is ordered in blocks of four per type, in enum order: the type with
            // value 2 gets Equip[8] to Equip[11]. A short tail gives fewer than four. Add throws
            // ArgumentException on a key already present, so a second call to this method fails
            // here.
            foreach (var item in Model.Enums.AllEquipTypes)
            {
                int index = (int)item;

                var one = all.Equip.Skip(index * 4).Take(4).ToList();

                EquipTypeSortConfigs.Add(item, one);
            }

            foreach (var item in Model.Enums.AllRares)
            {
                // Every rarity in AllRares gets an entry, even an empty list, so
                // EquipRareSortConfigs[rare] does not miss for those values after this runs.
                var one = all.Equip.Where(p => p.MyRare == item).ToList();
                EquipRareSortConfigs.Add(item, one);
            }

            foreach (var item in Model.Enums.AllRuneTypes)
            {
                var one = all.Rune.Where(p => p.Type == item).ToList();
                RuneSortConfigs.Add(item, one);
            }

            foreach (var item in all.Rune)
            {
                var all0 = item.Titile;
                // Starts at index 1, so the first title of each rune is never mapped.
                for (int i = 1; i < all0.Count; i++)
                {
                    var index = all0[i];
                    if (MapTitleMatchRuneConfigs.ContainsKey(index))
                    {
                        // On a duplicate title the first rune found keeps the mapping and the
                        // later one is only logged.
                        UnityEngine.Debug.LogError($"有重复的称号出现:{index}");
                    }
                    else
                    {
                        MapTitleMatchRuneConfigs.Add(index, item);
                    }
                }
            }

            // Links each hero to the HeroLvInfo row whose TargetId equals its GuidId; a hero with
            // no row is logged and its LvInfoDefine is left unchanged.
            foreach (var item in all.Hero)
            {
                //关联数值
                Game.Model.HeroLvInfoDefine heroLvInfoDefine = all.HeroLvInfo.Find(r => { return r.TargetId == item.GuidId; });
                if (null == heroLvInfoDefine)
                {
                    UnityEngine.Debug.LogError($"配表找不到这个英雄:{item.GuidId}->{item.Name}");
                    continue;
                }

                item.LvInfoDefine = heroLvInfoDefine;
            }

            // ToDictionary throws ArgumentException on a duplicate key, so two heroes sharing a
            // GuidId or a Name stop the rest of the caching.
            MapHeroConfigs = all.Hero.ToDictionary(p => p.GuidId);
            MapHeroConfigsUseName = all.Hero.ToDictionary(p => p.Name);

            MapEquipConfigs = all.Equip.ToDictionary(p => p.GuidId);

            MapRuneConfigs = all.Rune.ToDictionary(p => p.GuidId);

            MapSkillConfigsUseId = all.Skill.ToDictionary(p => p.GuidId);
            MapSkillConfigsUseName = all.Skill.ToDictionary(p => p.Name);

            MapRolePropConfigs = all.RoleProp.ToDictionary(p => p.GuidId);
        }

        public static List<Model.Announcement> Announcements = new List<Model.Announcement>();

        /// <summary>
        /// Picks its source from GameMgr.Instance.DebugModeFromMainSceneGo and parses with LitJson
        /// into Data; it does not build the caches, which GenerateCacheData does separately.
        /// </summary>
        public static void LoadData()
        {
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            Model.GameData gameData;
            if (GameMgr.Instance.DebugModeFromMainSceneGo)
            {
                Debug.Log("调试模式启动,去读本地gamedata数据");

                // Resources.Load returns null when the asset is missing, in which case reading
                // asset.text throws.
                var asset = Resources.Load<TextAsset>("GameData");
                Debug.Log("Resources.Load GameData Use : " + watch.ElapsedMilliseconds);

                // Restarted so the next log covers only the JSON parse, not the asset load.
                watch.Restart();

                gameData = JsonMapper.ToObject<Model.GameData>(asset.text);

                Debug.Log("Json.ToObject GameData Use : " + watch.ElapsedMilliseconds);

                Data = gameData;

                Debug.Log($"调试模式启动,去读本地gamedata数据 完毕!:{gameData.Game.Count}");
            }
            else
            {
                Debug.Log($"发布模式启动,读取网络gamedata数据");
                var textDta = GameDataMgr.Instance.TextAssetGameData;

                // Falls back to the bundled GameData asset when no downloaded text is available,
                // and logs this as an error.
                if (null == textDta)
                {
                    textDta = Resources.Load<TextAsset>("GameData");
                    Debug.LogError($"读取不到网络更新的gamedata数据,启用本地gamedata数据:");
                }

                // Restarted here as well, so the logged time covers only the parse.
                watch.Restart();

                gameData = JsonMapper.ToObject<Model.GameData>(textDta.text);

                Debug.Log("Json.ToObject GameData Use : " + watch.ElapsedMilliseconds);

                Data = gameData;

                Debug.Log($"发布模式启动,读取网络gamedata数据 完毕::{gameData.Game.Count}");
            }
        }

        /// <summary>
        /// Uses Newtonsoft rather than LitJson. If the resource is missing nothing is assigned, so
        /// GameServerSetting keeps its previous value, which is null before the first successful
        /// load.
        /// </summary>
        public static void GetGameServerSetting()
        {
            var txt0 = Resources.Load<TextAsset>("Configs/GameServerSetting");

            if (null != txt0)
            {
                GameServerSetting = JsonConvert.DeserializeObject<GameServerSetting>(txt0.text);
            }
        }
    }
}
