/*
 * Holds one fighting stack's combat state: a group of StartCount identical units sharing one
 * pooled Hp, plus per-round flags, talent and debuff markers, and stat modifiers. Stat setters
 * clamp their input. Once Text or Slider widgets are attached through the Bind methods, the
 * setters also push each new value to the UI, so bind before changing values if the display must
 * stay current. SubHp and AddHp keep Count, the number of surviving units, in line with Hp by
 * dividing damage taken by Maxhp / StartCount. Set Maxhp before Hp, because Hp is clamped to the
 * current Maxhp, which starts at 0.
 */
using System;
using System.Collections.Generic;
using Assets.zScripts;
using UnityEngine;
using UnityEngine.UI;
using HotFix_Project.Fight;
using Game;

namespace Game.Model
{
    [Serializable]
    public class FightHeroData
    {
        #region _data
        public string GuidId;
        public int Index;
        private int _startCount;
        /// <summary>
        /// The number of units the stack began with. The setter turns zero or negative input into
        /// 1, which keeps the Maxhp / StartCount divisions in PerHp, SubHp and AddHp from dividing
        /// by zero.
        /// </summary>
        public int StartCount
        {
            get { return _startCount; }
            set
            {
                _startCount = value;
                if (_startCount <= 0)
                {
                    _startCount = 1; 
                }
            }
        }
        /// <summary>
        /// Lowers the Hp cap that AddHp uses when allowAddCount is true. At most StartCount minus
        /// this many units can be restored, unless Count is already higher than that.
        /// </summary>
        public int CountLimitRecover;
        public bool IsPlayer;
        #region fight_state_info
        public bool IsEndRound;
        public bool IsHurtWillEndRound;
        /// <summary>
        /// 先手
        /// </summary>
        public bool HasAttackInRound;
        /// <summary>
        /// 行动过后
        /// </summary>
        public bool HasMoveInRound;
        /// <summary>
        /// 反击
        /// </summary>
        public bool HasCounter;
        /// <summary>
        /// 是否可以来回攻击
        /// </summary>
        public bool OneMoreRound;
        /// <summary>
        /// 是否为boss
        /// </summary>
        public bool IsMonsterBoss;
        /// <summary>
        /// 防御姿态
        /// </summary>
        public bool IsWaitState;

        public bool IsFanJi;
        public bool IsEndAttack;
        public bool IsEndHurt;
        public bool NeedShootArrow;
        public bool CanChaoFeng;
        public bool LimitActiveAttack;
        public bool LimitMove;
        public bool FreeMoveToAnyWhere;
        public bool HasUseMagic;
        public bool HasUseMagicToPartner;
        public bool LimitUseMagic;
        public bool IsKillEnemyInRound;
        public FightHeroMgr KillEnemyTargetInRound;
        #endregion
        #region data
        /// <summary>
        /// Derived from Hp rather than stored. Since Hp is clamped at 0, this is true exactly when
        /// Hp is 0.
        /// </summary>
        public bool IsDead { get { return Hp <= 0; } }
        public Character Character;
        public int BeHurtCount;
        /// <summary>
        /// 攻击次数加成
        /// </summary>
        public int AdditionAtkCount;
        /// <summary>
        /// 当前可用攻击次数
        /// </summary>
        public int CurAtkCount;
        /// <summary>
        /// 行动力
        /// </summary>
        public int MoveBlankCount;
        //记录当前使用过的魔法
        public int UseMagicDic;
        public int StartHp;
        public int StartAtk;
        public int StartDef;
        public int StartSpd;
        public int StartMag;
        public HeroDefine Config;
        [SerializeField]
        private int _allDmg;
        /// <summary>
        /// Damage taken, derived as Maxhp minus Hp, so Maxhp 500 and Hp 350 give 150. PerHp below
        /// divides Maxhp by StartCount with integer division, so 500 over 5 units gives 100 per
        /// unit.
        /// </summary>
        public int AllDmg { get { return Maxhp - Hp; } }
        /// <summary>
        /// 每组的最大生命值
        /// </summary>
        public int PerHp { get { return Maxhp / StartCount; } }
        /// <summary>
        /// Setting the surviving unit count also refreshes the bound damage text, because CurDamage
        /// depends on Count. The count label shows the number only when it is above 1 and is blank
        /// for one unit or none.
        /// </summary>
        public int Count { get { return _count; } set
            {
                _count = value;
                if (_desDamage != null)
                {
                    _desDamage.text = CurDamage.ToString();

                }
                if (_desCount == null) return;
                if (_count > 1)
                {
                    _desCount.text = value.ToString();
                }
                else
                {
                    _desCount.text = "";
                }
                   
            } }

        /// <summary>
        /// Null-safe: false when Config or Config.Data is missing.
        /// </summary>
        public bool IsBoss { get { return Config != null && Config.Data != null && Config.Data.SetBoss; } }
        #region base_attribute
        [SerializeField]
        private int _maxhp;
        [SerializeField]
        private int _hp;        
        /// <summary>
        /// Floored at 1. When an Hp slider is bound, the slider's max is updated and Hp moves by
        /// the same amount as Maxhp. Raising 500 to 600 with Hp 300 gives Hp 400. Lowering it moves
        /// Hp down by the difference, and Hp's own clamp keeps it at 0 or above. With no slider
        /// bound, the setter returns before touching Hp.
        /// </summary>
        public int Maxhp {
            get { return _maxhp; }
            set {
                value = Mathf.Max(1, value); int tMaxhp = _maxhp; _maxhp = value;
                if (_hpSlider == null) return;
                _hpSlider.maxValue = value;
                if (_maxhp >= tMaxhp)
                {
                    int phpVal = _maxhp - tMaxhp;
                    Hp += phpVal;
                }
                else
                {
                    int phpVal = tMaxhp - _maxhp;
                    Hp -= phpVal;
                }
                
            }
        }

        public int Hp
        {
            get { return _hp; } 
            set { 
                // Clamped to 0..Maxhp, then mirrored to both bound Hp labels and the slider.
                value = Mathf.Clamp(value, 0, Maxhp); _hp = value;
                if (_desHp != null)
                {
                    _desHp.text = value.ToString();
                }
                if (_desHpInShow != null) {
                    _desHpInShow.text = value.ToString();
                }
                if (_hpSlider != null)
                {
                    _hpSlider.value = value;
                }
            } }

        [SerializeField]
        private int _equipHp;
        public int EquipHp { get { return _equipHp; } set {  _equipHp = value; } }

        [SerializeField]
        private int _baseHp;
        public int BaseHp { get { return _baseHp; } set { _baseHp = value; } } 


        [SerializeField]
        private int _baseAtk;
        public int BaseAtk {
            get
            {
                return _baseAtk;
            }
            set {
                // Mathf.Clamp(value, 1, value) acts only as a floor: a value below 1 becomes 1,
                // and any other value passes unchanged. Both the attack label, which shows Atk,
                // and the damage label, which shows CurDamage, are refreshed.
                value = Mathf.Clamp(value, 1, value);
                _baseAtk = value;
                if (_desAtk != null)
                {
                    _desAtk.text = Atk.ToString();
                }
                if (_desDamage != null)
                {
                    _desDamage.text = CurDamage.ToString();
                }
            }
        }

        [SerializeField]
        private int _equipAtk;
        public int EquipAtk
        {
            get
            {
                return _equipAtk;
            }
            set
            {
                // Same floor pattern as BaseAtk but at 0. No label is refreshed here.
                value = Mathf.Clamp(value, 0, value);
                _equipAtk = value;
            }
        }
        /// <summary>
        /// Stack damage: per-unit BaseAtk times the surviving Count, plus EquipAtk added once. For
        /// example, 10 × 5 + 3 gives 53.
        /// </summary>
        public int CurDamage { get { return BaseAtk * Count + EquipAtk; } }

        /// <summary>
        /// Per-unit attack including equipment; this is what the attack label displays.
        /// </summary>
        public int Atk { get { return _baseAtk + _equipAtk; } }
        [SerializeField]
        private int _def;
        public int Def
        {
            get { return _def; }
            set {
                // Floored at 1 by the same clamp pattern as BaseAtk, then written to the defence
                // label if one is bound.
                value = Mathf.Clamp(value, 1, value);
                _def = value;
                if (_desDef == null) return;
                _desDef.text = value.ToString();
                if (value == 0)
                {
                    _desDef.text = "";
                }
            }
        }

        [SerializeField]
        private int _spd;
        public int Spd
        {
            get { return _spd; }
            set {
                // Floored at 1 like Def, then written to the speed label if one is bound.
                value = Mathf.Clamp(value, 1, value);
                _spd = value;
                if (_desSpd == null) return;
                _desSpd.text = value.ToString();
                if (value == 0)
                {
                    _desSpd.text = "";
                }
            }
        }
        [SerializeField]
        private int _power;
        public int Power
        {
            get { return _power; }
            set
            {
                // Floored at 1 like Def, then written to the label bound as mag.
                value = Mathf.Clamp(value, 1, value);
                _power = value;
                if (_desMag == null) return;
                _desMag.text = value.ToString();
                if (value == 0)
                {
                    _desMag.text = "";
                }
            }
        }
        //防御：源弓
        [SerializeField]
        private int _fangyuGuanChuan;
        /// <summary>
        /// Unlike the resistances that follow, this value is stored without clamping.
        /// </summary>
        public int FangyuGuanChuan { get { return _fangyuGuanChuan; } set { _fangyuGuanChuan = value; } }

        //防御：无视
        [SerializeField]
        private int _fangyuWuShi;
        public int FangyuWuShi { get { return _fangyuWuShi; } set
            {
                // Kept within 0..60; out-of-range input is clamped, not rejected.
                value = Mathf.Clamp(value, 0, 60);
                _fangyuWuShi = value; } 
        }
        //防御：对术；
        [SerializeField]
        private int _duiShuDiKang;
        public int DuiShuDiKang { get { return _duiShuDiKang; } set
            {
                // Kept within 0..90.
                value = Mathf.Clamp(value, 0, 90);
                _duiShuDiKang = value;
            } }
        //次元：攻击
        [SerializeField]
        private int _ciYuanGongJi;
        public int CiYuanGongJi { get { return _ciYuanGongJi; } set {
                // Kept within 0..80.
                value = Mathf.Clamp(value, 0, 80);
                _ciYuanGongJi = value;
            } }
        //次元：闪避
        [SerializeField]
        private int _yuanGongShanBi;
        public int YuanGongShanBi { get { return _yuanGongShanBi; } set {
                // Kept within 0..99.
                value = Mathf.Clamp(value, 0, 99);
                _yuanGongShanBi = value;
            } }
        //伤害格挡
        [SerializeField]
        private int _shangHaiGeDang;
        public int ShangHaiGeDang { get { return _shangHaiGeDang; } set
            {
                // Kept within 0..80.
                value = Mathf.Clamp(value, 0, 80);
                _shangHaiGeDang = value;
            } }
        //巨大
        [SerializeField]
        private int _jvDaShenQu;
        public int JvDaShenQu { get { return _jvDaShenQu; } set
            {
                // Kept within 0..75.
                value = Mathf.Clamp(value, 0, 75);
                _jvDaShenQu = value;} }
        //娇小
        [SerializeField]
        private int _jiaoXiaoShenQu;
        public int JiaoXiaoShenQu
        {
            get { return _jiaoXiaoShenQu; }
            set
            {
                // Kept within 0..90.
                value = Mathf.Clamp(value, 0, 90);
                _jiaoXiaoShenQu = value;
            }
        }

        /// <summary>
        /// Backing field for Count; it starts at 0 until assigned.
        /// </summary>
        private int _count;
        #endregion
        public float TeGongFangYu;

        #endregion
        #region ui_bind
        /// <summary>
        /// These UI references stay null until bound, and every setter null-checks them, so the
        /// data also works with no UI attached.
        /// </summary>
        private Text _desHp;
        private Text _desHpInShow;
        private Text _desDamage;
        private Text _desAtk;
        private Text _desDef;
        private Text _desSpd;
        private Text _desMag;
        private Text _desCount;
        private Slider _hpSlider;
        public void BindCount(Text text)
        {
            // Does not write the current count; the label updates on the next Count assignment.
            _desCount = text;
        }
        public void BindData(BaseProType type, Text text, Slider slider = null)
        {
            // Any non-null slider is activated whichever type is passed, but only the hp case
            // keeps it. A type not listed binds nothing, and binding does not write the current
            // value.
            if (slider!=null) slider.gameObject.SetActive(true);
            switch (type)
            {
                case BaseProType.atk:
                    _desAtk = text;
                    break;
                case BaseProType.def:
                    _desDef = text;
                    break;
                case BaseProType.spd:
                    _desSpd = text;
                    break;
                case BaseProType.mag:
                    _desMag = text;
                    break;
                case BaseProType.hp:
                    _desHp = text;
                    _hpSlider = slider;
                    break;
                default:
                    break;
            }
        }
        public void BindHpShow(Text text)
        {
            _desHpInShow = text;
        }

        public void BindDamage(Text text)
        {
            _desDamage = text;
            // Unlike the other Bind methods, this writes the current CurDamage right away.
            _desDamage.text = CurDamage.ToString();
        }
        #endregion
        /// <summary>
        /// 造成100点伤害 需要一滴一滴的Hp去扣 表演完成后根据最大Hp更新数量
        /// 五个国王  每个国王100血 造成150点伤害  造成扣除一个国王100点血 还剩50
        /// </summary>
        /// <param name="subHp"></param>
        public int SubHp(int subHp)
        {
            // Returns the number of units lost. With StartCount 5, Maxhp 500 (100 per unit), Hp
            // 500, Count 5 and subHp 150: Hp becomes 350 and AllDmg 150. Then 150 / 100 = 1 unit
            // gone and 4 remain, so Count becomes 4 and 1 is returned. A partly damaged unit still
            // counts as alive. Hp stops at 0, so damage beyond that removes no further units.
            int countHp = subHp;
            Hp -= countHp;
            int tempMaxCount = AllDmg / PerHp;
            int tempLastCount = StartCount - tempMaxCount;
            // Computed before Count is overwritten, because it needs the old Count.
            int subCountVal = Count - tempLastCount;
            Count = tempLastCount;
            return subCountVal;
        }

        /// <summary>
        /// 增加Hp 
        /// </summary>
        /// <param name="val"></param>
        /// <param name="allowAddCount">允许回复数量</param>
        public void AddHp(int val , bool allowAddCount = false)
        {
            // Same value as PerHp.
            int perMaxVal = Maxhp / StartCount;
            if (allowAddCount)
            {
                // Example: StartCount 5, CountLimitRecover 1, Maxhp 500, Count 3, Hp 250, val 300.
                // Hp is first clamped to 500, and the cap is max(4 × 100, 3 × 100) = 400. Hp
                // becomes 400, AllDmg 100 gives 1 unit lost, so Count rises to 4.
                int oldHp = Hp;
                Hp += val;
                int maxValHp = Mathf.Max((StartCount - CountLimitRecover) * perMaxVal, Count * perMaxVal);
                // Taking the Max with oldHp means a heal never lowers Hp that already sat above
                // the cap.
                Hp = Mathf.Min(Hp, Mathf.Max(oldHp, maxValHp));
                int newAllVal = AllDmg / perMaxVal;
                Count = StartCount - newAllVal;
            }
            else
            {
                // Without count recovery, only the surviving units refill. With Count 4 and Hp
                // 350, healing 100 stops at 400, and Count is left unchanged.
                int maxVal = Count * perMaxVal;
                if (Hp + val > maxVal)
                {
                    Hp = maxVal;
                }
                else
                {
                    Hp += val;
                }
            }
           
        }

        public List<FightDataInfo> TipSkills = new List<FightDataInfo>();
        /// <summary>
        /// Key 技能名称 
        /// Val 激活时间
        /// </summary>
        public Dictionary<string, int> ExSkill = new Dictionary<string, int>();

        /// <summary>
        /// Not initialised here, unlike the collections around it, so it is null until assigned.
        /// </summary>
        public List<Vector2> MoveRange;
        /// <summary>
        /// 上次受击打伤害信息
        /// </summary>
        public HurtInfo LastHitInfo = new HurtInfo(1);
        /// <summary>
        /// 上次受击伤害信息
        /// </summary>
        public HurtInfo LastHurtInfo = new HurtInfo(1);
        /// <summary>
        /// 上次受击实际伤害信息
        /// </summary>
        public HurtInfo LastHurtInfoEx = new HurtInfo(1);
        /// <summary>
        /// 上次回复信息
        /// </summary>
        public HurtInfo LastRecoverInfo = new HurtInfo(1);

        /// <summary>
        /// 攻击种族额外加成
        /// </summary>
        public Dictionary<FightRace, int> SpeAtkInfo = new Dictionary<FightRace, int>();
        public int DamageAttack;
        public int DamageHurt;
        public int ExTreat;//额外威胁系数
        /// <summary>
        /// 当前攻击目标
        /// </summary>
        public List<FightBlank> CurAttackTargets;
        /// <summary>
        /// 当前移动路径
        /// </summary>
        public List<FightBlank> MovePath;
        /// <summary>
        /// 攻击目标
        /// </summary>
        public FightBlank MainTarget;
        /// <summary>
        /// 攻击朝向
        /// </summary>
        public Vector3 MyAttackDirect;
        public List<string> Skills;
        /// <summary>
        /// 暴击率
        /// </summary>
        public int Critical;
        //天赋暴击率加成
        public int CriticalAdd;
        //抗暴击率
        public int CriticalDef;

        #region talent_state
        public bool YeJianShiYing;
        public bool RiZhongShiYing;
        public bool IsZhuanShou;
        public bool FuShuYiChang;
        public bool YiChangNaiXing;
        public bool WuXianFanJi;
        public bool HuoLingTiZhi;
        public bool BingLingTiZhi;
        public bool DuSuTiZhi;
        #endregion
        #region buff_state
        public bool DebuffIce;
        public bool DebuffFire;
        public bool DebuffDu;
        public bool DebuffMaBi;
        public bool DebuffZuZhou;
        public bool DebuffBeJieChu;
        public bool DebuffLiuXue;
        public bool DebuffXianXueZuZhou;
        public bool DebuffBeFengYin;
        public bool WuXiaoYuanGe;
        public bool WuXiaoGuanChuan;
        public bool WuXiaoHuanXing;
        public int DebuffValueIce;
        public int DebuffValueFire;
        public int DebuffValueDu;
        #endregion
        #region pro_change
        public int ProAddAtk;
        public int ProAddDef;
        public int ProAddSpd;
        public int ProAddPower;
        public int XueJianAtk;
        public int XueJianDef;
        public int XueJianSpd;
        public int XueJianPower;
        public int ZuZhouSubAtk;
        public int ZuZhouSubDef;
        public int ZuZhouSubSpd;
        public int ZuZhouSubMag;
        public int DaZhenValFire;
        public int DaZhenValIce;
        public int DaZhenValDu;
        public int ZhenShiZengFuVal;
        #endregion
        #endregion
    }
}
