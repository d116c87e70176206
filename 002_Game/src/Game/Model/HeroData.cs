/*
 * One owned hero: config id, level, star, count, recruit state, arena slot, team index, runes and
 * equipment, with Rare, Define and ImageId looked up in GameGloble.MapHeroConfigs on each read.
 * Character merges a per-user PlayerPrefs choice with CharacterIndex, the arena slot splits into a
 * five-column grid, and expedition or adventure membership is checked against the castle leaders
 * of a passed Role.
 */
using System.Collections.Generic;
using ILRuntime.LitJson;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

namespace Game.Model
{
    /// <summary>
    /// 武将数据
    /// </summary>
    public class HeroData : DataEntity
    {
        /// <summary>
        /// Clone hands this same list object to the copy.
        /// </summary>
        public List<CharacterData> ChessDatas = new List<CharacterData>();
        public HeroData(string id)
        {
            // With MapHeroConfigs null the id is accepted unchecked; an unknown id logs an error
            // and returns early, leaving Count at 0 and GuidId unset.
            if (GameGloble.MapHeroConfigs != null && !GameGloble.MapHeroConfigs.ContainsKey(id))
            {
                Debug.LogError("实例化武将出错,不存在武将:" + id);
                return;
            }
            Count = 1;
            GuidId = id;
            Lv = 0;
            Star = 0;
            Qulity = Rare.N;
        }

        /// <summary>
        /// GuidId stays empty, so Define is null and Rare is Rare.N until an id is set.
        /// </summary>
        public HeroData()
        {
            Count = 1;
        }

        public Rare Rare
        {
            get
            {
                HeroDefine define;
                if (!string.IsNullOrEmpty(GuidId) && GameGloble.MapHeroConfigs.TryGetValue(GuidId, out define))
                {
                    return define.Rare;
                }
                return Rare.N;
            }
        }
        public HeroDefine Define
        {
            get
            {
                if (string.IsNullOrEmpty(GuidId)) return null;
                HeroDefine define;
                if (GameGloble.MapHeroConfigs.TryGetValue(GuidId, out define))
                {
                    return define;
                }
                return null;
            }
        }

        /// <summary>
        /// 当前角色
        /// </summary>
        public Character Character
        {
            get
            {
                // The saved choice is keyed per user and hero: user 7 and hero h1 give the key
                // 7_storeCharact_h1.
                string key_name = string.Format("{0}_storeCharact_{1}", GameGloble.Role.UserID, GuidId);

                HeroDefine define = new HeroDefine(this);

                int index = 0;
                if (PlayerPrefs.HasKey(key_name))
                {
                    string savecharac = PlayerPrefs.GetString(key_name);
                    // Contains is a substring test on the raw CharacterStr; no match returns the
                    // first character at once, which also skips the CharacterIndex override below.
                    if(!define.CharacterStr.Contains(savecharac)) return define.Characters[index];

                    // Position in the comma-split list with empty entries dropped: CharacterStr
                    // a,b,c and a saved value of b give index 1.
                    index = define.CharacterStr.Split(new char[] {','}, System.StringSplitOptions.RemoveEmptyEntries).ToList().IndexOf(savecharac);
                }


                // A positive CharacterIndex wins over the saved choice and is clamped to the last
                // entry: 5 with three characters gives index 2.
                if (CharacterIndex > 0)
                {
                    index = Mathf.Min(CharacterIndex, define.Characters.Count - 1);
                }

                return define.Characters[index];
            }
        }
        public int Lv { get; set; }
        public int Star { get; set; }
        public int ArenaPosX
        {
            get
            {
                // Position p is column p % 5 and row p / 5, so 12 gives column 2, row 2, and 0
                // gives column 0, row 0.
                if (ArenaFightPos == 0) return 0;
                return ArenaFightPos % 5;
            }
        }
        public int ArenaPosY
        {
            get
            {
                if (ArenaFightPos == 0) return 0;
                return ArenaFightPos / 5;
            }
        }
        /// <summary>
        /// 竞技场位置
        /// </summary>
        public int ArenaFightPos { get; set; }
        /// <summary>
        /// 编队ID
        /// </summary>
        public int InTeamIndex { get; set; }
        /// <summary>
        /// 自定义武将数值
        /// </summary>
        public bool SetBoss { get; set; }
        /// <summary>
        /// 符文
        /// </summary>
        public string RunesJson { get; set; }
        /// <summary>
        /// 装备
        /// </summary>
        public string EquipsJson { get; set; }

        public bool IsExpedition(Role role)
        {
            // True when any castle's leader lists this GuidId; ExpeditionHeros reparses its JSON
            // for each castle, and IsAdventure below walks the castles the same way using
            // AdventureHeros.
            foreach (var castle in role.Castle)
            {
                if (castle.Leader.ExpeditionHeros.Contains(GuidId))
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsAdventure(Role role)
        {
            foreach (var castle in role.Castle)
            {
                if (castle.Leader.AdventureHeros.Contains(GuidId))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        ///是否是野武将
        /// </summary>
        /// <returns></returns>
        public bool IsNeutralHero()
        {
            // An empty GuidId or a missing config gives false before Country is checked.
            return !string.IsNullOrEmpty(GuidId)
                && GameGloble.MapHeroConfigs.TryGetValue(GuidId, out HeroDefine define)
                && define.Country == Race.Neutral;
        }

        public RecruitType GetRecruitState()
        {
            // Any stored value outside 0 to 2 throws, which also makes Role.GetTeamHeros throw for
            // the whole team.
            switch (RecruitType)
            {
                case 0:
                    return Model.RecruitType.Forever;
                case 1:
                    return Model.RecruitType.Temporary;
                case 2:
                    return Model.RecruitType.Expired;
                default:
                    throw new System.Exception("获得英雄类型失败");
            }
        }

        public int Count { get; set; }
        public int CurExp { get; set; }
        public int RecruitType { get; set; }

        [JsonIgnore]
        public string ImageId
        {
            get
            {
                // A missing id logs an error and returns an empty string rather than throwing.
                if (!GameGloble.MapHeroConfigs.ContainsKey(GuidId))
                {
                    Debug.LogError("找不到英雄:" + GuidId);
                    return "";
                }
                return GameGloble.MapHeroConfigs[GuidId].ImageId;
            }
        }
        /// <summary>
        /// ChessDatas and the rune and equip objects are shared with the copy, not duplicated;
        /// members not assigned here, such as RecruitType, ArenaFightPos and the JSON strings, keep
        /// the parameterless constructor's values.
        /// </summary>
        public HeroData Clone()
        {
            var cloned = new HeroData();
            cloned._id = _id;
            cloned.GuidId = GuidId;
            cloned.Count = Count;
            cloned.CurExp = CurExp;
            cloned.Equip1 = Equip1;
            cloned.Equip2 = Equip2;
            cloned.Lv = Lv;
            cloned.CharacterIndex = CharacterIndex;
            cloned.ChessDatas = ChessDatas;
            cloned.Star = Star;
            cloned.Rune1 = Rune1;
            cloned.Rune2 = Rune2;
            cloned.InTeamIndex = InTeamIndex;
            cloned.CharacterIndex = CharacterIndex;
            cloned.Count = Count;
            return cloned;
        }

        #region 玩法数据
        public bool IsMonsterBoss;
        /// <summary>
        /// Being readonly, only a constructor can set it; the id constructor sets Rare.N.
        /// </summary>
        public readonly Rare Qulity;
        #endregion

        #region 备用

        /// <summary>
        /// Zero or below leaves the PlayerPrefs choice in effect for Character.
        /// </summary>
        public int CharacterIndex;
        public RuneData Rune1;
        public RuneData Rune2;
        public EquipData Equip1;
        public EquipData Equip2;
        #endregion
    }
}
