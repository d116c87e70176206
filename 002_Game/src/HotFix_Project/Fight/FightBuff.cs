/*
 * Holds one status effect on a fighter: its type, strength, source, remaining rounds and three
 * callbacks that FightBuffMgr.AddBuff assigns per type. SetDuration hooks the buff into the
 * target's OnStartMyRound list, so each of the target's round starts counts it down until it
 * clears itself. Clear unhooks it, runs the clear callback and then drops the buff from the
 * target's FightBuffs list. AddValue merges a later application of the same buff into this one by
 * summing values.
 */
using Assets.zScripts;
using Game.Model;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// 战斗buff。
    /// </summary>
    public class FightBuff
    {
        /// <summary> 类型 </summary>
        public BuffType Type;

        /// <summary> 是否增益 </summary>
        public bool IsBuff;

        /// <summary> 持续回合 </summary>
        public int Round;

        /// <summary> 数值 </summary>
        public int Val;

        /// <summary> 作用人数 </summary>
        public int AffectCount;

        /// <summary> 作用目标 </summary>
        public FightHeroMgr Target;

        /// <summary> 技能使用者（这个buff功能的源头） </summary>
        public FightHeroMgr User;

        /// <summary> 技能开始 </summary>
        public System.Action<FightHeroMgr, FightBuff> ActionGo;

        /// <summary> 每回合技能开始 </summary>
        public System.Action<FightHeroMgr, FightBuff> ActionEveyRoundGo;

        /// <summary> 技能结束 </summary>
        public System.Action<FightHeroMgr, FightBuff> ActionClear;

        /// <summary> 存储buff相关的特效，方便buff取消时删除 </summary>
        public List<GameObject> StoreFx = new List<GameObject>();

        /// <summary> 基础值 </summary>
        public int BaseBuffDmg { get { return Val; } }

        /// <summary> buff关联的技能，buff清除时一并移除 </summary>
        public List<SkillFunc> SkillFuncs;

        /// <summary>
        /// Stores the arguments and sets up an empty hook list; no round countdown is registered
        /// until SetDuration is called.
        /// </summary>
        public FightBuff(FightHeroMgr target, BuffType type, int val, FightHeroMgr user)
        {
            Type = type;
            User = user;
            Target = target;
            Val = val;
            // The target must be non-null here, because its Data.Count is read during
            // construction.
            AffectCount = Target.Data.Count;
            SkillFuncs = new List<SkillFunc>();
        }

        /// <summary> 持续回合 </summary>
        public void SetDuration(int roundCount)
        {
            Round = roundCount;
            // With a duration of zero the handler is never registered, so the buff does not expire
            // by round count and lasts until Clear is called.
            if (Round == 0)
            {
                return;
            }
            // 注册一个等Target回合开始后计算的回合
            Target.OnStartMyRound.Add(OnTargetRoundStart);
        }

        /// <summary> Target回合开始 </summary>
        private void OnTargetRoundStart(FightHeroMgr mgr)
        {
            // Example: SetDuration(2) gives Round 2; the target's first round start leaves 1, and
            // the second leaves 0 and clears the buff.
            Round--;
            if (Round <= 0)
            {
                // The countdown handler is unhooked here, and Clear repeats the same removal.
                Target.OnStartMyRound.Remove(OnTargetRoundStart);
                Clear();
            }
        }

        /// <summary> 增加新的buff进来，数值叠加 </summary>
        public void AddValue(FightBuff buff)
        {
            // The newest application becomes the source, so later effects such as poison spreading
            // credit its user.
            this.User = buff.User;
            // Values add up: an existing poison of 10 merged with a new one of 5 gives 15.
            this.Val += buff.Val;
            
            // Only poison, burn and ice copy the merged value into the target's data, where the
            // poison and ice hooks read it at hit time; other types only change Val.
            switch (this.Type)
            {
                case BuffType.d毒:
                    this.Target.FightHeroData.DebuffValueDu = this.Val;
                    break;
                case BuffType.d灼烧:
                    this.Target.FightHeroData.DebuffValueFire = this.Val;
                    break;
                case BuffType.d冰冻:
                    this.Target.FightHeroData.DebuffValueIce = this.Val;
                    break;
            }
        }

        /// <summary> buff每回合触发 </summary>
        public void GoEveryRound()
        {
            // Only poison, ice and burn get this callback from FightBuffMgr.AddBuff, so for every
            // other type this does nothing.
            if (ActionEveyRoundGo != null)
            {
                ActionEveyRoundGo.Invoke(Target, this);
            }
        }

        /// <summary> 开始 </summary>
        public void Go()
        {
            ActionGo.Invoke(Target, this);
        }

        /// <summary> 清除 </summary>
        public void Clear()
        {
            // Unhooking first means a buff cleared before its last round no longer counts down on
            // later round starts.
            Target.OnStartMyRound.Remove(OnTargetRoundStart);
            // The clear callback runs while the buff is still in FightBuffs, and only afterwards
            // is the buff removed from that list.
            ActionClear.Invoke(Target, this);
            var arr = Target.FightBuffs;
            if (arr.Contains(this))
            {
                arr.Remove(this);
            }
        }
    }
}
