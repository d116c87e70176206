/*
 * Holds the adventure protagonist's saved state and pushes its changes to bound UI widgets and
 * listener lists. The Mp, MaxMp, Soul and TotalFoodCount properties, the widget fields and the
 * callback lists are marked JsonIgnore. As a result, the public backing fields such as _mp and
 * _soul carry the values through LitJson, while the setters clamp values and refresh TextMeshPro
 * texts and sliders. UpdateInfo, given an AdventureMover, records position and hero HP, ticks prop
 * cooldowns and fires the matching listeners. The rest adds props, souls, food, titles, hero
 * skills and stats. The treasure methods gather reward ids from titles, props, chapter rewards, a
 * full monster clear and GodBlessAction.
 */
using System;
using System.Collections.Generic;
using ILRuntime.LitJson;
using Game;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using Assets.zScripts;
using System.Linq;

namespace HotFix_Project.Model.Middle
{
    /// <summary>
    /// 冒险主角的数据信息，用于存储和主角相关的游戏数据
    /// </summary>
    public class AdventureRoleData
    {
        /// <summary>
        /// Widgets are bound from outside and may be null; each setter checks before writing to
        /// them.
        /// </summary>
        [JsonIgnore]
        public TextMeshProUGUI DesRoleMageValue;

        [JsonIgnore]
        public TextMeshProUGUI DesFood;

        [JsonIgnore]
        public TextMeshProUGUI DesSoul;

        [JsonIgnore]
        public Slider SliderRoleMp;

        [JsonIgnore]
        public Slider SliderRoleMpInFight;

        //玩家行走时，来检测背包道具是否发生改变
        [JsonIgnore]
        public List<Action<AdventureRoleData>> OnBagPropChange = new List<Action<AdventureRoleData>>();

        /// <summary>
        /// Fired by UpdateRoleHeroInfo after position and hero HP have been stored; null entries
        /// are skipped.
        /// </summary>
        [JsonIgnore]
        public List<System.Action<AdventureRoleData>> OnRoleInfoChange = new List<Action<AdventureRoleData>>();

        /// <summary>
        /// Written from the mover's seat coordinates on every UpdateInfo.
        /// </summary>
        public int CurPositionX;
        public int CurPositionY;

        //冒险中的幸运属性
        public int Luck = 0;

        /// <summary>
        /// Holds one entry per prop GuidId, since GetProp adds to an existing stack instead of
        /// adding a second one.
        /// </summary>
        public List<PropData> BagPropDatas = new List<PropData>();

        public List<RoleTitleData> RoleTitleDatas = new List<RoleTitleData>();

        public List<string> RoleFreeTitles = new List<string>();

        /// <summary>
        /// Keyed by hero config GuidId; each UpdateInfo overwrites the HP of every hero in the
        /// current adventure role.
        /// </summary>
        public Dictionary<string, int> StoreHerosHp = new Dictionary<string, int>();

        public List<int> MagicDamageAdd = new List<int> { 0, 0, 0, 0, 0 };//数字代表各种魔法伤害增加的具体数值

        /// <summary>
        /// Holds one AdSkillAndProInfo per Id, created on first use by AddHeroSkill or AddHeroPro.
        /// </summary>
        public List<AdSkillAndProInfo> AdSkillAndPro = new List<AdSkillAndProInfo>();

        /// <summary>
        /// Called by GetProp with the prop id and count, only when showAni is true and before the
        /// bag is changed.
        /// </summary>
        [JsonIgnore]
        public List<Action<AdventureRoleData, string, int>> OnGetProp = new List<Action<AdventureRoleData, string, int>>();

        /// <summary>
        /// Not saved; after loading, GetAllMagic rebuilds it from the saved LeanMagicId.
        /// </summary>
        [JsonIgnore]
        private List<RoleMagicDefine> MyMagic = new List<RoleMagicDefine>();
        public List<string> LeanMagicId = new List<string>();

        //增加额外吸收的灵魂
        [JsonIgnore]
        public int ExAddSoul;

        //增加额外收集的食物
        [JsonIgnore]
        public int ExAddFood;

        /// <summary>
        /// These are public so they are serialized; writing them directly bypasses the clamping and
        /// widget updates of the properties.
        /// </summary>
        public int _mp;
        public int _soul;
        public int _totalFoodCount;
        public int _maxMp;

        /// <summary>
        /// LeanMagicId stays free of duplicates, but MyMagic receives the given define on every
        /// call.
        /// </summary>
        public void LeanMagic(RoleMagicDefine magic)
        {
            if (!LeanMagicId.Contains(magic.GuidId))
                LeanMagicId.Add(magic.GuidId);
            MyMagic.Add(magic);
        }


        /// <summary>
        /// Adds a new RoleMagicDefine for each learned id not yet in MyMagic, then returns MyMagic
        /// itself, not a copy.
        /// </summary>
        public List<RoleMagicDefine> GetAllMagic()
        {
            foreach (var magicId in LeanMagicId)
            {
                if (!MyMagic.Exists(p => p.GuidId == magicId))
                {
                    MyMagic.Add(new RoleMagicDefine(magicId));
                }
            }
            return MyMagic;
        }

        //在冒险中的饥饿计数
        public  int OnHungryCount;

        /// <summary>
        /// Gives every collection a fresh empty instance and MagicDamageAdd its five zero slots, so
        /// a new object has no null lists.
        /// </summary>
        public AdventureRoleData()
        {
            LeanMagicId = new List<string>();
            RoleFreeTitles = new List<string>();
            BagPropDatas = new List<PropData>();
            RoleTitleDatas = new List<RoleTitleData>();
            OnBagPropChange = new List<Action<AdventureRoleData>>();
            OnRoleInfoChange = new List<Action<AdventureRoleData>>();
            StoreHerosHp = new Dictionary<string, int>();
            AdSkillAndPro = new List<AdSkillAndProInfo>();
            OnGetProp = new List<Action<AdventureRoleData, string, int>>();
            MyMagic = new List<RoleMagicDefine>();
            MagicDamageAdd = new List<int> { 0, 0, 0, 0, 0 };
        }

        /// <summary>
        /// Updates the text and the slider's maximum without checking whether they are active, and
        /// never lowers _mp to fit.
        /// </summary>
        [JsonIgnore]
        public int MaxMp
        {
            get { return _maxMp; }
            set
            {
                _maxMp = value;
                if (DesRoleMageValue != null)
                    DesRoleMageValue.text = string.Format("{0}/{1}", _mp, _maxMp);
                if (SliderRoleMp != null)
                    SliderRoleMp.maxValue = _maxMp;
            }
        }

        /// <summary>
        /// Raising Mp above MaxMp lifts MaxMp with it: with MaxMp 10, setting Mp to 12 makes MaxMp
        /// 12 and the text 12/12. There is no lower bound here.
        /// </summary>
        [JsonIgnore]
        public int Mp
        {
            get { return _mp; }
            set
            {
                _mp = value;
                if (_mp > MaxMp)
                    MaxMp = _mp;
                int maxMp = _maxMp;

                // Widgets inactive in the hierarchy are skipped and keep their old value until the
                // next set.
                if (DesRoleMageValue != null && DesRoleMageValue.gameObject.activeInHierarchy)
                    DesRoleMageValue.text = string.Format("{0}/{1}", _mp, maxMp);
                if (SliderRoleMp != null && SliderRoleMp.gameObject.activeInHierarchy)
                    SliderRoleMp.value = _mp;
                if (SliderRoleMpInFight != null && SliderRoleMpInFight.gameObject.activeInHierarchy)
                    SliderRoleMpInFight.value = _mp;
            }
        }

        //总食物
        [JsonIgnore]
        public int TotalFoodCount
        {
            get { return _totalFoodCount; }
            set
            {
                _totalFoodCount = value;
                // Negative totals clamp to zero: 3 food plus a change of -5 leaves 0.
                if (_totalFoodCount < 0)
                {
                    _totalFoodCount = 0;
                }
                if (DesFood != null)
                    DesFood.text = "" + _totalFoodCount;
            }
        }

        //魂数
        [JsonIgnore]
        public int Soul
        {
            get { return _soul; }
            set
            {
                // Uses the same floor as food, so Soul never stays below zero after a set.
                _soul = value;
                if (_soul < 0)
                {
                    _soul = 0;
                }
                if (DesSoul != null)
                    DesSoul.text = "" + _soul;
            }
        }
        
        /// <summary>
        /// Needs mover.CurSeat. Position and HP are stored and their listeners fired before prop
        /// cooldowns tick and the bag listeners run.
        /// </summary>
        public void UpdateInfo(AdventureMover mover)
        {
            UpdateRoleHeroInfo(mover.CurSeat.PosXy.x, mover.CurSeat.PosXy.y);
            UpdateBagProp();
        }
        
        private void UpdateRoleHeroInfo(int x, int y)
        {
            CurPositionX = x;
            CurPositionY = y;
            // Reads AdventureViewMgr.Instance.CurAdRole, so that instance and role must exist when
            // the role moves.
            foreach (AdventureHeroMgr item in AdventureViewMgr.Instance.CurAdRole.AdventureHeros)
            {
                var guid = item.Config.GuidId;
                var hp = item.Hp;
                // The indexer adds a new key or overwrites the old HP.
                StoreHerosHp[guid] = hp;
            }
            foreach (var on in OnRoleInfoChange)
            {
                if (on != null)
                    on(this);
            }
        }

        private void UpdateBagProp()
        {
            for (var index = BagPropDatas.Count - 1; index >= 0; index--)
            {
                PropData prop = BagPropDatas[index];
                // Each step lowers a positive cooldown by one and never below zero: CdUse 2
                // reaches 0 after two steps.
                if (prop.CdUse > 0)
                {
                    prop.CdUse--;
                    prop.CdUse = Mathf.Max(0, prop.CdUse);
                }
            }
            // The list is enumerated directly, so a listener that adds or removes listeners here
            // makes the foreach throw.
            foreach (var on in OnBagPropChange)
            {
                if (on != null)
                    on(this);
            }
        }

        /// <summary>
        /// Gets the prop.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="count">Count.</param>
        /// <param name="showAni">If set to <c>true</c> show animation.</param>
        public void GetProp(string id, int count = 1, bool showAni = true)
        {
            if (showAni)
            {
                foreach (var on in OnGetProp)
                {
                    if (on != null)
                        on(this, id, count);
                }
            }
            // A new stack starts with the given count, and an existing stack grows by the count
            // passed.
            var data = new PropData() { GuidId = id, Count = count };
            // Stacks match by GuidId; on a match the new PropData is dropped and only the count is
            // added.
            var temp = BagPropDatas.FirstOrDefault(p => p.GuidId == data.GuidId);
            if (temp != null)
            {
                temp.Count += count;
                return;
            }
            BagPropDatas.Add(data);
        }

        /// <summary>
        /// 改变灵魂数
        /// </summary>
        /// <param name="count">Count.</param>
        public void GetSoul(int count)
        {
            // A zero change returns before any message is logged.
            if (count == 0)
                return;
            if (count > 0)
            {
                // ExAddSoul acts as a percent bonus truncated toward zero. ExAddSoul 50 and count
                // 7 give 3.5, truncated to 3, so Soul rises by 10, while the message still reports
                // 7.
                var exCount = (int)(ExAddSoul * count * 0.01f); //灵魂增强道具
                Soul += count + exCount;
            }
            else
                Soul += count;

            // Spending is not scaled by the bonus, and the message shows the full amount even when
            // the setter clamps Soul at zero.
            if (count > 0)
                AdventureViewMgr.Instance.AddAdventureMessage(string.Format("搜集到了<color=lime>{0}</color>个灵魂", count));
            else
                AdventureViewMgr.Instance.AddAdventureMessage(string.Format("花费了<color=orange>{0}</color>个灵魂", Mathf.Abs(count)));
        }


        //改变食物数（也可以传负的减少食物）
        public void GetFood(int count)
        {
            if (count == 0)
                return;
            if (count > 0)
            {
                // This is the same percent bonus as for souls: ExAddFood 20 and count 4 give 0.8,
                // truncated to 0, so food rises by 4.
                var exCount = (int)(ExAddFood * count * 0.01f);
                TotalFoodCount += count + exCount;
            }
            else
                TotalFoodCount += count;

            if (count > 0)
                AdventureViewMgr.Instance.AddAdventureMessage(string.Format("获得了<color=lime>{0}</color>个食物", count));
            else
                AdventureViewMgr.Instance.AddAdventureMessage(string.Format("花费了<color=orange>{0}</color>个食物", Mathf.Abs(count)));
        }

        public void AddTitle(string id)
        {
            var temp = RoleTitleDatas.FirstOrDefault(p => p.GuidId == id);
            if (temp != null)
            {
                // An owned title goes up one level, capped at the number of entries in its
                // define's ActivateCost; a title at level 3 with three costs stays at 3.
                temp.Lv++;
                RoleTitleDefine define = new RoleTitleDefine(temp);
                //防止超出称号等级上限
                temp.Lv = Mathf.Min(temp.Lv, define.ActivateCost.Count);
                return;
            }
            // A title not yet owned is added as a new RoleTitleData for the id.
            RoleTitleDatas.Add(new RoleTitleData(id));
        }

        /// <summary>
        /// Values add up per hero id and skill name: two calls with value 2 for the same pair leave
        /// 4.
        /// </summary>
        public void AddHeroSkill(string id, string skillName, int skillVal)
        {
            var got = AdSkillAndPro.FirstOrDefault(p => p.Id == id);
            if (got == null)
            {
                got = new AdSkillAndProInfo(id);
                got.SkillInfo.Add(skillName, skillVal);
                AdSkillAndPro.Add(got);
                return;
            }
            if (got.SkillInfo.ContainsKey(skillName))
            {
                got.SkillInfo[skillName] += skillVal;
                return;
            }
            got.SkillInfo.Add(skillName, skillVal);
        }

        /// <summary>
        /// Creates the entry on first use; either way the value goes through
        /// AdSkillAndProInfo.AddPro.
        /// </summary>
        public void AddHeroPro(string id, BaseProType type, int val)
        {
            var got = AdSkillAndPro.FirstOrDefault(p => p.Id == id);
            if (got == null)
            {
                got = new AdSkillAndProInfo(id);
                got.AddPro(type, val);
                AdSkillAndPro.Add(got);
                return;
            }
            got.AddPro(type, val);
        }

        /// <summary>
        /// An id missing from the RoleTitleFree table logs an error and does nothing; an already
        /// owned id is ignored.
        /// </summary>
        public void GetFreeTitle(string titleId)
        {
            //获取称号后刷新派系技能
            RoleTitleFreeDefine define = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == titleId);
            if (define == null)
            {
                Debug.LogError(string.Format("找不到配置的中立称号:{0}", titleId));
                return;
            }
            if (!RoleFreeTitles.Contains(titleId))
            {
                // The title is added to the list before the title action runs and the role info is
                // stored locally, so the saved data includes it.
                RoleFreeTitles.Add(titleId);
                AdventureRoleMgr role = AdventureViewMgr.Instance.CurAdRole;
                FightRoleTitleAction.Instance.ActionNeutralTitle(role, titleId);
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                AdventureViewMgr.Instance.AddAdventureMessage(string.Format("获得了新的称号<color=lime>「{0}」</color>", define.Name));
            }
        }

        //获取各种宝藏信息
        public List<WinTreasuerInfo> GetTreasureInfo()
        {
            // Entries come in a fixed order: titles, bag props, the chapter finish reward, the
            // perfect clear reward, then the god's blessing.
            List<WinTreasuerInfo> list = new List<WinTreasuerInfo>();
            //称号宝藏
            foreach (var title in RoleFreeTitles)
            {
                var define = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == title);
                // Unlike GetWinTreasureIds, a title is listed whenever its define exists, even
                // with an empty GetTreasure.
                if (define != null)
                {
                    WinTreasuerInfo treasure = new WinTreasuerInfo();
                    treasure.Name = string.Format("{0}", define.Name);
                    treasure.Type = WinTreasureType.Title;
                    treasure.TargetTitleId = define.GuidId;
                    treasure.TreasuerId = define.GetTreasure;
                    list.Add(treasure);
                }
            }
            //道具宝藏
            foreach (var prop in BagPropDatas)
            {
                var itemDefine = GameGloble.Data.RoleProp.FirstOrDefault(p => p.GuidId == prop.GuidId);
                if(!string.IsNullOrEmpty(itemDefine?.GetTreasure))
                {
                    WinTreasuerInfo treasure = new WinTreasuerInfo();
                    treasure.Name = string.Format("{0}", itemDefine.Name);
                    // DragonTreasure is chosen only when the prop name equals this exact string;
                    // any other treasure prop is typed GetTreasure.
                    treasure.Type = itemDefine.Name== "龙王宝藏"? WinTreasureType.DragonTreasure : WinTreasureType.GetTreasure;
                    treasure.TreasuerId = itemDefine.GetTreasure;
                    list.Add(treasure);
                }
            }

            ChapterRewardsDefine define2 = AdventureViewMgr.Instance.CurChapterRewardsDefine;
            //通关宝藏
            WinTreasuerInfo treasure2 = new WinTreasuerInfo();
            treasure2.Name = "通关奖励";
            treasure2.Type = WinTreasureType.Finish;
            // The finish entry is always added, even when FinishTreasure is empty;
            // CurChapterRewardsDefine is dereferenced, so it must be set.
            treasure2.TreasuerId = define2.FinishTreasure;
            list.Add(treasure2);
            //完美通怪宝藏
            if (AdventureViewMgr.Instance.AllMonster.All(p => p.IsDead))
            {
                // Reached when every monster IsDead, which also holds when AllMonster is empty,
                // since All returns true for an empty sequence.
                WinTreasuerInfo treasure3 = new WinTreasuerInfo();
                treasure3.Name = "完美通怪";
                treasure3.Type = WinTreasureType.Perfect;
                treasure3.TreasuerId = define2.PerfectFinish;
                list.Add(treasure3);
            }
            //天神的恩惠宝藏
            var goldenFingerTreasure = GodBlessAction.Instance.GetTreasureId();
            // The god's blessing entry is added only for a non-empty id from GodBlessAction.
            if (!string.IsNullOrEmpty(goldenFingerTreasure))
            {
                WinTreasuerInfo treasure4 = new WinTreasuerInfo();
                treasure4.Name = "神的恩惠";
                treasure4.Type = WinTreasureType.GodBless;
                treasure4.TreasuerId = goldenFingerTreasure;
                list.Add(treasure4);
            }
            return list;
        }

        //获取胜利宝藏的ids
        public List<string> GetWinTreasureIds()
        {
            // Gathers the same sources as GetTreasureInfo as bare ids. It skips empty ids from
            // titles, props, the finish reward and the blessing, but adds PerfectFinish without
            // that check.
            List<string> ids = new List<string>();
            //称号宝藏
            foreach (var title in RoleFreeTitles)
            {
                var define = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == title);
                if (!string.IsNullOrEmpty(define?.GetTreasure))
                {
                    ids.Add(define.GetTreasure);
                }
            }
            //道具宝藏
            foreach (var prop in BagPropDatas)
            {
                var define = GameGloble.Data.RoleProp.FirstOrDefault(p => p.GuidId == prop.GuidId);
                if (!string.IsNullOrEmpty(define?.GetTreasure))
                {
                    ids.Add(define.GetTreasure);
                }
            }

            ChapterRewardsDefine define2 = AdventureViewMgr.Instance.CurChapterRewardsDefine;
            //章节宝藏
            if (!string.IsNullOrEmpty(define2.FinishTreasure))
            {
                ids.Add(define2.FinishTreasure);
            }
            //完美通怪宝藏
            if (AdventureViewMgr.Instance.AllMonster.All(p => p.IsDead))
            {
                ids.Add(define2.PerfectFinish);
            }
            //天神的恩惠宝藏
            var goldenFingerTreasure = GodBlessAction.Instance.GetTreasureId();
            if(!string.IsNullOrEmpty(goldenFingerTreasure))
            {
                ids.Add(goldenFingerTreasure);
            }
            return ids;
        }

        /// <summary>
        /// Removes the first entry with this id; an unknown id is a no-op.
        /// </summary>
        public void RemoveTitle(string id)
        {
            var temp = RoleTitleDatas.FirstOrDefault(p => p.GuidId == id);
            if (temp == null)
                return;
            RoleTitleDatas.Remove(temp);
        }

        /// <summary>
        /// Unbinds the MP text, food text and MP slider; DesSoul and SliderRoleMpInFight keep their
        /// references.
        /// </summary>
        public void Clear()
        {
            DesRoleMageValue = null;
            DesFood = null;
            SliderRoleMp = null;
        }
    }
}
