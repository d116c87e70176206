/*
 * Maps hero identifiers to talent installers. When one of those heroes is set up for a fight, it
 * wires that hero's talents into the fight's event hooks. FightTalentMgr is a lazily created
 * singleton whose constructor fills SkillDictionary. GetSkill looks up the hero's GuidId and runs
 * the matching TalentNNN method, which builds one or more SkillFunc objects, gives each a Skill
 * callback and adds it to hook lists on the FightHeroMgr, such as SkillFuncsOnHitEnemyBefore or
 * SkillFuncsOnFightStart. The callbacks run later, when the fight raises those hooks. They read
 * and edit the shared HurtInfo records (LastHitInfo, LastHurtInfo, LastRecoverInfo) and
 * FightHeroData stats, and take their numbers from the hero's CurTalentValue list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using Game.Model;
using UnityEngine;
using Random = UnityEngine.Random;

namespace HotFix_Project.Fight
{
    /// <summary>
    /// Holds no per-fight state of its own. Anything a talent needs to remember lives on the
    /// SkillFunc it created (StoreVal, HaveRunCount, Targets) or on the hero, so one dictionary can
    /// serve every hero.
    /// </summary>
    public class FightTalentMgr
    {
        /// <summary>
        /// Backing field for Instance. It stays null until the first read of Instance.
        /// </summary>
        private static FightTalentMgr _instance;

        /// <summary>
        /// Creates the manager on first access. Because the constructor runs InitSkill,
        /// SkillDictionary is already filled by the time any caller can reach it through Instance.
        /// </summary>
        public static FightTalentMgr Instance
        {
            get { return _instance ?? (_instance = new FightTalentMgr()); }
        }

        /// <summary>
        /// The constructor is public, so new FightTalentMgr() builds a second, independent
        /// dictionary. Only Instance hands out the shared one.
        /// </summary>
        public FightTalentMgr()
        {
            InitSkill();
        }
        
        /// <summary>
        /// Key is a hero GuidId; value is the installer that registers that hero's talents. It is a
        /// public field, so any caller can replace or edit the table after construction.
        /// </summary>
        public Dictionary<string, Action<FightHeroMgr>> SkillDictionary;

        /// <summary>
        /// Installs talents by adding SkillFunc objects to the hero's hook lists. Each call adds a
        /// fresh set, so calling it twice for the same hero registers every talent twice.
        /// </summary>
        public void GetSkill(FightHeroMgr heroMgr)
        {
            string guidId = heroMgr.Data.GuidId;

            // Heroes whose GuidId has no entry get no talents and the call does nothing. A null
            // GuidId would make Dictionary.ContainsKey throw ArgumentNullException.
            if (SkillDictionary.ContainsKey(guidId))
            {
                SkillDictionary[guidId](heroMgr);
            }
        }

        #region 技能
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so every hero id may appear only once here,
        /// although one installer may serve several ids. A new hero needs its own line with a key
        /// that is not already present.
        /// </summary>
        private void InitSkill()
        {
            SkillDictionary = new Dictionary<string, Action<FightHeroMgr>>();
            SkillDictionary.Add("hero000", Talent000);
            SkillDictionary.Add("hero001", Talent001);
            SkillDictionary.Add("hero002", Talent002);
            SkillDictionary.Add("hero003", Talent003);
            SkillDictionary.Add("hero004", Talent004);
            SkillDictionary.Add("hero005", Talent005);
            SkillDictionary.Add("hero006", Talent006);
            SkillDictionary.Add("hero007", Talent007);
            SkillDictionary.Add("hero008", Talent008);
            SkillDictionary.Add("hero009", Talent009);
            SkillDictionary.Add("hero010", Talent010);
            SkillDictionary.Add("hero011", Talent011);
            SkillDictionary.Add("hero012", Talent012);
            SkillDictionary.Add("hero013", Talent013);
            SkillDictionary.Add("hero014", Talent014);
            SkillDictionary.Add("hero015", Talent015);
            SkillDictionary.Add("hero016", Talent016);
            SkillDictionary.Add("hero017", Talent017);
            SkillDictionary.Add("hero018", Talent018);
            SkillDictionary.Add("hero019", Talent019);
            SkillDictionary.Add("hero020", Talent020);
            SkillDictionary.Add("hero021", Talent021);
            SkillDictionary.Add("hero022", Talent022);
            SkillDictionary.Add("hero023", Talent023);
            SkillDictionary.Add("hero024", Talent024);
            SkillDictionary.Add("hero025", Talent025);
            SkillDictionary.Add("hero026", Talent026);
            SkillDictionary.Add("hero027", Talent027);
            SkillDictionary.Add("hero028", Talent028);
            SkillDictionary.Add("hero029", Talent029);
            SkillDictionary.Add("hero030", Talent030);
            SkillDictionary.Add("hero031", Talent031);
            SkillDictionary.Add("hero032", Talent032);
            SkillDictionary.Add("hero033", Talent033);
            SkillDictionary.Add("hero034", Talent034);
            SkillDictionary.Add("hero035", Talent035);
            SkillDictionary.Add("hero036", Talent036);
            SkillDictionary.Add("hero037", Talent037);
            SkillDictionary.Add("hero038", Talent038);
            SkillDictionary.Add("hero039", Talent039);
            SkillDictionary.Add("hero040", Talent040);
            SkillDictionary.Add("hero041", Talent041);
            SkillDictionary.Add("hero042", Talent042);
            SkillDictionary.Add("hero043", Talent043);
            SkillDictionary.Add("hero044", Talent044);
            SkillDictionary.Add("hero045", Talent045);
            SkillDictionary.Add("hero046", Talent046);
            SkillDictionary.Add("hero047", Talent047);
            // From here on, several ids reuse earlier installers: hero048 to hero051 get Talent007
            // to Talent010, and hero053 to hero063 map onto existing methods. Those heroes
            // therefore behave exactly like the originals, with their own CurTalentValue numbers.
            // Changing a shared TalentNNN changes every hero mapped to it.
            SkillDictionary.Add("hero048", Talent007);
            SkillDictionary.Add("hero049", Talent008);
            SkillDictionary.Add("hero050", Talent009);
            SkillDictionary.Add("hero051", Talent010);
            SkillDictionary.Add("hero052", Talent052);
            SkillDictionary.Add("hero053", Talent017);
            SkillDictionary.Add("hero054", Talent020);
            SkillDictionary.Add("hero055", Talent055);
            SkillDictionary.Add("hero056", Talent028);
            SkillDictionary.Add("hero057", Talent030);
            SkillDictionary.Add("hero058", Talent031);
            SkillDictionary.Add("hero059", Talent035);
            SkillDictionary.Add("hero060", Talent041);
            SkillDictionary.Add("hero061", Talent042);
            SkillDictionary.Add("hero062", Talent044);
            SkillDictionary.Add("hero063", Talent046);
            SkillDictionary.Add("hero064", Talent064);
            SkillDictionary.Add("hero065", Talent065);
            SkillDictionary.Add("hero066", Talent027);//bos通用
            SkillDictionary.Add("hero067", Talent039);//bos通用
        }

        #region 门-ok

        //064幻影身形
        private void Talent064(FightHeroMgr obj)
        {
            // Two effects: a chance to dodge an incoming hit, and extra damage on counterattacks.
            // talentVals[0] is the dodge threshold and talentVals[1] the counterattack bonus
            // percentage. The list is read once here and captured by both callbacks.
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            SkillFunc skillFunc = new SkillFunc(obj,0,SkillTarget.Self,false);
            skillFunc.SkillName = "幻影身形";
            skillFunc.MySkillType = SkillType.SubDamage;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // Hits flagged DontShanBi cannot be dodged, and a hit already marked as a miss is
                // left alone. That way this talent never re-triggers its effect, tip and sound on
                // a hit that is already avoided.
                if (hurtInfo.DontShanBi)
                {
                    return false;
                }

                if (hurtInfo.IsMiss)
                {
                    return false;
                }

                // Random.Range(0, 100) returns 0 to 99. The target's DebuffValueIce is added to
                // the roll, which shrinks the dodge window. Example: threshold 30 with
                // DebuffValueIce 10 means only rolls 0 to 20 dodge, 21 out of 100.
                if (Random.Range(0, 100) + target.FightHeroData.DebuffValueIce > talentVals[0])
                {
                    return false;
                }

                FxMgr.CreatFx("Fx_闪避",obj.U3DHero.transform.position);

                // The dodge works by flagging the shared HurtInfo rather than cancelling anything
                // directly. Later steps that read LastHurtInfo see IsMiss.
                hurtInfo.IsMiss = true;
                
                target.TriggerSkillTip(skillFunc.SkillName);
                
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj,0,SkillTarget.MyCurTarget,false); ;
            skillFunc2.SkillName = "幻影身形反击加伤";
            skillFunc2.Skill = (target, val) =>
            {
                // Reads the hero's own outgoing hit. The bonus applies only when that hit is a
                // counterattack (IsFanJi).
                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;
                if (!hurtInfo.IsFanJi)
                {
                    return false;
                }

                // The bonus is truncated to an int. Damage 250 with talentVals[1] = 20 adds 50,
                // but Damage 7 with 10 adds (int)0.7 = 0.
                int count = (int) (hurtInfo.Damage * talentVals[1] * 0.01f);
                hurtInfo.Damage += count;
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        //052鲜血吸收
        private void Talent052(FightHeroMgr obj)
        {
            // Calls TryAddOrUpdateValue with 0 for the ExSkill keys 夜间适应 and 日中适应 when the talent
            // is installed, before any fight hook runs.
            GameHelp.TryAddOrUpdateValue(obj.FightHeroData.ExSkill, "夜间适应", 0);
            GameHelp.TryAddOrUpdateValue(obj.FightHeroData.ExSkill, "日中适应", 0);
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "鲜血吸收";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // StoreVal accumulates talentVals[0] per trigger, and the check runs before
                // adding, so the last trigger can overshoot 100. With talentVals[0] = 15 the
                // totals go 15, 30 … 105, giving seven triggers before the cap stops it.
                if (skillFunc.StoreVal > 100)
                {
                    return false;
                }

                skillFunc.StoreVal += talentVals[0];
                // AddAllPro applies the bonus to the hero. The four ProAdd counters on the target
                // (SkillTarget.Self) record the same amount for each stat separately.
                FightSkillAction.Instance.AddAllPro(obj, talentVals[0]);

                target.FightHeroData.ProAddAtk += talentVals[0];
                target.FightHeroData.ProAddDef += talentVals[0];
                target.FightHeroData.ProAddSpd += talentVals[0];
                target.FightHeroData.ProAddPower += talentVals[0];
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "血浴重生";
            skillFunc2.Skill = (target, val) =>
            {
                // Runs before every recovery and marks the pending LastRecoverInfo with
                // AllowFuHuo. Every heal this hero receives is therefore allowed to revive,
                // whatever its source.
                obj.FightHeroData.LastRecoverInfo.AllowFuHuo = true;
                return true;
            };
            obj.SkillFuncsOnRecoverBefore.Add(skillFunc2);
        }

        //065尸体占据
        private void Talent065(FightHeroMgr obj)
        {
            // On each kill, heals the hero by its full Maxhp, with AllowFuHuo set. Separately, at
            // each end-of-round magic step, it lowers every stat of nearby enemies by
            // talentVals[0].
            SkillFunc skillFunc = new SkillFunc(obj,0,SkillTarget.MyCurTarget,false); 
            skillFunc.SkillName = "尸体占据";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                int curVal = obj.FightHeroData.Maxhp;
                // HurtInfo is reused as a heal record here. Damage holds the amount to restore,
                // and the constructor argument is the use count (named useCount elsewhere in this
                // file).
                HurtInfo recoverInfo = new HurtInfo(1);
                recoverInfo.Damage = curVal;
                recoverInfo.AllowFuHuo = true;
                obj.OnRecover(recoverInfo);
                FxMgr.CreatFx(FxType.RecoverHp, obj.U3DHero.transform.position);
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnKillEnemy.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj,0,SkillTarget.NearEnemy,false); ;
            skillFunc2.SkillName = "士气衰落";
            skillFunc2.Skill = (target, val) =>
            {
                // The reduction is a flat talentVals[0] per end of round and per nearby enemy, and
                // nothing in this talent undoes it, so repeated rounds stack.
                FightSkillAction.Instance.AddAllPro(target, -talentVals[0]);
                FxMgr.CreatFx("Fx_削减属性",target.MyFightBlank.transform.position);
                AudioController.Play("削减属性");

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicInEndRound.Add(skillFunc2);
        }

        //055冰蓝之心
        private void Talent055(FightHeroMgr obj)
        {
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            // Combines three effects. At fight start it grows Maxhp by talentVals[0] percent but
            // leaves Hp at the old maximum. On each hit it grows Maxhp by a share of the target's
            // last hit. On move end it slows newly adjacent enemies once each by talentVals[2].
            SkillFunc skillFunc4 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc4.SkillName = "血液融合+存储"; //战斗开始BUFF前调用               
            skillFunc4.Skill = (target, val) =>
            {
                // StartHp is fixed to the pre-bonus Maxhp and Hp is reset to it, so the extra
                // capacity starts empty. Maxhp 1000 with talentVals[0] = 20 gives Maxhp 1200, Hp
                // 1000, StartHp 1000.
                obj.FightHeroData.StartHp = obj.FightHeroData.Maxhp;
                int hp = obj.FightHeroData.StartHp;
                int addVal = (int) (obj.FightHeroData.Maxhp * 0.01f * talentVals[0]);
                obj.FightHeroData.Maxhp += addVal;
                obj.FightHeroData.Hp = hp;
                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc4);

            SkillFunc skillFunc2 = new SkillFunc(obj,0,SkillTarget.MyCurTarget,false); 
            skillFunc2.SkillName = "血液扩张";
            skillFunc2.Skill = (target, val) =>
            {
                // Reads the target's LastHitInfo, not the hero's. Only Maxhp grows (truncated
                // percentage, e.g. 333 × 10% = 33); current Hp is untouched.
                int count = (int) (target.FightHeroData.LastHitInfo.Damage * 0.01f * talentVals[1]);

                obj.FightHeroData.Maxhp += count;
                obj.TriggerTalentTip(skillFunc2.SkillName);

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
            SkillFunc skillFunc3 = new SkillFunc(obj,0,SkillTarget.NearEnemy,false); 
            skillFunc3.SkillName = "冰霜领域";
            skillFunc3.Skill = (target, val) =>
            {
                // Targets with BingLingTiZhi are immune to the slow.
                if (target.FightHeroData.BingLingTiZhi)
                {
                    return false;
                }

                // Targets is a per-SkillFunc set of heroes already slowed, and this talent never
                // clears it. Each enemy is slowed at most once per fight, however often it moves
                // in and out of range.
                if (skillFunc3.Targets.Contains(target))
                {
                    return false;
                }

                skillFunc3.Targets.Add(target);

                FxMgr.CreatFx("Fx_冰冻攻击", target.MyFightBlank.transform.position);
                AudioController.Play("冰冻攻击");
                FightSkillAction.Instance.AddSpd(target, -talentVals[2]);

                return true;
            };
            // The same SkillFunc is registered on both others' moves and the hero's own moves, so
            // adjacency is checked whichever side moves.
            obj.SkillFuncsOnOtherHeroMoveEnd.Add(skillFunc3);
            obj.SkillFuncsOnMoveEnd.Add(skillFunc3);
        }

        //047末日审判
        private void Talent047(FightHeroMgr obj)
        {
            // A one-shot magic-damage effect hitting every hero except the caster. It adds a fire
            // buff, applies one immediate tick of that buff's damage, and then deals flat magic
            // damage.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.AllHeroExceptSelf, false);
            skillFunc.SkillName = "末日审判";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Priority = 6; //小于士气鼓舞天赋，在其前扣血
            // dmg is computed once, when the talent is installed, from the Maxhp at that moment.
            // Later Maxhp changes do not alter it. Maxhp 800 with talentVals[0] = 15 gives 120 per
            // target.
            int dmg = (int) (obj.FightHeroData.Maxhp * 0.01 * talentVals[0]);
            skillFunc.Skill = (target, val) =>
            {
                // HuoLingTiZhi targets are skipped entirely, so they get neither the fire buff nor
                // the flat damage.
                if (target.FightHeroData.HuoLingTiZhi)
                {
                    return false;
                }

                // The buff returned by AddBuff is fed straight to GetBuffDamage, so the first tick
                // of burning lands now rather than waiting for the buff's own round processing.
                FightBuff buff =
                    FightBuffMgr.Instance.AddBuff(target, Assets.zScripts.BuffType.Fire, talentVals[1], obj, 0);
                HurtInfo hurtInfo = FightHelp.GetBuffDamage(target, buff);
                target.OnBuffHurt(hurtInfo);
                FxMgr.CreatFx("Fx_大火炎阵", target.MyFightBlank.transform.position);
                AudioController.Play("大火炎阵");
                HurtInfo hurtInfo1 = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = dmg
                };
                target.DirectMagicSubHp(hurtInfo1);

                obj.TriggerTalentTip(skillFunc.SkillName);

                // Makes the talent single-use. The SkillFunc is removed from
                // SkillFuncsOnMagicDamage through a LeanTween call scheduled 0.1 s later instead
                // of inside the callback, so the current pass still reaches each target before the
                // removal happens.
                LeanTween.delayedCall(0.1f, () => { obj.SkillFuncsOnMagicDamage.Remove(skillFunc); });

                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //046极限反击
        private void Talent046(FightHeroMgr obj)
        {
            //伤害结算之前，被反击反击伤害+15%
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            // Before the hero's own hit is settled, counterattacks (IsFanJi on LastHitInfo) get a
            // percentage bonus. Priority 6 is set on the SkillFunc to order it among other
            // handlers on the same hook.
            skillFunc.SkillName = "极限反击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Priority = 6;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;
                if (!hurtInfo.IsFanJi)
                {
                    return false;
                }
                // CeilToInt rounds the bonus up, so any nonzero fraction adds at least 1. Damage
                // 101 with talentVals[0] = 15 gives 15.15, rounded up to 16.
                int curVal = Mathf.CeilToInt(hurtInfo.Damage * 0.01f * talentVals[0]);
                hurtInfo.Damage += curVal;

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        //045深渊之门
        private void Talent045(FightHeroMgr obj)
        {
            // On a magic-damage trigger, pulls up to talentVals[0] non-boss enemies from farther
            // away into empty blanks next to the hero.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "深渊之门";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Candidate landing spots are the empty blanks around the hero. With none free the
                // talent returns false and nothing moves.
                List<FightBlank> emptyBlanks = FightHelp.GetNearEmptyBlank(obj.MyFightBlank.PosXy);

                if (emptyBlanks.Count == 0)
                {
                    return false;
                }

                // Starts from GetNearEnemys(obj, 1), then drops bosses and any enemy already at
                // distance 1 or less. Only enemies not yet adjacent are pulled. Take caps the
                // count at talentVals[0] in list order.
                List<FightHeroMgr> enemys = FightHelp.GetNearEnemys(obj, 1);

                enemys = enemys.Where(p => !p.FightHeroData.IsBoss && FightHelp.GetBlankDicVal(obj.MyFightBlank, p.MyFightBlank) > 1).ToList();

                enemys = enemys.Take(talentVals[0]).ToList();

                Dictionary<FightHeroMgr, FightBlank> moveList = new Dictionary<FightHeroMgr, FightBlank>();

                // 查找每个敌人的最佳空位
                while (emptyBlanks.Count > 0 && enemys.Count > 0)
                {
                    // Greedy assignment. The first remaining enemy gets the free blank closest to
                    // it; ties go to the first such blank in list order. Both are then removed, so
                    // no blank is given twice. With 3 enemies and 2 blanks, only the first 2
                    // enemies move.
                    FightHeroMgr hero = enemys[0];

                    int minDic = emptyBlanks.Min(p => FightHelp.GetBlankDicVal(p, hero.MyFightBlank));
                    FightBlank bestBlank =
                        emptyBlanks.FirstOrDefault(p => FightHelp.GetBlankDicVal(p, hero.MyFightBlank) == minDic);

                    // 2. 保存敌人和最佳空位的映射
                    moveList.Add(hero, bestBlank);

                    // 3. 移除已分配的敌人和空位
                    emptyBlanks.Remove(bestBlank);
                    enemys.Remove(hero);
                }

                // 执行移动
                foreach (KeyValuePair<FightHeroMgr, FightBlank> move in moveList)
                {
                    FightHeroMgr heroMgr = move.Key;
                    FightBlank targetBlank = move.Value; // 直接从结果中获取最佳位置

                    // 调用动作管理器执行移动
                    FightActionMgr.Instance.MoveToBlank(heroMgr, targetBlank, () =>
                    {
                        // 移动动画完成后的更新逻辑
                        heroMgr.U3DHero.ObjPosition.SetParent(targetBlank.transform);
                        // Once the move animation ends, the hero's display object is re-parented
                        // to the target blank and centred on it, and CheckCurSeat is called on the
                        // moved hero.
                        heroMgr.U3DHero.ObjPosition.localPosition = Vector3.zero;
                        heroMgr.CheckCurSeat();
                    }, 0f);
                }

                // The tip is shown and true is returned even when no enemy qualified and moveList
                // stayed empty.
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //044蝴蝶效应
        private void Talent044(FightHeroMgr obj)
        {
            // After each hit, deals a percentage of the target's last incoming damage to one
            // random other enemy.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "蝴蝶效应";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // The current target is excluded. With no other enemies the talent returns false.
                List<FightHeroMgr> allEnemys =
                    FightHelp.GetSkillTarget(obj, SkillTarget.EnemyTeam).Where(p => p != target).ToList();
                if (allEnemys.Count == 0)
                {
                    return false;
                }

                // The echo uses the target's LastHurtInfo.Damage, truncated: 180 damage with
                // talentVals[0] = 25 gives 45. The receiver is picked with Random(), so repeated
                // triggers can hit the same enemy.
                int count = (int) (target.FightHeroData.LastHurtInfo.Damage * 0.01 * talentVals[0]);

                FightHeroMgr targetMgr = allEnemys.Random();
                HurtInfo hurtInfo =
                    new HurtInfo(obj.FightHeroData.Count)
                    {
                        Attacker = obj.MyFightBlank,
                        Hurter = targetMgr.MyFightBlank,
                        Damage = count
                    };
                targetMgr.DirectSubHp(hurtInfo, canBeDead: true);

                obj.TriggerTalentTip(skillFunc.SkillName);

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //043瞬间转移
        private void Talent043(FightHeroMgr obj)
        {
            // At fight start, gives the hero free movement to any blank by replacing its move
            // pipeline.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "瞬间转移";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                obj.FightHeroData.FreeMoveToAnyWhere = true;
                // Clearing ActionMove first removes the default movement steps. The three added
                // steps then run in the order TransferMove, DoCommon, DoMoveConmon.
                obj.ActionMove.Clear();
                obj.ActionMove.Add(FightActionMgr.Instance.TransferMove);
                obj.ActionMove.Add(obj.DoCommon);
                obj.ActionMove.Add(obj.DoMoveConmon);

                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc);
        }

        //042石化攻击
        private void Talent042(FightHeroMgr obj)
        {
            // After a hit, can apply a Stone buff. talentVals[1] is the buff value and twice
            // talentVals[2] is the last AddBuff argument.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "石化攻击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Adjacent targets (in GetNearEnemys(obj, 0)) are always affected. Others need
                // Random.Range(0, 99), which gives 0 to 98, to be at most talentVals[0]; with 25
                // that is 26 of 99 rolls.
                if (!FightHelp.GetNearEnemys(obj, 0).Contains(target) && Random.Range(0, 99) > talentVals[0])
                {
                    return false;
                }

                FightBuffMgr.Instance.AddBuff(target, Assets.zScripts.BuffType.Stone, talentVals[1], obj,
                    talentVals[2] * 2);

                obj.TriggerTalentTip(skillFunc.SkillName);

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //041爆裂攻击
        private void Talent041(FightHeroMgr obj)
        {
            // After a hit, can splash the same damage onto every hero adjacent to the target on
            // the target's side.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "爆裂攻击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Random.Range(0, 100) yields 0 to 99, so rolls up to talentVals[0] pass. With 30
                // that is 31 of 100 rolls.
                if (Random.Range(0, 100) > talentVals[0])
                {
                    return false;
                }

                // Uses DamageUseCount from the hero's last hit as the splash amount, unchanged for
                // every splashed hero.
                int curDamage = obj.FightHeroData.LastHitInfo.DamageUseCount;

                List<FightHeroMgr> hero = FightHelp.GetNearPartners(target, 0);
                foreach (FightHeroMgr heroMgr in hero)
                {
                    HurtInfo hurtInfo = new HurtInfo(obj.FightHeroData.Count)
                    {
                        Attacker = obj.MyFightBlank,
                        Hurter = heroMgr.MyFightBlank,
                        Damage = curDamage,
                        MainTarget = false
                    };
                    // Splash hits are marked MainTarget = false and pass canBeDead: false, which
                    // leaves them unable to kill.
                    heroMgr.DirectSubHp(hurtInfo, canBeDead: false);
                }

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //040灵魂撕裂
        private void Talent040(FightHeroMgr obj)
        {
            // Before each hit, drains a percentage of the target's Maxhp and heals the hero by the
            // same computed amount.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "灵魂撕裂";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                //伤害
                double dmg = target.FightHeroData.Maxhp * talentVals[0] * 0.01;
                // The drain is truncated to int: Maxhp 500 with talentVals[0] = 10 gives 50. The
                // heal uses that computed 50, not the damage the target actually ended up losing.
                HurtInfo hurtInfo =
                    new HurtInfo(useCount: 1)
                    {
                        Attacker = obj.MyFightBlank,
                        Hurter = target.MyFightBlank,
                        Damage = (int) dmg
                    };
                target.DirectSubHp(hurtInfo, canBeDead: true);
                //恢复
                HurtInfo recorverInfo =
                    new HurtInfo(useCount: 1)
                    {
                        Damage = (int) dmg,
                        AllowFuHuo = true
                    };
                obj.OnRecover(recorverInfo);
                FxMgr.CreatFx(FxType.RecoverUnDeadHp, obj.MyFightBlank.transform.position);
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }


        //039眩晕攻击
        private void Talent039(FightHeroMgr obj)
        {
            // Before a hit on a smaller target, may add bonus damage and apply Shine, a buff named
            // as stun in the source comment. hero067 also uses this installer.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "眩晕攻击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Targets whose JvDaShenQu is equal to or greater than the hero's are never
                // affected.
                if (target.FightHeroData.JvDaShenQu >= obj.FightHeroData.JvDaShenQu)
                {
                    return false;
                }

                // Random.Range(0, 99) gives 0 to 98, so the trigger chance is (talentVals[0] + 1)
                // out of 99 for thresholds below 99.
                if (Random.Range(0, 99) > talentVals[0])
                {
                    return false;
                }

                // The bonus is written into the hero's outgoing LastHitInfo, so it changes the
                // pending hit rather than dealing a separate hit. Damage 200 with talentVals[1] =
                // 20 becomes 240.
                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;
                int dmg = (int) (hurtInfo.Damage * 0.01 * talentVals[1]);
                hurtInfo.Damage = hurtInfo.Damage + dmg;
                //目标眩晕
                FightBuffMgr.Instance.AddBuff(target, Assets.zScripts.BuffType.Shine, val, obj, talentVals[2] * 2);

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        //038魔力溢出
        private void Talent038(FightHeroMgr obj)
        {
            // When the hero dies, each living demon ally is first healed and then given attack
            // equal to the hero's own Atk plus talentVals[1].
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyTeamLiveOnlyDemon, false);
            skillFunc.SkillName = "魔力溢出";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Cursed allies (DebuffZuZhou) and allies already at full Hp are skipped.
                if (target.FightHeroData.DebuffZuZhou)
                {
                    return false;
                }

                if (target.FightHeroData.Hp == target.FightHeroData.Maxhp)
                {
                    return false;
                }

                int count = target.FightHeroData.Count;
                // The heal scales with the ally's stack size and is then capped. With PerHp 40,
                // Count 10 and talentVals[0] = 5: ceil(40 × 0.05 × 10 + 5) = 25, under the cap of
                // 75. With Count 50 the sum 105 is capped to 75.
                int curVal = Mathf.CeilToInt(target.FightHeroData.PerHp * talentVals[0] * 0.01f * count +
                                             talentVals[0]);
                curVal = Mathf.Min(curVal, talentVals[0] * 15);

                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Damage = curVal,
                    AllowFuHuo = true
                };

                target.OnRecover(hurtInfo);
                FxMgr.CreatFx(FxType.RecoverUnDeadHp, target.MyFightBlank.transform.position);
                AudioController.Play("魔族医疗");

                obj.TriggerTalentTip(skillFunc.SkillName);

                return true;
            };
            obj.SkillFuncsOnSelfDie.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyTeamLiveOnlyDemon, false);
            skillFunc2.SkillName = "魔力转移";
            skillFunc2.Skill = (target, val) =>
            {
                // The transferred attack is the dying hero's current Atk plus talentVals[1], read
                // at the moment of death.
                int curVal = obj.FightHeroData.Atk + talentVals[1];
                FightSkillAction.Instance.AddAtk(target, curVal);
                target.FightHeroData.ProAddAtk += curVal;

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfDie.Add(skillFunc2);
        }

        //037梦境领域
        private void Talent037(FightHeroMgr obj)
        {
            // At night, redirects an adjacent attacker into another adjacent enemy and adds an
            // attack-based follow-up hit. Both parts do nothing by day.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "梦境领域";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;
                // The attacker is resolved from the HurtInfo's Attacker blank. If it is not one of
                // the hero's adjacent enemies, the talent does not fire.
                FightHeroMgr attackerMgr = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                List<FightHeroMgr> nearEnemys = FightHelp.GetNearEnemys(obj, 0);
                if (!nearEnemys.Contains(attackerMgr))
                {
                    return false;
                }

                // A second adjacent enemy is required so there is someone to redirect the attack
                // onto.
                if (nearEnemys.Count < 2)
                {
                    return false;
                }

                // The incoming hit is cancelled, and the attacker is pointed at another enemy of
                // this hero (an ally of the attacker) and made to attack it through HitEnemy.
                hurtInfo.IsMiss = true;

                FightHeroMgr anotherEnemy = nearEnemys.FirstOrDefault(p => p != attackerMgr);

                attackerMgr.MyCurAttackTarget = anotherEnemy;
                attackerMgr.HitEnemy(true);

                obj.TriggerTalentTip(skillFunc.SkillName);

                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "梦境进攻";
            skillFunc2.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                // Follow-up damage is based on the target's own Atk, rounded up: Atk 45 with
                // talentVals[0] = 30 gives ceil(13.5) = 14.
                int curVal = Mathf.CeilToInt(target.FightHeroData.Atk * 0.01f * talentVals[0]);

                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Count = obj.FightHeroData.Count,
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = curVal
                };
                target.DirectSubHp(hurtInfo, canBeDead: true);

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        //036夜间石化
        private void Talent036(FightHeroMgr obj)
        {
            // At night, cuts incoming damage by talentVals[0] percent and turns critical hits into
            // reflected damage.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "夜间石化";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;
                // The cut is truncated, so the hero keeps the rounding: 90 damage with 33 removes
                // (int)29.7 = 29, leaving 61.
                int curVal = (int) (hurtInfo.Damage * 0.01f * talentVals[0]);
                hurtInfo.Damage -= curVal;

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "暴伤反弹";
            skillFunc2.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;

                if (!hurtInfo.IsCritical)
                {
                    return false;
                }

                // The reflected amount is taken before the crit is zeroed. Damage is set to 0
                // before the adjacency check below, so a crit from a non-adjacent attacker is
                // still negated but nothing is reflected.
                int curVal = (int) (hurtInfo.Damage * 0.01f * talentVals[1]);
                hurtInfo.Damage = 0;

                FightHeroMgr attackerMgr = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);

                HurtInfo info = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = hurtInfo.Attacker,
                    Damage = curVal
                };

                // Reflection requires the attacker to be at blank distance exactly 1, and it is
                // dealt as physical damage.
                if (FightHelp.GetBlankDicVal(obj.MyFightBlank, attackerMgr.MyFightBlank) != 1)
                {
                    return false;
                }

                attackerMgr.DirectPhysicsSubHp(info, canBeDead: true);

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc2);
        }

        //035不可侵犯
        private void Talent035(FightHeroMgr obj)
        {
            // May nullify an incoming hit. It also keeps a magic lock (LimitUseMagic) on whichever
            // enemies are currently adjacent.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "不可侵犯";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Random.Range(0, 100) gives 0 to 99, so a threshold of 20 blocks on 21 of 100
                // hits.
                if (Random.Range(0, 100) > talentVals[0])
                {
                    return false;
                }

                obj.FightHeroData.LastHurtInfo.Damage = 0;

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "神圣领域";
            skillFunc2.Skill = (target, val) =>
            {
                //处理目标为魔法无效,设置
                List<FightHeroMgr> nears = FightHelp.GetNearEnemys(obj, 0);
                // Targets remembers who was locked last time. Heroes no longer adjacent get
                // LimitUseMagic = false before the set is rebuilt from the current neighbours.
                // Without this, a hero that walked away would stay locked.
                foreach (FightHeroMgr heroMgr in skillFunc2.Targets)
                {
                    if (!nears.Contains(heroMgr))
                    {
                        heroMgr.FightHeroData.LimitUseMagic = false;
                    }
                }

                skillFunc2.Targets.Clear();
                foreach (FightHeroMgr heroMgr in nears)
                {
                    heroMgr.FightHeroData.LimitUseMagic = true;
                    skillFunc2.Targets.Add(heroMgr);
                }

                return true;
            };
            obj.SkillFuncsOnOtherHeroMoveEnd.Add(skillFunc2);
            obj.SkillFuncsOnMoveEnd.Add(skillFunc2);
        }

        //034剧毒领域
        private void Talent034(FightHeroMgr obj)
        {
            // Poisons newly adjacent enemies once each. After the hero is hurt by an enemy, it
            // also ticks that attacker's existing poison buff once.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "剧毒领域";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            int valDu = 1;
            // The poison strength is fixed once, at install time, from the hero's 大气毒阵 SkillFunc.
            // If that skill is not yet in SkillFuncsAll when this runs, valDu stays 1. Val 20 with
            // talentVals[0] = 50 gives 10.
            SkillFunc skillFuncTm = obj.SkillFuncsAll.FirstOrDefault(p => p.SkillName == "大气毒阵");
            if (skillFuncTm != null)
            {
                valDu = (int) (skillFuncTm.Val * talentVals[0] * 0.01f);
            }

            // Floors the strength at 1, so a small product still poisons: Val 1 with 50 would give
            // 0 and becomes 1.
            valDu = Mathf.Max(1, valDu);

            skillFunc.Skill = (target, val) =>
            {
                // DuSuTiZhi and YiChangNaiXing targets are immune. Targets makes the aura poison
                // each enemy at most once, since this talent never clears it.
                if (target.FightHeroData.DuSuTiZhi)
                {
                    return false;
                }

                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }

                if (skillFunc.Targets.Contains(target))
                {
                    return false;
                }

                skillFunc.Targets.Add(target);

                FightBuffMgr.Instance.AddBuff(target, Assets.zScripts.BuffType.Poison, valDu, obj, (int) 0f);

                FxMgr.CreatFx("Fx_毒化攻击", target.MyFightBlank.transform.position);
                AudioController.Play("毒化攻击");
                return true;
            };
            obj.SkillFuncsOnOtherHeroMoveEnd.Add(skillFunc);
            obj.SkillFuncsOnMoveEnd.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "病毒激活";
            // Priority -10 is set so this handler is ordered relative to others on
            // SkillFuncsOnSelfHurtAfter.
            skillFunc2.Priority = -10;
            skillFunc2.Skill = (target, val) =>
            {
                // Bails out when the hurt has no attacker blank or hero, when the attacker is on
                // the same side, or when the attacker is poison-immune.
                FightBlank attacker = obj.FightHeroData.LastHurtInfo.Attacker;
                if (attacker == null || attacker.CurHero == null)
                {
                    return false;
                }

                FightHeroMgr attackerMgr = FightMainMgr.Instance.GetMapHeroMgr(attacker.CurHero);
                if (attackerMgr == null || attackerMgr.FightHeroData.IsPlayer == obj.FightHeroData.IsPlayer)
                {
                    return false;
                }

                if (attackerMgr.FightHeroData.DuSuTiZhi)
                {
                    return false;
                }

                FightBuff buff = attackerMgr.FightBuffs.FirstOrDefault(p => p.Type == Assets.zScripts.BuffType.Poison);

                if (buff == null)
                {
                    return false;
                }

                // GoEveryRound runs the buff's per-round effect immediately. It is an extra tick
                // on top of the normal round processing and does not add a new buff.
                buff.GoEveryRound();

                FxMgr.CreatFx("Fx_毒化攻击", attackerMgr.MyFightBlank.transform.position);
                AudioController.Play("毒化攻击");

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtAfter.Add(skillFunc2);
        }


        //033魔法封印
        private void Talent033(FightHeroMgr obj)
        {
            // At each end-of-round magic step, seals every nearby enemy and then hits it with the
            // hero's normal damage.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "魔法封印";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.YiChangNaiXing)
                {
                    return false;
                }

                // Enemies with YiChangNaiXing are skipped for both the seal and the damage. The
                // seal value is the val passed into the callback.
                FightBuff buff = FightBuffMgr.Instance.AddBuff(target, Assets.zScripts.BuffType.Seal, val, obj, 0);

                //播放魔法封印特效动画，击中敌方
                FxMgr.CreatHitFx(obj, target);

                AudioController.Play("封印攻击");

                // Damage is computed with FightHelp.GetDamage and then applied directly through
                // DirectSubHp, with the hero's Count, and may kill.
                HurtInfo hurtInfo = FightHelp.GetDamage(obj, target, 0);
                HurtInfo hurtInfo1 = new HurtInfo(1)
                {
                    Count = obj.FightHeroData.Count,
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = hurtInfo.Damage
                };
                target.DirectSubHp(hurtInfo1, canBeDead: true);

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicInEndRound.Add(skillFunc);
        }

        //032极限施法
        private void Talent032(FightHeroMgr obj)
        {
            // At fight start, raises UseMagicDic by talentVals[0]. The value is added, so
            // installing the talent twice would add it twice.
            SkillFunc skillFunc4 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc4.SkillName = "极限施法"; //战斗开始BUFF前调用               
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc4.Skill = (target, val) =>
            {
                obj.FightHeroData.UseMagicDic += talentVals[0];

                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc4);
        }

        //031巨大增益 
        private void Talent031(FightHeroMgr obj)
        {
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "巨大增益"; //战斗开始BUFF前调用               

            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            // At fight start, adds defence proportional to JvDaShenQu, truncated. JvDaShenQu 3
            // with talentVals[0] = 50 gives (int)1.5 = 1.
            skillFunc.Skill = (target, val) =>
            {
                float val1 = obj.FightHeroData.JvDaShenQu * 0.01f * talentVals[0];
                FightSkillAction.Instance.AddDef(obj, (int) val1);

                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc);
        }

        //030速度增幅
        private void Talent030(FightHeroMgr obj)
        {
            // On a magic recover, adds speed to adjacent partners and pushes small, non-boss
            // adjacent enemies away at the end-of-round magic step.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearPartner, false);
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.SkillName = "速度增幅"; //返回给UI的名字
            // The tip lives in SkillOnlyRunOnce rather than in Skill. Skill receives one target
            // per call, so putting it there could show the tip once per partner.
            skillFunc.SkillOnlyRunOnce = () => { obj.TriggerTalentTip(skillFunc.SkillName); };

            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Spd is raised directly rather than through AddSpd, and nothing here removes it,
                // so each trigger stacks permanently.
                target.FightHeroData.Spd += talentVals[0];
                target.FightHeroData.ProAddSpd += talentVals[0];
                FxMgr.CreatFx("Fx_速度授予", target.MyFightBlank.transform.position);
                AudioController.Play("士气鼓舞");
                return true;
            };
            obj.SkillFuncsOnMagicRecover.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "飓风屏障";
            skillFunc2.SkillOnlyRunOnce = () => { obj.TriggerTalentTip(skillFunc2.SkillName); };
            skillFunc2.Skill = (target, val) =>
            {
                AudioController.Play("速度授予");
                List<FightHeroMgr> nears = FightHelp.GetNearEnemys(obj, 0);
                foreach (FightHeroMgr mgr in nears)
                {
                    // Enemies with JvDaShenQu at or above talentVals[1] stay put, as do bosses.
                    // All others are moved away by MoveOutFromTarget.
                    if (mgr.FightHeroData.JvDaShenQu >= talentVals[1])
                    {
                        continue;
                    }

                    if (mgr.FightHeroData.IsBoss)
                    {
                        continue;
                    }

                    FightHelp.MoveOutFromTarget(mgr, obj);
                }

                return true;
            };

            obj.SkillFuncsOnMagicInEndRound.Add(skillFunc2);
        }

        //029荆棘铠甲
        private void Talent029(FightHeroMgr obj)
        {
            // Reflects talentVals[0] percent of incoming damage back to an adjacent attacker as
            // physical damage, before the hurt is settled.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "荆棘铠甲";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;
                // Computed from the damage as it stands when this handler runs, truncated: 120
                // damage with 15 gives 18.
                float count = hurtInfo.Damage * talentVals[0] * 0.01f;
                HurtInfo hurtInfo1 = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = hurtInfo.Attacker,
                    Damage = (int) count
                };
                var attacker = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                
                // Attackers not at blank distance exactly 1, such as ranged ones, take no
                // reflection.
                if (FightHelp.GetBlankDicVal(obj.MyFightBlank, attacker.MyFightBlank) != 1)
                {
                    return false;
                }

                attacker.DirectPhysicsSubHp(hurtInfo1, canBeDead: true);

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc);
        }

        //028全域打击
        private void Talent028(FightHeroMgr obj)
        {
            // On a hit, may have the hero attack every other enemy once more. It fires at most
            // once per attack, and the gate is cleared when the attack finishes.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "全域攻击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // HaveRunCount is raised before the loop. The extra HitEnemy calls raise
                // SkillFuncsOnHitEnemyAfter again, and this guard stops them re-entering the
                // talent and multiplying the sweep.
                if (skillFunc.HaveRunCount > 0)
                {
                    return false;
                }

                // Random.Range(0, 99) gives 0 to 98; threshold 10 gives 11 of 99.
                if (Random.Range(0, 99) > talentVals[0])
                {
                    return false;
                }

                skillFunc.HaveRunCount += 1;

                List<FightHeroMgr> enemys = FightHelp.GetSkillTarget(obj, SkillTarget.EnemyTeam);

                foreach (FightHeroMgr heroMgr in enemys)
                {
                    if (heroMgr == target)
                    {
                        continue;
                    }

                    // MyCurAttackTarget is overwritten on every iteration and is left pointing at
                    // the last enemy hit.
                    obj.MyCurAttackTarget = heroMgr;
                    obj.HitEnemy(true);
                }

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "全域攻击重置状态";
            skillFunc2.Skill = (target, val) =>
            {
                // Runs on SkillFuncsOnFinishAttacke, reopening the gate for the hero's next
                // attack.
                skillFunc.HaveRunCount = 0;
                return true;
            };
            obj.SkillFuncsOnFinishAttacke.Add(skillFunc2);
        }


        //027月夜觉醒
        private void Talent027(FightHeroMgr obj)
        {
            //增加速度
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "月夜觉醒";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;

            //日出日落判定
            skillFunc.Skill = (target, val) =>
            {
                if (FightMainMgr.Instance.CurIsNight)
                {
                    if (skillFunc.HaveRunCount == 1)
                    {
                        return false;
                    }

                    skillFunc.HaveRunCount = 1;

                    // The bonus is a truncated share of current Spd and is stored in StoreVal. Spd
                    // 40 with talentVals[0] = 25 adds 10. The daytime branch subtracts the stored
                    // 10 even if Spd has changed since.
                    int count = (int) (target.FightHeroData.Spd * talentVals[0] * 0.01f);
                    FightSkillAction.Instance.AddSpd(target, count);
                    skillFunc.StoreVal = count;
                }
                else
                {
                    if (skillFunc.HaveRunCount == 0)
                    {
                        return false;
                    }

                    skillFunc.HaveRunCount = 0;

                    int count = skillFunc.StoreVal;
                    FightSkillAction.Instance.AddSpd(target, -count);
                }

                return true;
            };
            obj.SkillFuncsOnSunStart.Add(skillFunc);
            obj.SkillFuncsOnSunEnd.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "本能闪避";
            skillFunc2.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;
                // At night, hits not flagged DontShanBi can be dodged when Random.Range(0, 99),
                // which gives 0 to 98, is at most talentVals[1].
                if (hurtInfo.DontShanBi)
                {
                    return false;
                }

                if (Random.Range(0, 99) > talentVals[1])
                {
                    return false;
                }

                hurtInfo.IsMiss = true;

                obj.TriggerTalentTip(skillName: $"{skillFunc2.SkillName}");
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc2);
        }

        //026体型优势
        private void Talent026(FightHeroMgr obj)
        {
            // Before hitting a smaller target, raises the hit by talentVals[0] percent.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.SkillName = "体型优势";
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.JvDaShenQu >= obj.FightHeroData.JvDaShenQu)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;
                // Mathf.RoundToInt rounds halves to the even integer: Damage 50 with 13 gives 6.5,
                // which becomes 6; with 15 gives 7.5, which becomes 8.
                int dmg = Mathf.RoundToInt(hurtInfo.Damage * talentVals[0] * 0.01f);
                hurtInfo.Damage = hurtInfo.Damage + dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        //025射手天赋
        private void Talent025(FightHeroMgr obj)
        {
            // Each critical hit permanently raises the hero's Critical by talentVals[0], with no
            // cap in this code. At fight start, ranged team members gain attack.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.SkillName = "射手天赋";
            skillFunc.Skill = (target, val) =>
            {
                if (!obj.FightHeroData.LastHitInfo.IsCritical)
                {
                    return false;
                }

                obj.FightHeroData.Critical += talentVals[0];
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyTeam, false);
            skillFunc2.SkillName = "强击光环";
            skillFunc2.Skill = (target, val) =>
            {
                // Attack bonus is rounded up: Atk 33 with talentVals[1] = 10 gives ceil(3.3) = 4.
                int count = Mathf.CeilToInt(target.FightHeroData.Atk * talentVals[1] * 0.01f);
                // The early return for 弓, 炮 and 相 heroes keeps a hero that also has 远隔攻击 from
                // receiving the bonus twice.
                if (target.FightHeroData.Character == Character.弓 || target.FightHeroData.Character == Character.炮
                                                                   || target.FightHeroData.Character == Character.相)
                {
                    FightSkillAction.Instance.AddAtk(target, count);
                    target.FightHeroData.ProAddAtk += count;
                    return true;
                }

                if (target.FightHeroData.Skills.Contains("远隔攻击"))
                {
                    FightSkillAction.Instance.AddAtk(target, count);
                    target.FightHeroData.ProAddAtk += count;
                }

                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc2);
        }

        //024防具专精
        private void Talent024(FightHeroMgr obj)
        {
            // On a magic recover, adds defence equal to a share of the defence on Equip2.
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "防具专精";
            skillFunc2.Skill = (target, val) =>
            {
                if (obj.Data.Equip2 == null)
                {
                    return false;
                }

                if (obj.Data.Equip2 != null)
                {
                    // Negative equipment defence gives nothing. Zero or a tiny share still gives
                    // 1, because a 0 result is bumped up: Def 25 with 10 gives 2, and Def 0 gives
                    // 1.
                    int curDef = new EquipDefine(obj.Data.Equip2).Def;
                    if (curDef < 0)
                    {
                        return false;
                    }

                    int val1 = (int) (curDef * 0.01f * talentVals[0]);

                    if (val1 == 0)
                    {
                        val1 = 1;
                    }

                    FightSkillAction.Instance.AddDef(obj, val1);

                    obj.TriggerTalentTip(skillName: $"{skillFunc2.SkillName}");
                    FxMgr.CreatFx("Fx_防御提升", obj.MyFightBlank.transform.position);
                    AudioController.Play("士气鼓舞");
                }


                return true;
            };
            obj.SkillFuncsOnMagicRecover.Add(skillFunc2);
        }

        //023冰霜领域
        private void Talent023(FightHeroMgr obj)
        {
            // Slows each newly adjacent enemy once by talentVals[0], skipping BingLingTiZhi
            // heroes. Targets is never cleared here, so each enemy is slowed once per fight.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "冰霜领域";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.BingLingTiZhi)
                {
                    return false;
                }

                if (skillFunc.Targets.Contains(target))
                {
                    return false;
                }

                skillFunc.Targets.Add(target);

                FxMgr.CreatFx("Fx_冰冻攻击", target.MyFightBlank.transform.position);
                AudioController.Play("冰冻攻击");
                FightSkillAction.Instance.AddSpd(target, -talentVals[0]);
                return true;
            };
            obj.SkillFuncsOnOtherHeroMoveEnd.Add(skillFunc);
            obj.SkillFuncsOnMoveEnd.Add(skillFunc);
        }

        //022血族积累
        private void Talent022(FightHeroMgr obj)
        {
            // At fight start, raises Maxhp by talentVals[0] percent while keeping Hp at the old
            // maximum. After each hit, Maxhp grows by talentVals[1] percent of the target's
            // LastHitInfo damage.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "血液存储";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Maxhp 500 with talentVals[0] = 10 gives Maxhp 550, Hp 500 and StartHp 500, so
                // the hero starts 50 below full.
                obj.FightHeroData.StartHp = obj.FightHeroData.Maxhp;
                int hp = obj.FightHeroData.StartHp;
                int addVal = (int) (obj.FightHeroData.Maxhp * 0.01f * talentVals[0]);
                obj.FightHeroData.Maxhp += addVal;
                obj.FightHeroData.Hp = hp;
                return true;
            };
            obj.SkillFuncsOnFightStart.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "血液扩张";
            skillFunc2.Skill = (target, val) =>
            {
                int count = (int) (target.FightHeroData.LastHitInfo.Damage * 0.01f * talentVals[1]);

                obj.FightHeroData.Maxhp += count;
                obj.TriggerTalentTip(skillFunc2.SkillName);

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        //021灵魂引燃
        private void Talent021(FightHeroMgr obj)
        {
            // After each hit, moves talentVals[0] percent of the target's Maxhp to the hero's
            // Maxhp, then deals non-lethal damage based on the hero's Maxhp.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "灵魂夺取";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Only Maxhp moves; Hp on either side is not touched. Target Maxhp 400 with 5
                // moves 20.
                int dmg = (int) (target.FightHeroData.Maxhp * talentVals[0] * 0.01f);

                target.FightHeroData.Maxhp -= dmg;

                obj.FightHeroData.Maxhp += dmg;
                obj.TriggerTalentTip(skillFunc.SkillName);

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "燃烧灵魂";
            skillFunc2.Skill = (target, val) =>
            {
                // Read when this runs, so if the steal above has already run on the same hit, the
                // bigger Maxhp is used. The hit cannot kill (canBeDead: false).
                int dmg = (int) (obj.FightHeroData.Maxhp * talentVals[1] * 0.01f);
                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = dmg
                };
                target.DirectSubHp(hurtInfo, canBeDead: false);
                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc2);
        }

        //020亡灵头目
        private void Talent020(FightHeroMgr obj)
        {
            // At night, gives the hero one extra action per round by clearing its end-of-round and
            // has-attacked flags when its action ends.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "额外行动";
            skillFunc.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                // HaveRunCount caps the extra action at one per round. Without it the cleared
                // flags would let the hero act endlessly.
                if (skillFunc.HaveRunCount > 0)
                {
                    return false;
                }

                skillFunc.HaveRunCount += 1;

                target.FightHeroData.IsEndRound = false;
                target.FightHeroData.HasAttackInRound = false;

                return true;
            };
            obj.SkillFuncsOnEndAction.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            // SkillFuncOther links the reset handler to the counter it clears at each round start.
            skillFunc2.SkillFuncOther = skillFunc;
            skillFunc2.Skill = (target, val) =>
            {
                skillFunc2.SkillFuncOther.HaveRunCount = 0;
                return true;
            };
            obj.SkillFuncsOnStartRound.Add(skillFunc2);
        }

        //019亡灵统御
        private void Talent019(FightHeroMgr obj)
        {
            // On a magic recover, trades defence for attack on living undead allies. At the
            // end-of-round magic step, the hero spends its own Hp to heal the most wounded undead
            // ally.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyTeamLiveOnlyUnDead, false);
            skillFunc.SkillName = "黑暗契约";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                FightSkillAction.Instance.AddAtk(target, talentVals[0]);
                // Only the attack part is added to ProAddAtk; the defence loss is applied without
                // a matching record.
                FightSkillAction.Instance.AddDef(target, -talentVals[1]);

                target.FightHeroData.ProAddAtk += talentVals[0];

                FxMgr.CreatFx("Fx_士气鼓舞", target.MyFightBlank.transform.position);
                AudioController.Play("士气鼓舞");
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicRecover.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "秽土重生";
            skillFunc2.Skill = (target, val) =>
            {
                List<FightHeroMgr> nears = FightHelp.GetSkillTarget(obj, SkillTarget.MyTeamLiveOnlyUnDead);

                if (nears.Count == 0)
                {
                    return false;
                }

                // Picks the ally with the lowest current Hp, the first one in list order on ties.
                // An ally at full Hp is never healed.
                int hpLow = nears.Min(p => p.FightHeroData.Hp);

                FightHeroMgr heroMgr = nears.FirstOrDefault(p => p.FightHeroData.Hp == hpLow);
                if (heroMgr == null)
                {
                    return false;
                }

                if (heroMgr.FightHeroData.Hp == heroMgr.FightHeroData.Maxhp)
                {
                    return false;
                }

                int curVal = (int) (heroMgr.FightHeroData.Maxhp * talentVals[2] * 0.01f);

                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Damage = curVal,
                    AllowFuHuo = true
                };
                heroMgr.OnRecover(hurtInfo);

                // The cost is talentVals[2] percent of the hero's own Maxhp and is lowered to Hp -
                // 1 only when it is strictly greater than Hp. Maxhp 600 with 10 costs 60; at Hp 40
                // the cost becomes 39.
                int curVal1 = (int) (obj.FightHeroData.Maxhp * talentVals[2] * 0.01f);
                if (curVal1 > obj.FightHeroData.Hp)
                {
                    curVal1 = obj.FightHeroData.Hp - 1; //保证自己活着 
                }

                HurtInfo hurtInfo1 = new HurtInfo(1)
                {
                    Damage = curVal1
                };
                obj.DirectSubHp(hurtInfo1, canBeDead: true);

                FxMgr.CreatFx("RecoverUnDeadHp", heroMgr.MyFightBlank.transform.position);
                AudioController.Play("魔族医疗");

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicInEndRound.Add(skillFunc2);
        }

        //018血族积累
        private void Talent018(FightHeroMgr obj)
        {
            // After each hit, raises all the hero's stats by talentVals[0], and lets every heal on
            // the hero revive.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "鲜血吸收";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // The check runs before the increment, so HaveRunCount values 0 to 5 all pass and
                // the bonus is granted six times in total.
                if (skillFunc.HaveRunCount > 5)
                {
                    return false;
                }

                skillFunc.HaveRunCount += 1;
                FightSkillAction.Instance.AddAllPro(obj, talentVals[0]);

                target.FightHeroData.ProAddDef += talentVals[0];
                target.FightHeroData.ProAddSpd += talentVals[0];
                target.FightHeroData.ProAddPower += talentVals[0];
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);

            SkillFunc skillFunc3 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc3.SkillName = "血浴重生";
            skillFunc3.Skill = (target, val) =>
            {
                obj.FightHeroData.LastRecoverInfo.AllowFuHuo = true;
                return true;
            };
            obj.SkillFuncsOnRecoverBefore.Add(skillFunc3);
        }

        //017荒芜光环
        private void Talent017(FightHeroMgr obj)
        {
            // At each magic-damage step, every nearby enemy takes talentVals[0] percent of the
            // hero's Maxhp, truncated. Maxhp 700 with 4 deals 28 each.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "荒芜光环";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                float dmg = obj.FightHeroData.Maxhp * talentVals[0] * 0.01f;

                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = (int) dmg
                };
                target.DirectSubHp(hurtInfo, canBeDead: true);
                FxMgr.CreatFx("Fx_荒芜光环", target.MyFightBlank.transform.position);
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //016无限重生
        private void Talent016(FightHeroMgr obj)
        {
            // At round start, if the hero is dead (UnDead state) and it is night, revives it on a
            // free blank with a share of Maxhp and resets its round state.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.SkillName = "无限重生";
            skillFunc.Skill = (target, val) =>
            {
                if (obj.State != HeroState.UnDead)
                {
                    return false;
                }

                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                //复活到空格子上
                FightBlank curBlank = obj.MyFightBlank;
                // Walks outward while the current blank is occupied, taking the first empty
                // neighbour each time. The stop condition is an empty blank, not a particular
                // distance.
                while (curBlank.CurHero != null)
                {
                    List<FightBlank> emptys = FightHelp.GetNearEmptyBlank(curBlank.PosXy);
                    curBlank = emptys[0];
                }
                
                // Buffs and property bonuses are cleared first, so the revival Hp uses whatever
                // Maxhp remains after ResetAllPro. Maxhp 800 with talentVals[0] = 30 gives Hp 240.
                obj.ClearAllBuff();
                obj.ResetAllPro();
                // 复活逻辑
                float hpPanBoJianKu = obj.FightHeroData.Maxhp * talentVals[0] * 0.01f;
                obj.FightHeroData.Hp = (int) hpPanBoJianKu;

                // Only the display object is re-parented and placed on the chosen blank.
                obj.U3DHero.ObjPosition.SetParent(curBlank.transform);
                obj.U3DHero.ObjPosition.localPosition = Vector3.zero;
                obj.U3DHero.transform.position= obj.U3DHero.ObjPosition.position;

                obj.State = HeroState.Normal;
                obj.U3DHero.FighterAni.State = FightState.Idel;

                //玩家
                if (obj.FightHeroData.IsPlayer)
                {
                    //把我从死亡列表移除
                    FightMainMgr.Instance.TeamPlayersDie.Remove(obj);
                    //加入到活着的列表中
                    FightMainMgr.Instance.TeamPlayers.Add(obj);
                }
                else
                {
                    //把我从死亡列表移除
                    FightMainMgr.Instance.TeamEnemysDie.Remove(obj);
                    //加入到活着的列表中
                    FightMainMgr.Instance.TeamEnemys.Add(obj);
                }

                FxMgr.CreatSkillFx("Fx_自觉重生", obj, false);
                AudioController.Play("自觉重生");
                obj.FightHeroHud.gameObject.SetActiveWhenNeeded(true);

                //玩家
                if (obj.FightHeroData.IsPlayer)
                {
                    // The second pass also drops the hero from U3dFightMgr's death lists. Its
                    // Contains guards stop a duplicate entry in the living lists the first pass
                    // already updated.
                    if (U3dFightMgr.Instance.TeamPlayersDeath.Contains(obj.U3DHero))
                        U3dFightMgr.Instance.TeamPlayersDeath.Remove(obj.U3DHero);
                    if (!FightMainMgr.Instance.TeamPlayers.Contains(obj))
                        FightMainMgr.Instance.TeamPlayers.Add(obj);
                    if (FightMainMgr.Instance.TeamPlayersDie.Contains(obj))
                        FightMainMgr.Instance.TeamPlayersDie.Remove(obj);
                }
                //敌人
                else
                {
                    if (U3dFightMgr.Instance.TeamEnemysDeath.Contains(obj.U3DHero))
                        U3dFightMgr.Instance.TeamEnemysDeath.Remove(obj.U3DHero);
                    if (!FightMainMgr.Instance.TeamEnemys.Contains(obj))
                        FightMainMgr.Instance.TeamEnemys.Add(obj);
                    if (FightMainMgr.Instance.TeamEnemysDie.Contains(obj))
                        FightMainMgr.Instance.TeamEnemysDie.Remove(obj);
                }

                // Clears targets and every per-round flag and counter so the revived hero starts
                // the round fresh.
                obj.MyCurAttackTargets.Clear();
                obj.MyCurRangeAttackTargets.Clear();
                obj.MyCurAttackTarget = null;
                obj.FightHeroData.IsWaitState = false;
                obj.FightHeroData.HasMoveInRound = false;
                obj.FightHeroData.HasAttackInRound = false;
                obj.FightHeroData.IsFanJi = false;
                obj.FightHeroData.HasCounter = false;
                obj.FightHeroData.TipSkills.Clear();

                //重置我方图标
                obj.U3DHero.gameObject.SetActive(true);
                obj.FightHeroData.IsHurtWillEndRound = false;
                obj.FightHeroData.IsEndRound = false;
                obj.FightHeroData.HasUseMagic = false;
                obj.FightHeroData.IsKillEnemyInRound = false;
                obj.FightHeroData.KillEnemyTargetInRound = null;
                obj.FightHeroData.BeHurtCount = 0;
                obj.FightHeroData.CurAtkCount = 0;
                obj.ShowMagicTip(false, 3);
                // Fades the skeleton's alpha from 0 to 1 over 2 seconds.
                LeanTween.value(obj.U3DHero.gameObject, (float f) => { obj.U3DHero.SkeletonAnimation.skeleton.A = f; },
                    0f,
                    1f, 2f);

                return true;
            };
            obj.SkillFuncsOnStartRoundWithDead.Add(skillFunc);
        }

        //015弹射攻击
        private void Talent015(FightHeroMgr obj)
        {
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            // After each hit, the attack jumps to a hero adjacent to the target until
            // talentVals[0] jumps have been made or no neighbour is left. Only then does the
            // attack end.
            skillFunc.Priority = -10; //最后结算死亡
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            // The jump limit is read once, at install time.
            int jumpMaxCount = talentVals[0];
            skillFunc.SkillName = "弹射攻击";
            skillFunc.Skill = (target, val) =>
            {
                List<FightHeroMgr> targetMgr = FightHelp.GetNearPartners(target, 0);
                // Each jump calls HitEnemy, which raises this hook again for the new target, so
                // the chain is recursive. With a limit of 2: main hit, jump 1, jump 2, then the
                // third call sees the limit, ends the attack and resets the counter.
                if (targetMgr.Count == 0 || skillFunc.HaveRunCount == jumpMaxCount)
                {
                    obj.OnEndAttack();
                    skillFunc.HaveRunCount = 0; //重置
                }
                else
                {
                    skillFunc.HaveRunCount += 1;

                    // Always jumps to the first neighbour returned, not a random one.
                    FightHeroMgr oneTarget = targetMgr[0];

                    obj.DoFxArrowToEnemy(obj, target.U3DHero.transform.position, oneTarget, () =>
                    {
                        obj.MyCurAttackTarget = oneTarget;
                        obj.HitEnemy(isMainTarget: false);
                    });
                }

                // The tip fires on every call, including the final call that only ends the attack.
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //014目击者
        private void Talent014(FightHeroMgr obj)
        {
            // Each time the hero is hurt, its Critical rises permanently by talentVals[0].
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.SkillName = "战斗技巧";
            skillFunc.Skill = (target, val) =>
            {
                obj.FightHeroData.Critical += talentVals[0];
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
        }

        //013尸体储备-ok
        private void Talent013(FightHeroMgr obj)
        {
            // Heals the hero for every kill counted on a hit. At the end-of-round magic step, it
            // lowers all stats of nearby enemies by talentVals[0].
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "尸体储存";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                //击杀时对自己恢复伤害值
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // KillCount comes from the target's LastHurtInfo, and no kills means no heal.
                // Three kills with talentVals[1] = 20 heal 60.
                if (hurtInfo.KillCount == 0)
                {
                    return false;
                }

                int curVal = hurtInfo.KillCount * talentVals[1];

                HurtInfo hurtInfo1 = new HurtInfo(1)
                {
                    Damage = curVal,
                    AllowFuHuo = true
                };
                obj.OnRecover(hurtInfo1);

                FxMgr.CreatFx(FxType.RecoverHp, obj.U3DHero.transform.position);
                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnKillCount.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc2.SkillName = "士气衰落";
            skillFunc2.Skill = (target, val) =>
            {
                FightSkillAction.Instance.AddAllPro(target, -talentVals[0]);
                FxMgr.CreatFx("Fx_削减属性", target.MyFightBlank.transform.position);
                AudioController.Play("削减属性");

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicInEndRound.Add(skillFunc2);
        }

        //012尸体储备-ok
        private void Talent012(FightHeroMgr obj)
        {
            // Gains power per kill and, when the hero's own units die, takes power from the
            // attacker.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "尸体啃食";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                if (hurtInfo.KillCount == 0)
                {
                    return false;
                }

                // Power gain is KillCount times talentVals[0]: 4 kills with 5 gives 20.
                int curVal = hurtInfo.KillCount * talentVals[0];
                FightSkillAction.Instance.AddPower(obj, curVal);
                target.FightHeroData.ProAddPower += curVal;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnKillCount.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "亡灵诅咒";
            skillFunc2.Skill = (target, val) =>
            {
                HurtInfo hurtInfo = target.FightHeroData.LastHurtInfo;
                // The attacker is looked up before the KillCount check, so the lookup runs even
                // when nothing is drained.
                FightHeroMgr attacker = FightMainMgr.Instance.GetMapHeroMgr(hurtInfo.Attacker.CurHero);
                if (hurtInfo.KillCount == 0)
                {
                    return false;
                }

                // The attacker loses KillCount times talentVals[1] power, with no lower bound
                // applied here.
                int curVal = hurtInfo.KillCount * talentVals[1];
                FightSkillAction.Instance.AddPower(attacker, -curVal);

                FxMgr.CreatFx("Fx_削减属性", attacker.MyFightBlank.transform.position);
                AudioController.Play("削减属性");

                obj.TriggerTalentTip(skillName: $"{skillFunc2.SkillName}");
                return true;
            };
            obj.SkillFuncsOnDeadCount.Add(skillFunc2);
        }

        //011士气振奋
        private void Talent011(FightHeroMgr obj)
        {
            // On a magic recover, buffs living human (Hum) allies other than the hero. Human
            // heroes also take 25% less damage from undead or demon enemies.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyTeamLive, false);
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.SkillName = "士气振奋";
            skillFunc.Skill = (target, val) =>
            {
                // The hero itself is excluded even though it is part of MyTeamLive.
                if (target == obj)
                {
                    return false;
                }

                if (!target.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
                {
                    return false;
                }

                FightSkillAction.Instance.AddAtk(target, talentVals[0]);
                FightSkillAction.Instance.AddDef(target, talentVals[1]);

                target.FightHeroData.ProAddAtk += talentVals[0];
                target.FightHeroData.ProAddDef += talentVals[1];

                FxMgr.CreatFx("Fx_士气鼓舞", target.MyFightBlank.transform.position);
                AudioController.Play("士气鼓舞");

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            //魔力时这个天赋有效
            obj.SkillFuncsOnMagicRecover.Add(skillFunc);

            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc2.SkillName = "神圣体质";
            skillFunc2.Skill = (target, val) =>
            {
                if (!target.FightHeroData.Config.MyFightRace.Contains(FightRace.Hum))
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHurtInfo;
                FightBlank attacker = hurtInfo.Attacker;

                if (attacker == null)
                {
                    return false;
                }

                FightHeroMgr attackerMgr = FightMainMgr.Instance.GetMapHeroMgr(attacker.CurHero);

                if (attackerMgr.FightHeroData.IsPlayer == obj.FightHeroData.IsPlayer)
                {
                    return false;
                }

                if (!attackerMgr.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead)
                    && !attackerMgr.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon))
                {
                    return false;
                }

                // The 25% cut is truncated, so the hero takes the rounding: 90 damage removes
                // (int)22.5 = 22, leaving 68.
                float dmg = hurtInfo.Damage * 0.25f;
                hurtInfo.Damage -= (int) dmg;

                obj.TriggerTalentTip(skillFunc2.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtBefore.Add(skillFunc2);
        }

        //010邪恶光环
        private void Talent010(FightHeroMgr obj)
        {
            // At each magic-damage step, lowers every stat of nearby enemies by talentVals[0]
            // percent and their attack by a flat talentVals[1].
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "邪恶光环";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                FightSkillAction.Instance.AddAllProPercent(target, -talentVals[0], false);
                FightSkillAction.Instance.AddAtk(target, -talentVals[1]);
                FxMgr.CreatFx("Fx_削减属性", target.MyFightBlank.transform.position);
                AudioController.Play("削减属性");

                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //009圣光-ok
        private void Talent009(FightHeroMgr obj)
        {
            // At each magic-damage step, deals holy damage to adjacent undead or demon enemies.
            // The strength comes from the hero's 对象治疗 skill, and at most talentVals[0] enemies are
            // hit.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);

            skillFunc.SkillName = "圣光洗礼";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Priority = 1;
            skillFunc.Skill = (target, val) =>
            {
                List<FightHeroMgr> enemys = FightHelp.GetNearEnemys(obj, dic: 0);
                int fxVal = 0;
                // Unlike an install-time lookup, the skill is found again on every trigger.
                // Without 对象治疗, fxVal stays 0 and the damage is just the hero's Atk.
                SkillFunc skillFunc1AllSkill =
                    obj.SkillFuncsAll.FirstOrDefault(p => p.SkillName == "对象治疗");
                if (skillFunc1AllSkill != null)
                {
                    fxVal = skillFunc1AllSkill.Val;
                }

                int count = 0;
                foreach (var heroMgr in enemys)
                {
                    List<FightRace> races = heroMgr.FightHeroData.Config.MyFightRace;
                    if (!races.Contains(FightRace.UnDead) && !races.Contains(FightRace.Demon))
                    {
                        continue;
                    }

                    HurtInfo hurtInfo = new HurtInfo(1);
                    int dmgVal = heroMgr.FightHeroData.PerHp;
                    // Damage scales with the smaller of the two stack counts. PerHp 30, fxVal 10,
                    // counts 5 and 8: 30 × 10 × 0.007 × 5 = 10.5, plus Atk 12, gives (int)22.5 =
                    // 22.
                    int dmgCount = Mathf.Min(heroMgr.FightHeroData.Count, obj.FightHeroData.Count);
                    float damage = dmgVal * fxVal * 0.007f * dmgCount + obj.FightHeroData.Atk;

                    hurtInfo.Attacker = obj.MyFightBlank;
                    hurtInfo.Hurter = heroMgr.MyFightBlank;
                    hurtInfo.Damage = (int) damage;

                    heroMgr.DirectMagicSubHp(hurtInfo);

                    obj.TriggerTalentTip(skillFunc.SkillName);
                    FxMgr.CreatFx(FxType.RecoverHp, heroMgr.MyFightBlank.transform.position);
                    AudioController.Play("全体治疗");
                    count++;
                    // count is compared after the increment. A talentVals[0] of 0 or less can
                    // never match, so every eligible enemy is hit.
                    if (count == talentVals[0])
                    {
                        break;
                    }
                }

                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //008旋风斩
        private void Talent008(FightHeroMgr obj)
        {
            // Before each hit, replaces the hero's range targets with enemies on up to
            // talentVals[0] random blanks around the target. The blanks follow the 刺 move pattern.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "区域打击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            // The offset pattern is captured once at install time.
            List<Vector2> range = FightConst.MovePath[Character.刺];
            skillFunc.Skill = (target, val) =>
            {
                List<FightBlank> targets = FightHelp
                    .GetNearRange(target, range)
                    .RandomCount(talentVals[0], false);

                List<FightHeroMgr> targetMgrs = new List<FightHeroMgr>();

                foreach (var blank in targets)
                {
                    FightHero hero1 = blank.CurHero;
                    // Empty blanks and allied heroes only get a hit effect and are not added as
                    // targets.
                    if (hero1 == null)
                    {
                        FxMgr.CreatHitFx(obj, blank.transform.position);
                        continue;
                    }

                    FightHeroMgr heroMgr1 = FightMainMgr.Instance.GetMapHeroMgr(hero1);
                    // Landing on the hero's own blank lowers CurAtkCount by one.
                    if (heroMgr1 == obj)
                    {
                        FxMgr.CreatHitFx(obj, obj);
                        obj.FightHeroData.CurAtkCount--;
                        continue;
                    }

                    if (heroMgr1.FightHeroData.IsPlayer == obj.FightHeroData.IsPlayer)
                    {
                        FxMgr.CreatHitFx(obj, heroMgr1);
                        continue;
                    }

                    targetMgrs.Add(heroMgr1);
                }

                // The list is replaced, not appended, so targets from earlier triggers are
                // dropped.
                obj.MyCurRangeAttackTargets = targetMgrs;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnWillHitEnemy.Add(skillFunc);
        }

        //007火焰引燃
        private void Talent007(FightHeroMgr obj)
        {
            // After each hit on a burning target, may trigger the fire buff's round effect once,
            // and with a second roll, a second time.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "火焰引燃";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Priority = 1;
            skillFunc.Skill = (target, val) =>
            {
                FightBuff fightBuff = target.FightBuffs.FirstOrDefault(p =>
                    p.Type == Assets.zScripts.BuffType.Fire);
                if (fightBuff == null)
                {
                    return false;
                }

                // Both rolls use Random.Range(0, 100), giving 0 to 99, each passing when at most
                // its threshold. The second roll runs only after the first tick, so a false return
                // can still follow one tick.
                if (Random.Range(0, 100) > talentVals[0])
                {
                    return false;
                }

                obj.TriggerTalentTip(skillFunc.SkillName);
                fightBuff.GoEveryRound();

                if (Random.Range(0, 100) > talentVals[1])
                {
                    return false;
                }

                obj.TriggerTalentTip(skillName: "火焰引燃x2");
                fightBuff.GoEveryRound();

                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //006邪灵驱做-ok
        private void Talent006(FightHeroMgr obj)
        {
            // At each magic-damage step, hits adjacent undead or demon enemies and then lowers all
            // their stats by talentVals[1].
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearEnemy, false);
            skillFunc.SkillName = "邪灵驱散";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                bool isIs = target.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead);
                bool isDevil = target.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon);
                if (!isIs && !isDevil)
                {
                    return false;
                }

                // Damage is a share of the target's Maxhp plus the hero's Atk, truncated: Maxhp
                // 300 with 10 and Atk 15 gives 45.
                float dmg =
                    target.FightHeroData.Maxhp * talentVals[0] * 0.01f;
                dmg += obj.FightHeroData.Atk;

                HurtInfo hurtInfo = new HurtInfo(1)
                {
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = (int) dmg
                };

                target.DirectSubHp(hurtInfo, canBeDead: true);
                FxMgr.CreatHitFx(obj, target);
                // Plays the hero-specific hit sound only when that audio id is registered.
                string soundID = $"{obj.FightHeroData.Config.GuidId}_hit";
                if (AudioController.IsValidAudioID(soundID))
                {
                    AudioController.Play(soundID);
                }

                obj.TriggerTalentTip(skillFunc.SkillName);

                //邪灵压制
                obj.TriggerTalentTip(skillName: "邪灵压制");
                FightSkillAction.Instance.AddAllPro(target, -talentVals[1]);
                return true;
            };
            obj.SkillFuncsOnMagicDamage.Add(skillFunc);
        }

        //005夜间刺杀
        private void Talent005(FightHeroMgr obj)
        {
            // At night, boosts hits on targets that own a SkillFunc named 夜间适应, with a further
            // boost on criticals.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc.SkillName = "夜间奇袭";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                if (!target.SkillFuncsAll.Exists(p =>
                        p.SkillName == "夜间适应"))
                {
                    return false;
                }

                // Edits the target's LastHitInfo. If 夜间刺杀 runs after this on the same crit, it
                // multiplies the already raised Damage: 100 with 20 becomes 120, then 30% more
                // gives 156.
                HurtInfo hurtInfo = target.FightHeroData.LastHitInfo;

                float dmg = hurtInfo.Damage * talentVals[0] * 0.01f;
                hurtInfo.Damage += (int) dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);
            skillFunc2.SkillName = "夜间刺杀";
            skillFunc2.Skill = (target, val) =>
            {
                if (!FightMainMgr.Instance.CurIsNight)
                {
                    return false;
                }

                if (!target.SkillFuncsAll.Exists(p =>
                        p.SkillName == "夜间适应"))
                {
                    return false;
                }

                HurtInfo hurtInfo = target.FightHeroData.LastHitInfo;
                if (!hurtInfo.IsCritical)
                {
                    return false;
                }

                float dmg = hurtInfo.Damage * talentVals[1] * 0.01f;
                hurtInfo.Damage += (int) dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc2.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        //004原地狩猎
        private void Talent004(FightHeroMgr obj)
        {
            // Before each hit, adds talentVals[0] percent damage when the hero has not moved this
            // round.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);
            skillFunc.SkillName = "原地狩猎";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                if (target.FightHeroData.HasMoveInRound)
                {
                    return false;
                }

                HurtInfo hurtInfo = target.FightHeroData.LastHitInfo;

                float dmg = hurtInfo.Damage * talentVals[0] * 0.01f;
                hurtInfo.Damage += (int) dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
        }

        //003马后重炮
        private void Talent003(FightHeroMgr obj)
        {
            // Boosts hits when the first hero found in line from the target is an allied 马. A
            // second boost scales with how many heroes stand next to the target.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);

            skillFunc.SkillName = "马后重炮";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                Direction direction = FightHelp.Get4Direct(target.MyFightBlank, obj.MyFightBlank);
                // Looks along the direction Get4Direct gives for the target's and the hero's
                // blanks, passing 0 and 9 as the search bounds. Only the first hero found matters.
                List<FightHeroMgr> blanks = FightHelp.GetLineHeros(target, target.MyFightBlank, direction, 0, 9);
                if (blanks.Count == 0)
                {
                    return false;
                }

                if (blanks[0].FightHeroData.IsPlayer != obj.FightHeroData.IsPlayer)
                {
                    return false;
                }

                if (blanks[0].FightHeroData.Character != Character.马)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;

                int dmg = (int) (hurtInfo.Damage * talentVals[0] * 0.01f);
                hurtInfo.Damage += dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);

            skillFunc2.SkillName = "回音炮击";
            skillFunc2.Skill = (target, val) =>
            {
                int nearTargetsCount = FightHelp.GetNearPartners(target, 0).Count;
                if (nearTargetsCount == 0)
                {
                    return false;
                }

                HurtInfo hurtInfo = obj.FightHeroData.LastHitInfo;

                // The bonus grows with the neighbour count: Damage 200, talentVals[1] = 10 and 3
                // neighbours add 60.
                int dmg = (int) (hurtInfo.Damage * talentVals[1] * nearTargetsCount * 0.01f);
                hurtInfo.Damage += dmg;

                obj.TriggerTalentTip(skillName: $"{skillFunc2.SkillName}");
                return true;
            };
            obj.SkillFuncsOnHitEnemyBefore.Add(skillFunc2);
        }

        //002无畏打击
        private void Talent002(FightHeroMgr obj)
        {
            // After each hit, deals extra direct damage equal to talentVals[0] percent of the
            // hero's Atk, truncated, using the hero's Count.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.MyCurTarget, false);

            skillFunc.SkillName = "无畏打击";
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                float dmg = obj.FightHeroData.Atk * talentVals[0] * 0.01f;

                HurtInfo hurtInfo = new HurtInfo(useCount: obj.FightHeroData.Count)

                {
                    Attacker = obj.MyFightBlank,
                    Hurter = target.MyFightBlank,
                    Damage = (int) dmg
                };

                target.DirectSubHp(hurtInfo, canBeDead: true);
                obj.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnHitEnemyAfter.Add(skillFunc);
        }

        //001士气鼓舞
        private void Talent001(FightHeroMgr obj)
        {
            // On a magic recover, the hero and its adjacent partners gain power and defence. The
            // tip shows once per cast through SkillOnlyRunOnce.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.NearPartnerWithSelf, false);
            skillFunc.MySkillType = SkillType.Recover;
            skillFunc.SkillName = "士气鼓舞";
            skillFunc.SkillOnlyRunOnce = () => { obj.TriggerTalentTip(skillFunc.SkillName); };
            List<int> talentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // Stats are raised directly and never removed by this talent, so repeated casts
                // stack.
                target.FightHeroData.Power += talentVals[0];
                target.FightHeroData.Def += talentVals[1];
                target.FightHeroData.ProAddPower += talentVals[0];
                target.FightHeroData.ProAddDef += talentVals[1];
                return true;
            };
            obj.SkillFuncsOnMagicRecover.Add(skillFunc);
        }

        //000坚毅不屈-ok
        private void Talent000(FightHeroMgr obj)
        {
            // Each time the hero is hurt it gains talentVals[0] defence, and the whole stacked
            // amount is removed at the next round start.
            SkillFunc skillFunc = new SkillFunc(obj, 0, SkillTarget.Self, false);

            skillFunc.SkillName = "坚毅不屈";
            
            List<int> curTalentVals = obj.FightHeroData.Config.CurTalentValue;
            skillFunc.Skill = (target, val) =>
            {
                // HaveRunCount counts the stacks gained this round, so the reset knows how much to
                // remove.
                skillFunc.HaveRunCount += 1;
                target.FightHeroData.Def += curTalentVals[0];
                target.TriggerTalentTip(skillFunc.SkillName);
                return true;
            };
            obj.SkillFuncsOnSelfHurtAfter.Add(skillFunc);
            SkillFunc skillFunc2 = new SkillFunc(obj, 0, SkillTarget.Self, false);

            skillFunc2.SkillName = "坚毅不屈回复";

            skillFunc2.Skill = (target, val) =>
            {
                // Removes exactly what was added: talentVals[0] = 3 and four hits this round give
                // +12, which is subtracted here before the counter resets.
                target.FightHeroData.Def -= curTalentVals[0] * skillFunc.HaveRunCount;

                skillFunc.HaveRunCount = 0;
                return true;
            };
            obj.SkillFuncsOnStartRound.Add(skillFunc2);
        }

        #endregion
    }

    #endregion
}
