/*
 * Describes a hero by combining a configuration entry with an optional per-player HeroData record.
 * The constructors copy a config from Game.GameGloble.MapHeroConfigs through ApplyConfig. The
 * computed properties then read Data (level, star, equips, runes) and global game settings to
 * derive stats, unlocked characters, the current skill and talent tier, and display strings. When
 * Data is null, the stat getters fall back to the Source values, and the skill and talent getters
 * fall back to tier 0. Skill strings of the form name:value flow from CurSkill and equipment into
 * Skill, then into GetAllSkillInfo, which sums values per name for lookups and for
 * GetAllSkillDetails.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Linq;
using Assets.zScripts;

namespace Game.Model {

    /// <summary>
    /// Instances built from an id have no Data and act as the base template, while instances built
    /// from HeroData reflect one owned hero's progress.
    /// </summary>
    public class HeroDefine {
        public string CharacterStr {
            get {
                // Joins the Characters list with commas, for example two entries give "A,B".
                return ModelHelper.Combine(Characters, ",");
            }
        }
        /// <summary>
        /// Holds the per-tier skill and talent tables; ApplyConfig shares the config's reference
        /// rather than copying it.
        /// </summary>
        public HeroLvInfoDefine LvInfoDefine;
        public string TalentDes {
            get {
                // LvInfoDefine.TalentDes is used as a composite format string with up to four
                // placeholders, {0} to {3}.
                string result = LvInfoDefine.TalentDes;
                // Any placeholder without a current talent value is filled with "0".
                // CurTalentValue must therefore hold at most four entries, or vals[i] goes out of
                // range.
                var vals = new string[] { "0", "0", "0", "0" };
                List<int> curVals = CurTalentValue;
                for (int i = 0; i < curVals.Count; i++) {
                    vals[i] = $"<color=#00ff00ff>{curVals[i]}</color>";
                }
                result = string.Format(result, vals[0], vals[1], vals[2], vals[3]);
                // Each piece returned by GetStringSplit must be at least five characters long,
                // because the first five are treated as a heading and coloured separately.
                List<string> allSplit = GameHelp.GetStringSplit(result);
                var sb = new StringBuilder();
                var curIndex = -1;
                foreach (string item in allSplit) {
                    curIndex++;
                    var numStr = item.Substring(0, 5);
                    var des = item.Substring(5, item.Length - 5);
                    var newStr = $"<color=#FFAA00FF>{numStr}</color>" + des;
                    // The last piece gets no trailing line break, so the result does not end with
                    // an empty line.
                    if (curIndex == allSplit.Count - 1) sb.Append(newStr);
                    else sb.AppendLine(newStr);
                }
                return sb.ToString();
            }
        }
        List<List<string>> SourceSkill {
            get {
                // Builds a new outer list on each call, but the five inner lists are the
                // LvInfoDefine references. Because IndexOf on these lists compares references,
                // CurSkillIndex still finds the matching tier.
                return new List<List<string>>() { LvInfoDefine.Skill0, LvInfoDefine.Skill1, LvInfoDefine.Skill2, LvInfoDefine.Skill3, LvInfoDefine.Skill4 };
            }
        }

        public bool AttackIsMagic;
        [ILRuntime.LitJson.JsonIgnore]
        public HeroData Data;
        /// <summary>
        /// The count scales linearly with castle level up to MaxRecruitCount. For example, castleLv
        /// 4, MaxRecruitCount 10 and MaxCastleLv 8 give floor(40/8) = 5 before any random change.
        /// </summary>
        public int GetCurRecruitCount(float castleLv, bool useRandom = true) {
            var maxCastleLv = Game.GameGloble.Data.GetGame().MaxCastleLv;
            // A configured maximum of zero is treated as 1, which avoids dividing by zero.
            if (maxCastleLv == 0) {
                maxCastleLv = 1;
            }
            int curCount = Mathf.FloorToInt((castleLv * MaxRecruitCount) / maxCastleLv);
            if (useRandom) {
                // The random spread is looked up per rarity, using the Rare enum's integer value
                // as the index. A spread of zero or less turns off the random part.
                int ran = Game.GameGloble.Data.GetGame().StageRanomFactor[(int)Rare];
                if (ran > 0) {
                    // A higher castle widens the spread. With ran 2 and castleLv 4, castleAdd is 2
                    // and ran becomes 4. UnityEngine.Random.Range with int arguments then picks
                    // from -4 to 3, since its upper bound is exclusive.
                    int castleAdd = Mathf.RoundToInt((castleLv) / 2f);
                    ran += castleAdd;
                    int add = UnityEngine.Random.Range(-ran, ran);
                    curCount += add;
                }
            }
            // The result is never below 1, even after a large negative random change.
            if (curCount < 1) {
                curCount = 1;
            }
            return curCount;
        }

        /// <summary>
        /// Collects only the non-null, non-empty TalentVal lists, in order. If a list in the middle
        /// is empty, later tiers shift down one index, so a hero's Grow tier needs that many
        /// non-empty lists for the indexing in CurTalentValue to hold.
        /// </summary>
        public List<List<int>> TalentValues {
            get {
                List<List<int>> result = new List<List<int>>();
                TryAddList(result, LvInfoDefine.TalentVal0);
                TryAddList(result, LvInfoDefine.TalentVal1);
                TryAddList(result, LvInfoDefine.TalentVal2);
                TryAddList(result, LvInfoDefine.TalentVal3);
                TryAddList(result, LvInfoDefine.TalentVal4);
                return result;
            }
        }
        private void TryAddList(List<List<int>> valsCollection, List<int> vals) {
            if (vals != null && vals.Count > 0) valsCollection.Add(vals);
        }
        /// <summary>
        /// Graphic values are copied from the config and are not used by any calculation in this
        /// class.
        /// </summary>
        public int GraphicAtk;
        public int GraphicLive;
        public int GraphicMove;
        public int GraphicAssist;
        public int GraphicMagic;
        /// <summary>
        /// The Max values are targets that the level bonus grows toward. The Source values are the
        /// level-0 base used when there is no Data.
        /// </summary>
        public int MaxHp;
        public int MaxAtk;
        public int MaxPower;
        public int MaxDef;
        public int MaxSpd;
        public int SourceHp;
        public int SourceAtk;
        public int SourcePower;
        public int SourceDef;
        public int SourceSpd;
        [ILRuntime.LitJson.JsonIgnore]
        public int Atk {
            get {
                if (Data == null) return SourceAtk;
                int star = Data.Star;
                int lv = Data.Lv;
                // The star bonus is a fraction of MaxAtk taken from HeroStarAdd. Data.Star must be
                // a valid index into that array.
                float starAdd = MaxAtk * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                // The level bonus moves linearly from SourceAtk toward MaxAtk. The cast to float
                // makes the division fractional, so the truncation only happens at the final int
                // cast.
                float lvAdd = (float)(MaxAtk - SourceAtk) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var equip1Atk = 0;
                var equip2Atk = 0;
                var rune1Atk = 0;
                var rune2Atk = 0;
                if (Data.Equip1 != null) equip1Atk = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Atk];
                if (Data.Equip2 != null) equip2Atk = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Atk];
                if (Data.Rune1 != null) rune1Atk = ModelHelper.GetRunePro(Data.Rune1)[ProType.Atk];
                if (Data.Rune2 != null) rune2Atk = ModelHelper.GetRunePro(Data.Rune2)[ProType.Atk];
                return (int)(SourceAtk + starAdd + lvAdd +
                            equip1Atk + equip2Atk + rune1Atk + rune2Atk);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int BaseAtk {
            get {
                if (Data == null) return SourceAtk;
                int star = Data.Star;
                int lv = Data.Lv;
                float starAdd = MaxAtk * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                float lvAdd = (float)(MaxAtk - SourceAtk) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                return (int)(SourceAtk + starAdd + lvAdd);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int EquipAtk {
            get {
                if (Data == null) return 0;
                var equip1Atk = 0;
                var equip2Atk = 0;
                var rune1Atk = 0;
                var rune2Atk = 0;
                if (Data.Equip1 != null) equip1Atk = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Atk];
                if (Data.Equip2 != null) equip2Atk = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Atk];
                if (Data.Rune1 != null) rune1Atk = ModelHelper.GetRunePro(Data.Rune1)[ProType.Atk];
                if (Data.Rune2 != null) rune2Atk = ModelHelper.GetRunePro(Data.Rune2)[ProType.Atk];
                return equip1Atk + equip2Atk + rune1Atk + rune2Atk;
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int Def {
            get {
                if (Data == null) return SourceDef;
                int star = Data.Star;
                int lv = Data.Lv;
                float starAdd = MaxDef * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                float lvAdd = (float)(MaxDef - SourceDef) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var equip1Def = 0;
                var equip2Def = 0;
                var rune1Def = 0;
                var rune2Def = 0;
                if (Data.Equip1 != null) equip1Def = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Def];
                if (Data.Equip2 != null) equip2Def = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Def];
                if (Data.Rune1 != null) rune1Def = ModelHelper.GetRunePro(Data.Rune1)[ProType.Def];
                if (Data.Rune2 != null) rune2Def = ModelHelper.GetRunePro(Data.Rune2)[ProType.Def];
                return (int)(SourceDef + starAdd + lvAdd +
                            equip1Def + equip2Def + rune1Def + rune2Def);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int Spd {
            get {
                if (Data == null) return SourceSpd;
                int star = Data.Star;
                int lv = Data.Lv;
                float starAdd = MaxSpd * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                float lvAdd = (float)(MaxSpd - SourceSpd) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var equip1Spd = 0;
                var equip2Spd = 0;
                var rune1Spd = 0;
                var rune2Spd = 0;
                if (Data.Equip1 != null) equip1Spd = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Spd];
                if (Data.Equip2 != null) equip2Spd = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Spd];
                if (Data.Rune1 != null) rune1Spd = ModelHelper.GetRunePro(Data.Rune1)[ProType.Spd];
                if (Data.Rune2 != null) rune2Spd = ModelHelper.GetRunePro(Data.Rune2)[ProType.Spd];
                return (int)(SourceSpd + starAdd + lvAdd +
                            equip1Spd + equip2Spd + rune1Spd + rune2Spd);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int Power {
            get {
                if (Data == null) return SourcePower;
                int star = Data.Star;
                int lv = Data.Lv;
                float starAdd = MaxPower * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                float lvAdd = (float)(MaxPower - SourcePower) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                var equip1Power = 0;
                var equip2Power = 0;
                var rune1Power = 0;
                var rune2Power = 0;
                if (Data.Equip1 != null) equip1Power = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Magic];
                if (Data.Equip2 != null) equip2Power = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Magic];
                if (Data.Rune1 != null) rune1Power = ModelHelper.GetRunePro(Data.Rune1)[ProType.Magic];
                if (Data.Rune2 != null) rune2Power = ModelHelper.GetRunePro(Data.Rune2)[ProType.Magic];
                return (int)(SourcePower + starAdd + lvAdd +
                            equip1Power + equip2Power + rune1Power + rune2Power);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public List<Character> CurCanUseCharacters {
            get {
                // Returns the first CurCharactCount entries of Characters, so later characters
                // unlock in list order.
                var result = new List<Character>();
                var count = CurCharactCount;
                for (int i = 0; i < count; i++) {
                    result.Add(Characters[i]);
                }
                return result;
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int CurCharactCount {
            get {
                // Every hero starts with one usable character. Without Data, only that one is
                // counted.
                int result = 1;
                if (Data == null) return result;
                var curLv = Data.Lv;
                // The number of thresholds checked depends on how many characters the hero has,
                // and each one that is met adds one. Four characters use HeroStepUnlockChess[0] to
                // [2], three use [1] and [2], two use [2], and any other count stays at 1. For
                // example, with three characters and a level that reaches [1] but not [2], the
                // result is 2.
                switch (Characters.Count) {
                    case 4:
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[0]) result++;
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[1]) result++;
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[2]) result++;
                        break;
                    case 3:
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[1]) result++;
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[2]) result++;
                        break;
                    case 2:
                        if (curLv >= Game.GameGloble.Data.GetGame().HeroStepUnlockChess[2]) result++;
                        break;
                    default:
                        break;
                }
                return result;
            }
        }
        /// <summary>
        /// Extra skill values keyed by skill name. This class only initialises the dictionary, and
        /// GetAllSkillDetails takes its extra values as a parameter instead.
        /// </summary>
        public Dictionary<string, int> ExSkill = new Dictionary<string, int>();
        /// <summary>
        /// Builds a comma-separated list of the levels at which the skill tier rises for this Grow
        /// grade, each followed by the 级 suffix. S lists all four thresholds, A the last three, B
        /// the last two and C only the last. Any other grade returns an empty string.
        /// </summary>
        public string GetGrowSkillInfo() {
            var heroLvs = Game.GameGloble.Data.GetGame().HeroStepLvupSkill;
            string result = "";
            switch (Grow) {
                case "S":
                    result = string.Format("{0}级,{1}级,{2}级,{3}级", heroLvs[0], heroLvs[1], heroLvs[2], heroLvs[3]);
                    break;
                case "A":
                    result = string.Format("{0}级,{1}级,{2}级", heroLvs[1], heroLvs[2], heroLvs[3]);
                    break;
                case "B":
                    result = string.Format("{0}级,{1}级", heroLvs[2], heroLvs[3]);
                    break;
                case "C":
                    result = string.Format("{0}级", heroLvs[3]);
                    break;
            }
            return result;
        }
        public string GetGrowTalentInfo() {
            // Uses the same layout as GetGrowSkillInfo, but reads the HeroStepLvupTalent
            // thresholds.
            var heroLvs = Game.GameGloble.Data.GetGame().HeroStepLvupTalent;
            string result = "";
            switch (Grow) {
                case "S":
                    result = string.Format("{0}级,{1}级,{2}级,{3}级", heroLvs[0], heroLvs[1], heroLvs[2], heroLvs[3]);
                    break;
                case "A":
                    result = string.Format("{0}级,{1}级,{2}级", heroLvs[1], heroLvs[2], heroLvs[3]);
                    break;
                case "B":
                    result = string.Format("{0}级,{1}级", heroLvs[2], heroLvs[3]);
                    break;
                case "C":
                    result = string.Format("{0}级", heroLvs[3]);
                    break;
            }
            return result;
        }
        [ILRuntime.LitJson.JsonIgnore]
        public List<int> CurTalentValue {
            get {
                int lv = 0;
                // Without Data, or for grade D, the first tier is returned. TalentValues must
                // therefore contain at least one list.
                if (Data == null) return TalentValues[0];
                if (Grow == "D") return TalentValues[0];
                lv = Data.Lv;
                switch (Grow) {
                    case "S":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) return TalentValues[4];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) return TalentValues[3];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[1]) return TalentValues[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[0]) return TalentValues[1];
                        else return TalentValues[0];
                    case "A":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) return TalentValues[3];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) return TalentValues[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[1]) return TalentValues[1];
                        else return TalentValues[0];
                    case "B":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) return TalentValues[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) return TalentValues[1];
                        else return TalentValues[0];
                    case "C":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) return TalentValues[1];
                        else return TalentValues[0];
                    default:
                        return TalentValues[0];
                }
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public List<string> CurSkill {
            get {
                int lv = 0;
                if (Data == null) return SourceSkill[0];
                if (Grow == "D") return SourceSkill[0];
                lv = Data.Lv;
                switch (Grow) {
                    case "S":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) return SourceSkill[4];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) return SourceSkill[3];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[1]) return SourceSkill[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[0]) return SourceSkill[1];
                        else return SourceSkill[0];
                    case "A":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) return SourceSkill[3];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) return SourceSkill[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[1]) return SourceSkill[1];
                        else return SourceSkill[0];
                    case "B":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) return SourceSkill[2];
                        else if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) return SourceSkill[1];
                        else return SourceSkill[0];
                    case "C":
                        if (lv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) return SourceSkill[1];
                        else return SourceSkill[0];
                    default:
                        return SourceSkill[0];
                }
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int CurSkillIndex {
            get {
                // Finds the tier by reference, so the result is 0 to 4 as long as the five Skill
                // lists are distinct objects.
                return SourceSkill.IndexOf(CurSkill);
            }
        }
        /// <summary>
        /// Predicts which skill tier a given level would give, without using Data. Grade D and
        /// unknown grades stay at tier 0.
        /// </summary>
        public int GetCurSkillIndex(int lv) {
            var tmpLv = lv;
            List<string> curSkill = SourceSkill[0];
            switch (Grow) {
                case "S":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) curSkill = SourceSkill[4];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) curSkill = SourceSkill[3];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[1]) curSkill = SourceSkill[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[0]) curSkill = SourceSkill[1];
                    break;
                case "A":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) curSkill = SourceSkill[3];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) curSkill = SourceSkill[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[1]) curSkill = SourceSkill[1];
                    break;
                case "B":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) curSkill = SourceSkill[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[2]) curSkill = SourceSkill[1];
                    break;
                case "C":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupSkill[3]) curSkill = SourceSkill[1];
                    break;
                default:
                    break;
            }
            return SourceSkill.IndexOf(curSkill);
        }
        /// <summary>
        /// Predicts the talent tier for a given level, using the same rules as CurTalentValue.
        /// Because TalentValues drops empty lists, the returned index counts only the non-empty
        /// tiers.
        /// </summary>
        public int GetCurTalentIndex(int lv) {
            var tmpLv = lv;
            List<int> curValue = TalentValues[0];
            switch (Grow) {
                case "S":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) curValue = TalentValues[4];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) curValue = TalentValues[3];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[1]) curValue = TalentValues[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[0]) curValue = TalentValues[1];
                    break;
                case "A":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) curValue = TalentValues[3];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) curValue = TalentValues[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[1]) curValue = TalentValues[1];
                    break;
                case "B":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) curValue = TalentValues[2];
                    else if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[2]) curValue = TalentValues[1];
                    break;
                case "C":
                    if (tmpLv >= Game.GameGloble.Data.GetGame().HeroStepLvupTalent[3]) curValue = TalentValues[1];
                    break;
                default:
                    break;
            }
            return TalentValues.IndexOf(curValue);
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int CurTalentIndex {
            get {
                return TalentValues.IndexOf(CurTalentValue);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public string[] Skill {
            get {
                var allSkill = new string[12];
                allSkill[0] = "";
                allSkill[1] = "";
                allSkill[2] = "";
                allSkill[3] = "";
                allSkill[4] = "";
                allSkill[5] = "";
                allSkill[6] = "";
                allSkill[7] = "";
                allSkill[8] = "";
                allSkill[9] = "";
                allSkill[10] = "";
                allSkill[11] = "";
                // CurSkill is re-evaluated on each pass through this loop. It must have at most
                // six entries, or it runs into the equipment slots.
                for (int i = 0; i < CurSkill.Count; i++) {
                    allSkill[i] = CurSkill[i];
                }
                if (Data != null) {
                    if (Data.Equip1 != null) {
                        var getSkill = ModelHelper.GetEquipSkill(Data.Equip1);
                        for (int i = 0; i < getSkill.Count; i++) {
                            // Equip1 skills start at slot 6. A third skill would overwrite
                            // Equip2's first slot, because there is no bounds check here.
                            allSkill[i + 6] = getSkill[i];
                        }
                    }
                    if (Data.Equip2 != null) {
                        var getSkill = ModelHelper.GetEquipSkill(Data.Equip2);
                        for (int i = 0; i < getSkill.Count; i++) {
                            allSkill[i + 8] = getSkill[i];
                        }
                    }
                    if (Data.Rune1 != null) allSkill[10] = ModelHelper.GetRuneSkill(Data.Rune1);
                    if (Data.Rune2 != null) allSkill[11] = ModelHelper.GetRuneSkill(Data.Rune2);
                }
                return allSkill;
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int Hp {
            get {
                return BaseHp + EquipHp;
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int BaseHp {
            get {
                // Uses the same base, star and level formula as BaseAtk, applied to the Hp values.
                if (Data == null) return SourceHp;
                int star = Data.Star;
                int lv = Data.Lv;
                float starAdd = MaxHp * Game.GameGloble.Data.GetGame().HeroStarAdd[star];
                float lvAdd = (float)(MaxHp - SourceHp) * lv / Game.GameGloble.Data.GetGame().MaxHeroLv;
                return (int)(SourceHp + starAdd + lvAdd);
            }
        }
        [ILRuntime.LitJson.JsonIgnore]
        public int EquipHp {
            get {
                if (Data == null) return 0;
                var equip1 = 0;
                var equip2 = 0;
                // Only the two equips add HP; rune values are not read here.
                if (Data.Equip1 != null) equip1 = ModelHelper.GetEquipPro(Data.Equip1)[ProType.Hp];
                if (Data.Equip2 != null) equip2 = ModelHelper.GetEquipPro(Data.Equip2)[ProType.Hp];
                return equip1 + equip2;
            }
        }
        /// <summary>
        /// Returns the summed value for a skill name, or -1 if the hero does not have it. This
        /// keeps "absent" apart from a present skill whose value is 0.
        /// </summary>
        public int GetSkillValWithName(string ms) {
            var all = GetAllSkillInfo();
            return all.ContainsKey(ms) ? all[ms] : -1;
        }
        /// <summary>
        /// Turns each non-empty skill string into a name and value and sums the values for repeated
        /// names. For example, "Fire:3" and "Fire:2" give Fire = 5, and "Guard" alone gives Guard =
        /// 0.
        /// </summary>
        public Dictionary<string, int> GetAllSkillInfo() {
            var result = new Dictionary<string, int>();
            var curSkill = GetCurSkillStr();
            foreach (var getSkill in curSkill) {
                var skillVal = 0;
                var jb = getSkill.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                var skillKey = jb[0];
                // A value is used only when a second part exists and GameHelp.StrIsInt accepts it;
                // otherwise the skill counts as 0.
                if (jb.Count > 1 && GameHelp.StrIsInt(jb[1])) {
                    skillVal = System.Convert.ToInt32(jb[1]);
                }
                if (result.ContainsKey(skillKey)) result[skillKey] += skillVal;
                else result.Add(skillKey, skillVal);
            }
            return result;
        }
        public List<string> GetCurSkillStr() {
            // Drops the empty slots of Skill, so the result keeps the slot order of the filled
            // entries.
            return Skill.ToList().Where(p => !string.IsNullOrEmpty(p)).ToList();
        }

        /// <summary>
        /// Gathers the strings from all five skill tiers, not just the current one. The same skill
        /// name can therefore appear more than once.
        /// </summary>
        private List<string> GetAllSkillStr() {
            var result = new List<string>();
            foreach (var item in SourceSkill) {
                foreach (var jb in item) {
                    if (!string.IsNullOrEmpty(jb)) result.Add(jb);
                }
            }
            return result.ToList();
        }
        public List<string> GetCurSkillName() {
            // Keeps only the part before the first colon of each current skill string.
            return GetCurSkillStr()
                .Select(getSkill => getSkill.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries).ToArray())
                .Select(skill => skill[0]).ToList();
        }
        public List<string> GetAllSkillName() {
            var allSkill = GetAllSkillStr();
            var result = new List<string>();
            foreach (var item in allSkill) {
                var tmp = item.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries).ToArray();
                // An entry made only of colons splits into nothing. The error is logged and the
                // names collected so far are returned, so later entries are skipped.
                if (tmp.Length == 0) {
                    Debug.LogError($"这个技能出问题了:{Name} =>:{item}");
                    return result;
                }
                result.Add(tmp[0]);
            }
            return result;
        }

        /// <summary>
        /// Produces display text for each skill, keyed by name. Skills with a positive value get a
        /// "[value]" suffix, and the "{val}" placeholder in the description is replaced by the
        /// coloured value. For example, Fire = 5 with the description "deal {val} damage" gives the
        /// key "Fire[5]" and the text "deal &lt;color=#ffffff&gt;5&lt;/color&gt; damage".
        /// </summary>
        public Dictionary<string, string> GetAllSkillDetails(Dictionary<string, int> exSkill, string valColor = "#ffffff") {
            var result = new Dictionary<string, string>();
            // GetAllSkillInfo builds a new dictionary on each call, so merging exSkill below does
            // not change the hero. Extra values add to a skill the hero already has, or introduce
            // a new one.
            var heroSkill = GetAllSkillInfo();
            foreach (var kvp in exSkill) {
                var key = kvp.Key;
                var value = kvp.Value;
                if (heroSkill.ContainsKey(key))
                    heroSkill[key] += value;
                else
                    heroSkill.Add(key, value);
            }
            foreach (var kvp in heroSkill) {
                var skillDes = kvp.Key;
                // Skills with no entry in MapSkillConfigsUseName are left out of the result.
                if (!Game.GameGloble.MapSkillConfigsUseName.ContainsKey(skillDes)) {
                    continue;
                }
                var skillValue = kvp.Value;
                var key = skillDes;
                // If a description has no "val" text, the value is set to 0. Its key then gets no
                // suffix, and the description is shown unchanged.
                if (Game.GameGloble.MapSkillConfigsUseName.ContainsKey(skillDes) &&
                !Game.GameGloble.MapSkillConfigsUseName[skillDes].Des.Contains("val")) {
                    skillValue = 0;
                }
                if (skillValue > 0) key += $"[{skillValue}]";
                string val = Game.GameGloble.MapSkillConfigsUseName[skillDes].Des;
                val = val.Replace("{val}", $"<color={valColor}>{skillValue}</color>");
                result.Add(key, val);
            }
            return result;
        }
        public Race Country;
        public Rare Rare;
        public string GuidId = "";
        public string ExName = "";
        public string Name = "";
        public string ImageId = "";
        public List<FightRace> MyFightRace = new List<FightRace>();
        public int RecruitCoin;
        public int MaxRecruitCount;
        public int RecruitDiamond;
        public GoodsType GoodsType;
        public int GoodsCost;
        public int LimitLv;
        public int LimitChapter;
        public int LimitStage;
        public int FoodCost;
        public string Grow = "";
        public Character Type;
        public Rare RuneLimit;
        public RuneType RuneType1;
        public RuneType RuneType2;
        public EquipType EquipType1;
        public EquipType EquipType2;
        public string TypeHit = "";
        public string TypeHurt = "";
        public string AttackType = "";
        public List<Character> Characters = new List<Character>();
        public int Index;
        public string Des = "";
        /// <summary>
        /// Stores data before checking the config, so a failed lookup still leaves Data set but
        /// config fields at their defaults. A null Data, an empty GuidId or an unknown GuidId each
        /// log an error and stop early.
        /// </summary>
        public HeroDefine(HeroData data) {
            Data = data;
            if (Data == null) {
                Debug.LogError("HeroDefine : data is null");
                return;
            }
            if (string.IsNullOrEmpty(Data.GuidId)) {
                Debug.LogError($"HeroDefine : guid is null");
                return;
            }
            if (!Game.GameGloble.MapHeroConfigs.ContainsKey(Data.GuidId)) {
                Debug.LogError("找不到英雄:" + Data.GuidId);
                return;
            }
            var t = Game.GameGloble.MapHeroConfigs[Data.GuidId];
            // The config entry is the one keyed by this hero's GuidId in MapHeroConfigs.
            ApplyConfig(t);
        }

        /// <summary>
        /// Creates a template hero without Data, so stats return their Source values and tiers stay
        /// at 0. An empty or unknown id logs an error and leaves every field at its default.
        /// </summary>
        public HeroDefine(string id) {
            if(string.IsNullOrEmpty(id)) {
                Debug.LogError("new HeroDefine 传的id为空:");
                return;
            }
            HeroDefine temp;
            if ( !Game.GameGloble.MapHeroConfigs.TryGetValue(id, out temp) ) {
                Debug.LogError("找不到英雄:" + id);
                return;
            }
            ApplyConfig(temp);
        }

        /// <summary>
        /// Creates an empty instance with every field at its initialiser default and no config
        /// applied.
        /// </summary>
        public HeroDefine() { }
        /// <summary>
        /// Copies the config's values onto this instance. Lists and LvInfoDefine are assigned by
        /// reference, so changing them through one hero changes the shared config entry. Fields not
        /// assigned here, such as LimitLv, LimitChapter, LimitStage, Type and AttackType, keep
        /// their defaults.
        /// </summary>
        private void ApplyConfig(HeroDefine config) {
            this.Index = config.Index;
            this.GuidId = config.GuidId;
            this.Name = config.Name;
            this.ImageId = config.ImageId;
            this.Country = config.Country;
            this.ExName = config.ExName;
            this.Rare = config.Rare;
            this.TypeHit = config.TypeHit;
            this.TypeHurt = config.TypeHurt;
            this.GoodsCost = config.GoodsCost;
            this.GoodsType = config.GoodsType;
            this.FoodCost = config.FoodCost;
            this.RecruitCoin = config.RecruitCoin;
            this.Des = config.Des;
            this.AttackIsMagic = config.AttackIsMagic;
            this.Grow = config.Grow;
            this.MyFightRace = config.MyFightRace;
            this.RuneLimit = config.RuneLimit;
            this.Characters = config.Characters;
            this.RuneType1 = config.RuneType1;
            this.RuneType2 = config.RuneType2;
            this.EquipType1 = config.EquipType1;
            this.EquipType2 = config.EquipType2;
            this.LvInfoDefine = config.LvInfoDefine;
            this.SourceAtk = config.SourceAtk;
            this.SourceDef = config.SourceDef;
            this.SourceSpd = config.SourceSpd;
            this.SourcePower = config.SourcePower;
            this.SourceHp = config.SourceHp;

            this.MaxHp = config.MaxHp;
            this.MaxAtk = config.MaxAtk;
            this.MaxDef = config.MaxDef;
            this.MaxSpd = config.MaxSpd;
            this.MaxPower = config.MaxPower;

            this.GraphicAtk = config.GraphicAtk;
            this.GraphicLive = config.GraphicLive;
            this.GraphicMove = config.GraphicMove;
            this.GraphicAssist = config.GraphicAssist;
            this.GraphicMagic = config.GraphicMagic;

            // RecruitCoin is assigned a second time here with the same config value, so the result
            // matches the earlier assignment.
            this.RecruitCoin = config.RecruitCoin;
            this.MaxRecruitCount = config.MaxRecruitCount;
        }
    }
}
