/*
 * Holds a map monster's stats and spine graphic. HP is treated as a stack of units of PerHp each:
 * Count is derived from the HP already lost, IsDead from Hp reaching zero, and AddHp uses both to
 * limit healing.
 */
using System.Collections.Generic;
using Game.Model;
using Spine.Unity;
using UnityEngine;

namespace HotFix_Project.Adventure
{
    public class AdventureMonsterData
    {
        public HeroDefine Config;
        public string SourceName;
        public string Id;
        public int Lv;
        public int BaseAtk;
        public int EquipAtk;
        public int Def;
        public int Power;
        public int Spd;
        public int PerHp;
        public int MaxHp;
        //当前的技能词典,key:技能ID,value:技能等级
        public Dictionary<string, int> CurSkills;
        int hp;
        /// <summary>
        /// The setter clamps negative values to 0, so damage that overshoots leaves Hp at exactly
        /// 0.
        /// </summary>
        public int Hp
        {
            get { return hp; }
            set
            {
                hp = value;
                if (hp<0)
                {
                    hp = 0;
                }
            }
        }

        public int StartCount;
        /// <summary>
        /// Whole units lost are the missing HP divided by PerHp with integer division, so PerHp
        /// must not be zero. Example: MaxHp 500, PerHp 100, StartCount 5, Hp 250 gives
        /// (500-250)/100 = 2 lost, so Count is 3. The result is never below 0.
        /// </summary>
        public int Count
        {
            get
            {
                var normalCount = (MaxHp - Hp) / PerHp;

                var curCount = StartCount - normalCount;
                if (curCount < 0)
                {
                    curCount = 0;
                }
                return curCount;
            }
        }

        public bool IsDead
        {
            get { return Hp <= 0; }
        }

        public SkeletonGraphic SkeletonGraphic;

        //获得当前的技能
        public Dictionary<string, int> GetCurSkill()
        {
            return CurSkills;
        }

        //治疗和承受伤害
        public void AddHp(int val,bool allowFuHuo)
        {
            if (IsDead)
                return ;

            if (allowFuHuo)
            {
                Hp += val;
                Hp = Mathf.Min(Hp, MaxHp);
                return;
            }

            var curMaxHp = Count * PerHp;
            if (Hp + val > curMaxHp)
            {
                Hp = curMaxHp;
            }
            else
            {
                Hp += val;
            }
        }
    }
}
