/*
 * Tracks one hero's stats, unit count and animation during an adventure, and keeps a count label,
 * an HP slider and a Spine skeleton in step with them. The constructor takes stats from a
 * HeroDefine built from HeroData and splits total HP evenly across StartCount units. Hp, SubHp and
 * AddHp work out how many units remain from the missing HP. Setting State plays the matching
 * animation, and GetCurSkill merges the hero's skills with those held by the current adventure
 * role.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.GameViewMgr;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.Model.Middle
{
    public class AdventureHeroMgr
    {
        private Text _desCount;
        private Slider _hpSlider;
        private HeroState _state;
        public Spine.Unity.SkeletonGraphic SkeletonGraphic;
        public HeroDefine Config;
        public HeroData Data;
        public Dictionary<string, int> CurSkills;
        
        public HeroState State
        {
            get { return _state; }
            set
            {
                _state = value;

                // Plays on Spine track 0. Idle loops, Hurt plays once and then queues a looping
                // Idle, Die plays once, and attack states change nothing here. The constructor
                // does not set SkeletonGraphic, so it must be assigned before Idle, Hurt or Die is
                // set.
                switch (value)
                {
                    case HeroState.Idle:
                        SkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true);
                        break;
                    case HeroState.Attack1:
                    case HeroState.Attack2:
                        break;
                    case HeroState.Hurt:
                        SkeletonGraphic.AnimationState.SetAnimation(0, "Hurt", false);
                        SkeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0);
                        break;
                    case HeroState.Die:
                        SkeletonGraphic.AnimationState.SetAnimation(0, "Die", false);
                        break;
                }
            }
        }


        public bool IsDead
        {
            get { return Hp <= 0; }
        }

        public int StartCount;
        public int DieCount
        {
            get { return StartCount - Count; }
        }
        private int _count;

        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                if (_desCount == null) return;
                // The label shows the number only when more than one unit remains, so 1 or 0
                // leaves it blank.
                if (_count > 1)
                {
                    _desCount.text = value + "";
                }
                else
                {
                    _desCount.text = "";
                }               
            }
        }
        
        public int Maxhp;
        private int _hp;
        private int _baseHp;
        private int _equipHp;

        private int _maxhp;
        public int BaseAtk;
        public int EquipAtk;
        public int Power;
        public int Def;
        public int Spd;

        public int PerHp
        {
            get
            {
                // A StartCount of 0 is stored as 1 so the division below cannot divide by zero.
                // The result uses integer division, so a Maxhp of 330 over 3 units gives 110.
                if (StartCount == 0)
                {
                    StartCount = 1;
                }
                return Maxhp / StartCount;
            }
        }

        public int Hp
        {
            get { return _hp; }
            set
            {
                value = Mathf.Clamp(value, 0, Maxhp);
                // Count is recomputed only when HP does not rise. With Maxhp 300, StartCount 3 and
                // a new HP of 150, (300-150)/100 = 1 unit is lost, so Count becomes 2.
                if (value <= _hp)
                {
                    var subCount = (Maxhp - value) / PerHp;
                    Count = StartCount - subCount;
                }

                _hp = value;
                if (_hpSlider != null)
                {
                    _hpSlider.value = value;
                }
            }
        }

        public void SubHp(int subHp)
        {
            var sub = subHp;
            Hp -= sub;
            // This repeats the setter's formula so that Count also follows a negative subHp that
            // raises HP, a case the setter skips.
            var subCount = (Maxhp - Hp) / PerHp;
            var countNow = StartCount - subCount;            
            Count = countNow;
        }
        
        public AdventureHeroMgr(HeroData data,Text desCount, Slider hpSlider)
        {
            Data = data;
            _desCount = desCount;
            _hpSlider = hpSlider;

            Config = new HeroDefine(data);
            CurSkills = new Dictionary<string, int>();
            CurSkills = Config.GetAllSkillInfo();
            BaseAtk = Config.BaseAtk;
            EquipAtk = Config.EquipAtk;
            Def = Config.Def;
            Power = Config.MaxPower;
            Spd = Config.Spd;    
            
            
            Maxhp = data.Count * Config.BaseHp + Config.EquipHp;
            
            // Hp is set before StartCount. Because _hp starts at 0, a positive Maxhp skips the
            // setter's count recalculation, and Count is assigned directly below.
            Hp = Maxhp;
            Count = data.Count;
            StartCount = data.Count;
        }
        
        public void AddHp(int val, bool allowAddCount = false)
        {
            // With allowAddCount, healing can restore lost units. With Maxhp 300, StartCount 3 and
            // Hp 50, adding 120 gives 170, and (300-170)/100 = 1, so Count rises from 1 to 2. A
            // dead hero is first returned to Idle.
            if (allowAddCount)
            {
                if (IsDead)
                {
                    State = HeroState.Idle;
                }
                Hp += val;
                Hp = Mathf.Min(Hp, Maxhp);
                var perHp = PerHp;
                var subCount = (Maxhp - Hp) / perHp  ;
                Count = StartCount - subCount;
            }
            else
            {
                // Without allowAddCount, healing is capped at the full HP of the surviving units,
                // so Count 1 with PerHp 100 caps Hp at 100.
                var maxhp = Count * PerHp;
                if (Hp + val > maxhp)
                {
                    Hp = maxhp;
                }
                else
                {
                    Hp += val;
                }
            }
        }

        public void ClearData()
        {
            // After this, Count and Hp still work without touching the UI because their setters
            // check for null, but State and GetCurSkill rely on SkeletonGraphic and Config.
            Config = null;
            Data = null;
            SkeletonGraphic = null;
            _desCount = null;
            _hpSlider = null;
        }

        public Dictionary<string, int> GetCurSkill()
        {
            var CurAllSkills = new Dictionary<string, int>();

            foreach (var s in CurSkills)
                {
                    if (CurAllSkills.ContainsKey(s.Key)) CurAllSkills[s.Key] += s.Value;
                    else CurAllSkills.Add(s.Key, s.Value);
                }
            // Adds the skills of the first role entry whose Id equals Config.GuidId and sums
            // values for shared keys, so {A:2} plus {A:1, B:3} gives {A:3, B:3}. CurSkills itself
            // stays unchanged.
            var curAllSkills1 = AdventureViewMgr.Instance.CurAdRole.AdRoleData.AdSkillAndPro.FirstOrDefault(p=>p.Id == Config.GuidId);
        if (curAllSkills1 != null)
                {
                    foreach (var s in curAllSkills1.SkillInfo)
                    {
                        if (CurAllSkills.ContainsKey(s.Key)) CurAllSkills[s.Key] += s.Value;
                        else CurAllSkills.Add(s.Key, s.Value);
                    }
                }

            return CurAllSkills;
        }
    }
}
