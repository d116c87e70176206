/*
 * Plain data carriers for battle results. FightDataInfo pairs a name, text and colour for a UI
 * entry. HurtInfo gathers one hit's damage parts, counters and flags, plus the attacking and hurt
 * blanks. Only DamageUseCount computes anything.
 */
using UnityEngine;

namespace Game.Model
{
    public class FightDataInfo
    {
        public string InfoName;
        public string InfoString;
        public Color32 InfoColor;
    }
    
    [System.Serializable]
    public class HurtInfo
    {
        /// <summary>
        /// How many times the base Damage counts; the constructor defaults it to 1.
        /// </summary>
        public int Count;
        
        /// <summary>
        /// 普通伤害
        /// </summary>
        public int Damage;

        /// <summary>
        /// 装备伤害
        /// </summary>
        public int DamageEquip;

        /// <summary>
        /// 天赋特攻
        /// </summary>
        public int DamageTeGong;

        /// <summary>
        /// 攻击次数
        /// </summary>
        public int AttackCount;
    
        /// <summary>
        /// 杀死敌人数量
        /// </summary>
        public int KillCount;

        public int JvDaChuanTou;
        
        /// <summary>
        /// 是否是闪避
        /// </summary>
        public bool IsMiss;

        /// <summary>
        /// buff伤害
        /// </summary>
        public bool IsBuffDamage;

        /// <summary>
        /// 主目标
        /// </summary>
        public bool MainTarget;

        public bool GongJiYuanGe;
        public bool GongJiHuanXing;
        public bool GongJiGuanChuan;
        public bool CiYuanGongJi;
        public bool DontShanBi;

        public bool IsMagicAttack;
        public bool IsCritical;
        public bool IsGeDang;
        public bool IsRecover;
        public bool IsFanJi;
        public bool IsZhuanShouJiPo;

        /// <summary>
        /// 不复仇
        /// </summary>
        public bool DontFanji;

        /// <summary>
        /// 允许复活
        /// </summary>
        public bool AllowFuHuo;


        /// <summary>
        /// 不可复活
        /// </summary>
        public bool DontFuHuo;
        
        /// <summary>
        /// The blanks involved in this hit; the constructor leaves them null.
        /// </summary>
        public FightBlank Attacker;
        public FightBlank Hurter;

        public HurtInfo(int useCount = 1)
        {
            Count = useCount;
        }

        /// <summary>
        /// Base damage is multiplied by Count, but equipment damage is added only once. For
        /// example, Damage 100, Count 3 and DamageEquip 20 give 100 × 3 + 20 = 320.
        /// </summary>
        public int DamageUseCount
        {
            get { return Damage * Count + DamageEquip; }
        }
    }
}
