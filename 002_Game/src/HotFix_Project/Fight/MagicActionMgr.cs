/*
 * Runs in-fight spells: a spell's config name picks a handler from a lookup table, and the handler
 * applies damage, healing, stat changes, buffs or a defensive callback to each target. Most
 * handlers scale their strength from the config's Valuse array and the player team's summed Power,
 * then call FightHeroMgr methods such as DirectMagicSubHp and OnRecover. Each handler spawns
 * effects through FxMgr and plays sounds through AudioController. Shield spells add a SkillFunc to
 * the target's SkillFuncsOnSelfHurtBefore list; that callback later edits the hero's LastHurtInfo.
 * The table is filled in the constructor, so it is ready before any UseMagic call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.zScripts;
using DG.Tweening;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.Model.Middle;
using UnityEngine;
using Random = System.Random;

namespace HotFix_Project.Fight {
/// <summary>
/// Maps spell names to handlers and runs them against a target list; it holds no fight state of its
/// own and reads everything else from FightMainMgr and the heroes.
/// </summary>
public class MagicActionMgr {
    /// <summary>
    /// Backing field for the lazily created shared instance; it stays null until Instance is first
    /// read.
    /// </summary>
    private static MagicActionMgr _instance;

    /// <summary>
    /// Builds the manager on first access and returns the same object afterwards. The constructor
    /// is public, so calling new directly makes a separate table that this property does not track.
    /// </summary>
    public static MagicActionMgr Instance {
        get { return _instance ?? (_instance = new MagicActionMgr()); }
    }

    /// <summary>
    /// Spell name to handler. Each handler receives the caster's role data, the target heroes and
    /// the spell definition whose Valuse array holds the spell's numbers.
    /// </summary>
    private Dictionary<string, Action<AdventureRoleData, List<FightHeroMgr>, RoleMagicDefine>> _storePropAction;

    public MagicActionMgr() {
        InitMagic();
    }

    /// <summary>
    /// Registers every spell name. Dictionary.Add throws on a duplicate key, so each name may
    /// appear only once, although one handler may serve several names.
    /// </summary>
    private void InitMagic() {
        _storePropAction =
            new Dictionary<string, Action<AdventureRoleData, List<FightHeroMgr>, RoleMagicDefine>>();
        _storePropAction.Add("火球术", MagicSkill00);
        _storePropAction.Add("火焰护盾", MagicSkill01);
        _storePropAction.Add("狂热术", MagicSkill02);
        _storePropAction.Add("爆炎术", MagicSkill03);
        _storePropAction.Add("烈火神盾", MagicSkill04);
        _storePropAction.Add("嗜血术", MagicSkill05);
        _storePropAction.Add("末日审判", MagicSkill06);
        _storePropAction.Add("冰锥术", MagicSkill07);
        _storePropAction.Add("寒冰护盾", MagicSkill08);
        _storePropAction.Add("治疗术", MagicSkill09);
        _storePropAction.Add("冰冻术", MagicSkill10);
        _storePropAction.Add("冰霜屏障", MagicSkill08);
        _storePropAction.Add("全体治疗术", MagicSkill12);
        _storePropAction.Add("极寒风暴", MagicSkill13);
        _storePropAction.Add("剧毒术", MagicSkill14);
        _storePropAction.Add("麻痹术", MagicSkill15);
        _storePropAction.Add("解毒术", MagicSkill16);
        _storePropAction.Add("毒咒术", MagicSkill17);
        _storePropAction.Add("石化术", MagicSkill18);
        _storePropAction.Add("驱散术", MagicSkill19);
        _storePropAction.Add("毒素空间", MagicSkill20);
        _storePropAction.Add("诅咒术", MagicSkill21);
        _storePropAction.Add("死亡缠绕", MagicSkill22);
        _storePropAction.Add("死亡波纹", MagicSkill23);
        _storePropAction.Add("封印术", MagicSkill24);
        _storePropAction.Add("亡魂缠绕", MagicSkill25);
        _storePropAction.Add("亡魂波纹", MagicSkill26);
        _storePropAction.Add("暗影剑", MagicSkill27);
        _storePropAction.Add("祝福术", MagicSkill28);
        _storePropAction.Add("惩击", MagicSkill29);
        _storePropAction.Add("神圣护盾", MagicSkill30);
        _storePropAction.Add("恩赐", MagicSkill31);
        _storePropAction.Add("戒律术", MagicSkill32);
        _storePropAction.Add("天使守护", MagicSkill33);
        _storePropAction.Add("灵魂重生", MagicSkill34);
    }

    /// <summary>
    /// Sums the Power of every hero in FightMainMgr.TeamPlayers, plus one. For example, Powers 10
    /// and 20 give 31, and an empty team gives 1. Callers treat the result as the percentage
    /// multiplier for Valuse[1].
    /// </summary>
    private int GetAllHeroMagicVal() {
        // Starting at 1 keeps the scaling term above zero even when the team has no Power.
        var offset = 1;
        foreach (var hero in FightMainMgr.Instance.TeamPlayers) {
            offset += hero.FightHeroData.Power;
        }

        return offset;
    }

    /// <summary>
    /// Heals each target by the same amount and lets the heal revive a target through AllowFuHuo.
    /// Each target gets its own HurtInfo, and the heal sound plays once per target.
    /// </summary>
    private void MagicSkill34(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        // The shared heal formula is Valuse[0] + Valuse[1] * offset / 100, rounded. For example,
        // Valuse[0]=50, Valuse[1]=20 and offset=31 give 50 + 6.2 = 56.2, which rounds to 56.
        // Mathf.RoundToInt rounds exact halves to the even integer.
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + arg3Valuse[1] * offset * 0.01f);
        foreach (var magicTarget in arg2) {
            var hurtInfo = new HurtInfo(1);
            hurtInfo.Damage = damageVal;
            // Only this heal sets AllowFuHuo; MagicSkill09 and MagicSkill12 use the same formula
            // but leave it unset.
            hurtInfo.AllowFuHuo = true;
            magicTarget.OnRecover(hurtInfo);
            FxMgr.CreatFx(FxType.RecoverHp, magicTarget.U3DHero.transform.position);
            AudioController.Play("全体治疗");
        }
    }


    /// <summary>
    /// Gives each target a flat damage-reduction shield under its own name. It shares the lookup
    /// with MagicSkill30, so a hero holds at most one shield from this pair.
    /// </summary>
    private void MagicSkill33(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            // Either of the two names counts as an existing shield, so casting one spell on top of
            // the other updates that entry instead of adding a second one.
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "神圣护盾" || p.SkillName == "天使守护";
            });
            if (skillFunc != null) {
                // Overwrites the shield value rather than adding to it, so a recast resets the
                // reduction to this cast's amount. The old value does not stack.
                skillFunc.Val = damageVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_神圣护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                var newSkillFunc = new SkillFunc(magicTarget, damageVal);
                newSkillFunc.StoreGameObject = gameObject;
                newSkillFunc.SkillName = "天使守护";
                // When the hero is about to be hurt, the callback subtracts val from the pending
                // damage in LastHurtInfo and shows the shield's name as a tip. The callback
                // returns true on every call. Nothing here clamps the damage, so a shield larger
                // than the hit can drive Damage below zero.
                newSkillFunc.Skill = (target, val) => {
                    magicTarget.FightHeroData.LastHurtInfo.Damage -= val;
                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }


    /// <summary>
    /// Deals scaled magic damage to each target. Targets whose race list contains UnDead or Demon
    /// take Valuse[2] percent of the base damage instead. The same effect and sound are used as in
    /// MagicSkill29, which behaves the same way.
    /// </summary>
    private void MagicSkill32(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            var targetHurtInfo = new HurtInfo(1);
            targetHurtInfo.Damage = hurtInfo.Damage;
            // The race test reads the target's config, so a hero with both races is scaled only
            // once.
            if (magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) ||
                magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)) {
                // The cast truncates instead of rounding. For example, a base of 56 with
                // Valuse[2]=150 gives 84, and with Valuse[2]=33 gives 18.48, which becomes 18.
                targetHurtInfo.Damage = (int) (hurtInfo.Damage * arg3Valuse[2] * 0.01f);
            }

            magicTarget.DirectMagicSubHp(targetHurtInfo);
            FxMgr.CreatFx("Fx_龙鳞守护", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("hero006_hit");
    }

    /// <summary>
    /// Adds Valuse[0] straight to each target's Critical stat. Nothing in this method records the
    /// change or undoes it. The spawned effect is not added to StoreBuffFx.
    /// </summary>
    private void MagicSkill31(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var arg3Valuse = arg3.Valuse[0];
        foreach (var magicTarget in arg2) {
            magicTarget.FightHeroData.Critical += arg3Valuse;
            FxMgr.CreatSkillFx("Fx_士气鼓舞", magicTarget);
        }

        AudioController.Play("士气鼓舞");
    }


    /// <summary>
    /// Same shield mechanics as MagicSkill33, but it registers under its own name. A recast
    /// overwrites the existing value instead of adding to it.
    /// </summary>
    private void MagicSkill30(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "神圣护盾" || p.SkillName == "天使守护";
            });
            if (skillFunc != null) {
                // A recast replaces the stored reduction rather than accumulating it.
                skillFunc.Val = damageVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_神圣护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                var newSkillFunc = new SkillFunc(magicTarget, damageVal);
                newSkillFunc.StoreGameObject = gameObject;
                newSkillFunc.SkillName = "神圣护盾";
                // Lowers the pending hit by val before the hero's HP changes and returns true.
                newSkillFunc.Skill = (target, val) => {
                    magicTarget.FightHeroData.LastHurtInfo.Damage -= val;
                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Same damage rule as MagicSkill32: the base formula for every target, scaled by Valuse[2]
    /// percent against UnDead or Demon.
    /// </summary>
    private void MagicSkill29(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            var targetHurtInfo = new HurtInfo(1);
            targetHurtInfo.Damage = hurtInfo.Damage;
            if (magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) ||
                magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)) {
                targetHurtInfo.Damage = (int) (hurtInfo.Damage * arg3Valuse[2] * 0.01f);
            }

            magicTarget.DirectMagicSubHp(targetHurtInfo);
            FxMgr.CreatFx("Fx_龙鳞守护", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("hero006_hit");
    }

    /// <summary>
    /// Raises each target's attack through FightSkillAction.AddAtk by a single amount computed once
    /// for the whole cast.
    /// </summary>
    private void MagicSkill28(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        // Only Valuse[0] and offset / 100 are used, not Valuse[1]. With Valuse[0]=10 and
        // offset=31, the result is 10.31, which rounds to 10, so offset changes the result only
        // when it passes 50.
        var damageVal = Mathf.RoundToInt(arg3.Valuse[0] + offset * 0.01f);
        foreach (var magicTarget in arg2) {
            FightSkillAction.Instance.AddAtk(magicTarget, damageVal);
            FxMgr.CreatSkillFx("Fx_士气鼓舞", magicTarget);
        }

        AudioController.Play("士气鼓舞");
    }

    /// <summary>
    /// Damages each target in proportion to the HP it has already lost, so a target at full HP
    /// takes zero.
    /// </summary>
    private void MagicSkill27(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var arg3Valuse = arg3.Valuse;
        foreach (var magicTarget in arg2) {
            var hp = magicTarget.FightHeroData.Hp;
            // Missing HP times Valuse[0] percent, truncated. For example, Maxhp 1000, Hp 400 and
            // Valuse[0]=30 give 600 * 30 * 0.01 = 180.
            var val = (int) ((magicTarget.FightHeroData.Maxhp - hp) * arg3Valuse[0] * 0.01f);
            var hurtInfo = new HurtInfo(1);
            hurtInfo.Damage = val;
            magicTarget.DirectMagicSubHp(hurtInfo);
            FxMgr.CreatFx("Fx_次元攻击", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("hero021_hit");
    }

    /// <summary>
    /// Damages only targets whose race list has neither UnDead nor Demon. Those targets are skipped
    /// silently with no effect, and the sound still plays once.
    /// </summary>
    private void MagicSkill26(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var hurtInfo = new HurtInfo(1);
        // Unlike the other damage spells, this formula has no percent factor and no rounding.
        // Valuse[0]=50, Valuse[1]=20 and offset=31 give 50 + 620 = 670.
        hurtInfo.Damage = arg3Valuse[0] + offset * arg3Valuse[1];
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) &&
                !magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("hero019_boom", magicTarget.U3DHero.transform.position);
            }
        }

        AudioController.Play("hero019_select");
    }

    /// <summary>
    /// Heals targets on the player side and damages the rest, using one HurtInfo for both. The
    /// recovery effect plays on every target either way.
    /// </summary>
    private void MagicSkill25(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = arg3Valuse[0] + offset * arg3Valuse[1];
        foreach (var magicTarget in arg2) {
            // IsPlayer picks the branch, so the same cast can heal allies and hurt enemies in one
            // target list.
            if (magicTarget.FightHeroData.IsPlayer) {
                magicTarget.OnRecover(hurtInfo);
            } else {
                magicTarget.DirectMagicSubHp(hurtInfo);
            }

            FxMgr.CreatFx("RecoverUnDeadHp", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("魔族医疗");
    }

    /// <summary>
    /// Applies a Disable buff with a value of 0 to each target, attributed to the BuffUser of the
    /// hero whose turn it currently is.
    /// </summary>
    private void MagicSkill24(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            FxMgr.CreatFx("Fx_诅咒攻击", magicTarget.U3DHero.transform.position);
            // The caster comes from FightMainMgr.CurFightRoleMgr, not from arg1, so this handler
            // should run while that hero's turn is active.
            FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Disable, 0, user.BuffUser);
        }

        AudioController.Play("封印攻击");
    }

    /// <summary>
    /// Same race filter as MagicSkill26, but it uses the rounded percent formula, so the same
    /// Valuse give much smaller damage.
    /// </summary>
    private void MagicSkill23(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.UnDead) &&
                !magicTarget.FightHeroData.Config.MyFightRace.Contains(FightRace.Demon)) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("hero019_boom", magicTarget.U3DHero.transform.position);
            }
        }

        AudioController.Play("hero019_select");
    }

    /// <summary>
    /// Heal-or-damage split like MagicSkill25, but the amount comes from the rounded percent
    /// formula.
    /// </summary>
    private void MagicSkill22(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            if (magicTarget.FightHeroData.IsPlayer) {
                magicTarget.OnRecover(hurtInfo);
            } else {
                magicTarget.DirectMagicSubHp(hurtInfo);
            }

            FxMgr.CreatFx("RecoverUnDeadHp", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("魔族医疗");
    }

    /// <summary>
    /// Puts an Unhappy buff on each target with a fixed value of 15, attributed to the current
    /// turn's hero.
    /// </summary>
    private void MagicSkill21(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            FxMgr.CreatFx("Fx_诅咒攻击", magicTarget.U3DHero.transform.position);
            FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Unhappy, 15, user.BuffUser);
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Adds no immediate effect. It appends a callback to FightMainMgr.OnPlayerRoundStart, and only
    /// the cast sound plays now.
    /// </summary>
    private void MagicSkill20(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        // The callback runs on each player round start, and every cast appends another copy. Two
        // casts therefore apply poison twice per round.
        FightMainMgr.Instance.OnPlayerRoundStart.Add(() => {
            var allTargets = FightMainMgr.Instance.TeamPlayers.ToList();
            allTargets.AddRange(FightMainMgr.Instance.TeamEnemys);
            // The caster and the target list are read again each time the callback runs, so poison
            // is attributed to whichever hero's turn it is at that round start. The poison also
            // covers heroes who joined after the cast.
            var user = FightMainMgr.Instance.CurFightRoleMgr;
            var arg3Valuse = arg3.Valuse;
            foreach (var magicTarget in allTargets) {
                // Both teams are affected. The DuSuTiZhi flag is the only exemption, and exempt
                // heroes get no effect either.
                if (!magicTarget.FightHeroData.DuSuTiZhi) {
                    FxMgr.CreatFx("Fx_大毒气阵", magicTarget.U3DHero.transform.position);
                    FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Posion, arg3Valuse[0], user.BuffUser);
                }
            }

            AudioController.Play("大毒气阵");
        });
        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Removes every debuff from each target through FightBuffMgr.ClearAllDeBuff.
    /// </summary>
    private void MagicSkill19(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        foreach (var magicTarget in arg2) {
            FightBuffMgr.Instance.ClearAllDeBuff(magicTarget);
            FxMgr.CreatFx("Fx_异常治疗", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("异常治疗");
    }

    /// <summary>
    /// Applies a ShiHua buff with value 0 to each target, passing an extra argument of 2 that the
    /// other buff spells here do not use.
    /// </summary>
    private void MagicSkill18(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            FxMgr.CreatFx("Fx_石化攻击", magicTarget.U3DHero.transform.position);
            // The meaning of the trailing 2 is decided inside FightBuffMgr.AddBuff.
            FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.ShiHua, 0, user.BuffUser, 2);
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Poison strike that behaves like MagicSkill14: targets with DuSuTiZhi are skipped entirely,
    /// and the others take the rounded damage and a Posion buff.
    /// </summary>
    private void MagicSkill17(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.DuSuTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_毒化攻击", magicTarget.U3DHero.transform.position);
                // Valuse[2] is passed as the buff value, so this spell's config needs at least
                // three entries.
                var posionRound = arg3Valuse[2];
                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Posion, posionRound, user.BuffUser);
                AudioController.Play("毒化攻击");
            }
        }
    }

    /// <summary>
    /// Removes only the Posion buff from each target and leaves other debuffs in place.
    /// </summary>
    private void MagicSkill16(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        foreach (var magicTarget in arg2) {
            FightBuffMgr.Instance.ClearBuff(magicTarget, BuffType.Posion);
            FxMgr.CreatFx("Fx_异常治疗", magicTarget.U3DHero.transform.position);
        }

        AudioController.Play("异常治疗");
    }

    /// <summary>
    /// Applies a Bound buff with value 0 to each target, attributed to the current turn's hero.
    /// </summary>
    private void MagicSkill15(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            FxMgr.CreatFx("Fx_麻痹攻击", magicTarget.U3DHero.transform.position);
            FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Bound, 0, user.BuffUser);
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Damages and poisons every target that lacks DuSuTiZhi. The sound plays once per affected
    /// target, so no sound plays when all targets are immune.
    /// </summary>
    private void MagicSkill14(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.DuSuTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_毒化攻击", magicTarget.U3DHero.transform.position);
                var posionRound = arg3Valuse[2];
                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Posion, posionRound, user.BuffUser);
                AudioController.Play("毒化攻击");
            }
        }
    }

    /// <summary>
    /// Fire strike: targets without HuoLingTiZhi take the rounded damage and a Burning buff whose
    /// value is Valuse[2]. Immune targets get nothing, not even the effect.
    /// </summary>
    private void MagicSkill00(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            // The sound sits inside this branch, so it plays once for each target hit.
            if (!magicTarget.FightHeroData.HuoLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_火焰攻击", magicTarget.U3DHero.transform.position);
                var burnRound = arg3Valuse[2];
                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Burning, burnRound, user.BuffUser);
                AudioController.Play("火焰攻击");
            }
        }
    }

    /// <summary>
    /// Creates a shield that strikes back at an adjacent attacker. Recasting adds to the existing
    /// value instead of replacing it. It shares the lookup with MagicSkill04.
    /// </summary>
    private void MagicSkill01(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            // Matching either fire shield name means a hero holds one fire shield at most,
            // whichever spell created it.
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "火焰护盾" || p.SkillName == "烈火神盾";
            });
            if (skillFunc != null) {
                // Unlike the holy shields, the fire shields accumulate. For example, two casts of
                // 56 leave Val at 112.
                skillFunc.Val += damageVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_火焰护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                var newSkillFunc = new SkillFunc(magicTarget, damageVal);
                newSkillFunc.SkillName = "火焰护盾";
                // The callback builds a new hit from this hero to whoever caused LastHurtInfo,
                // dealing val as magic damage. It does not change the incoming damage itself.
                newSkillFunc.Skill = (target, val) => {
                    var lastHurtInfo = magicTarget.FightHeroData.LastHurtInfo;
                    var hurtInfo = new HurtInfo(1);
                    hurtInfo.Attacker = magicTarget.MyFightBlank;
                    hurtInfo.Hurter = lastHurtInfo.Attacker;
                    hurtInfo.Damage = val;
                    var attackTarget = FightMainMgr.Instance.GetMapHeroMgr(lastHurtInfo.Attacker.CurHero);
                    // Retaliation happens only when GetBlankDicVal between the two grid blanks
                    // returns exactly 1. Any other result returns false without dealing damage or
                    // showing the tip.
                    if (FightHelp.GetBlankDicVal(magicTarget.MyFightBlank, attackTarget.MyFightBlank) != 1) {
                        return false;
                    }

                    attackTarget.DirectMagicSubHp(hurtInfo);
                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Adds a flat bonus to all of each target's stats through AddAllPro. It attaches a persistent
    /// effect and tweens the hero's skeleton scale.
    /// </summary>
    private void MagicSkill02(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        // This spell truncates where most others round. With Valuse[0]=5, Valuse[1]=20 and
        // offset=31, the result is 11.2, which becomes 11.
        var damageVal = (int) (arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            FightSkillAction.Instance.AddAllPro(magicTarget, damageVal);
            var gameObject = FxMgr.CreatSkillFx("Fx_嗜血术", magicTarget);
            magicTarget.StoreBuffFx.Add(gameObject);
            gameObject.transform.SetParent(magicTarget.U3DHero.transform);
            // Tweens the skeleton to a uniform scale of 0.094 over 0.4 seconds with an OutBack
            // ease. Each cast spawns another effect object into StoreBuffFx.
            magicTarget.U3DHero.SkeletonAnimation.transform.DOScale(Vector3.one * 0.094f, 0.4f)
                .SetEase(Ease.OutBack);
        }

        AudioController.Play("hero039_magic");
    }


    /// <summary>
    /// Fire blast: each non-immune target takes the full hit and a Burning buff, and its nearby
    /// partners take half the hit.
    /// </summary>
    private void MagicSkill03(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.HuoLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("hero003_boom", magicTarget.U3DHero.transform.position);
                AudioController.Play("hero003_hit");

                var burnRound = arg3Valuse[2];
                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Burning, burnRound, user.BuffUser);

                // Half damage truncates. For example, 56 gives 28 and 57 gives 28 as well.
                var damageHurtInfo = new HurtInfo(1);
                damageHurtInfo.Damage = (int) (hurtInfo.Damage * 0.5f);
                // Splash targets come from FightHelp.GetNearPartners. They are not tested for
                // HuoLingTiZhi and receive no Burning. A hero next to several main targets is
                // splashed once per neighbour.
                var targets = FightHelp.GetNearPartners(magicTarget);
                foreach (var heroMgr in targets) {
                    heroMgr.DirectMagicSubHp(damageHurtInfo);
                }
            }
        }
    }

    /// <summary>
    /// Fire shield with the same lookup and retaliation rule as MagicSkill01. A recast adds to Val
    /// of the existing entry.
    /// </summary>
    private void MagicSkill04(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);
        foreach (var magicTarget in arg2) {
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "火焰护盾" || p.SkillName == "烈火神盾";
            });
            if (skillFunc != null) {
                skillFunc.Val += damageVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_火焰护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                // Starts with Val 0. The retaliation amount comes from the value captured in the
                // closure below, not from Val.
                var newSkillFunc = new SkillFunc(magicTarget, 0);
                newSkillFunc.SkillName = "烈火神盾";
                // The callback deals damageVal from this cast rather than its val argument. Later
                // increments to Val through a recast therefore do not change what this shield
                // reflects.
                newSkillFunc.Skill = (target, val) => {
                    var lastHurtInfo = magicTarget.FightHeroData.LastHurtInfo;
                    var hurtInfo = new HurtInfo(1);
                    hurtInfo.Attacker = magicTarget.MyFightBlank;
                    hurtInfo.Hurter = lastHurtInfo.Attacker;
                    // The reflected damage is fixed when the shield is created.
                    hurtInfo.Damage = damageVal;
                    var attackTarget = FightMainMgr.Instance.GetMapHeroMgr(lastHurtInfo.Attacker.CurHero);
                    if (FightHelp.GetBlankDicVal(magicTarget.MyFightBlank, attackTarget.MyFightBlank) != 1) {
                        return false;
                    }

                    attackTarget.DirectMagicSubHp(hurtInfo);
                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }


    /// <summary>
    /// Adds Valuse[0] as a percentage to all stats through AddAllProPercent, with the same visual
    /// treatment as MagicSkill02.
    /// </summary>
    private void MagicSkill05(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var damageVal = arg3.Valuse[0];
        foreach (var magicTarget in arg2) {
            // The same value goes to every target, and offset does not affect it.
            FightSkillAction.Instance.AddAllProPercent(magicTarget, damageVal);
            var gameObject = FxMgr.CreatSkillFx("Fx_嗜血术", magicTarget);
            magicTarget.StoreBuffFx.Add(gameObject);
            gameObject.transform.SetParent(magicTarget.U3DHero.transform);
            magicTarget.U3DHero.SkeletonAnimation.transform.DOScale(Vector3.one * 0.094f, 0.4f)
                .SetEase(Ease.OutBack);
        }

        AudioController.Play("hero039_magic");
    }

    /// <summary>
    /// Fire strike over every target like MagicSkill00. It differs only in effect and sound, and
    /// the sound plays once per cast, not per target.
    /// </summary>
    private void MagicSkill06(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        var user = FightMainMgr.Instance.CurFightRoleMgr;
        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.HuoLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_大火炎阵", magicTarget.U3DHero.transform.position);

                var burnRound = arg3Valuse[2];

                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Burning, burnRound, user.BuffUser);
            }
        }

        AudioController.Play("大火炎阵");
    }

    /// <summary>
    /// Ice strike that damages only targets without BingLingTiZhi. It adds no buff, and the sound
    /// plays once per target hit.
    /// </summary>
    private void MagicSkill07(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.BingLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_冰冻攻击", magicTarget.U3DHero.transform.position);
                AudioController.Play("冰冻攻击");
            }
        }
    }

    /// <summary>
    /// Gives an absorbing shield that takes whole hits until its pool drops below zero. A recast
    /// adds to the pool instead of creating a new shield.
    /// </summary>
    private void MagicSkill08(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var storeVal = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        foreach (var magicTarget in arg2) {
            // Either ice shield name is matched, and both names route to this handler, so the pool
            // is shared.
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "寒冰护盾" || p.SkillName == "冰霜屏障";
            });
            if (skillFunc != null) {
                // Stacking grows the absorption pool in StoreVal, not Val.
                skillFunc.StoreVal += storeVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_寒冰护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                var newSkillFunc = new SkillFunc(magicTarget, 0);
                newSkillFunc.StoreVal = storeVal;
                newSkillFunc.StoreGameObject = gameObject;
                newSkillFunc.SkillName = "寒冰护盾";
                // Each hit subtracts LastHurtInfo.DamageUseCount from the pool and then sets
                // Damage to 0, so the hero loses no HP from any hit the shield sees.
                newSkillFunc.Skill = (target, val) => {
                    var lastHurtInfo = magicTarget.FightHeroData.LastHurtInfo;
                    // The pool drains by DamageUseCount, not by Damage. The difference between the
                    // two is set in HurtInfo's own code.
                    var val1 = lastHurtInfo.DamageUseCount;
                    newSkillFunc.StoreVal -= val1;
                    // The damage is cleared before the pool check, so the hit that empties the
                    // pool is still fully absorbed. For example, a pool of 56 after a hit of 40
                    // leaves 16, and a following hit of 30 leaves -14; both hits deal 0.
                    lastHurtInfo.Damage = 0;
                    // The test is strictly less than zero, so a pool that reaches exactly 0 keeps
                    // the shield for one more hit.
                    if (newSkillFunc.StoreVal < 0) {
                        PoolManager.Instance.UnSpawn(newSkillFunc.StoreGameObject);
                        // The effect is released at once, but removal from the list waits 0.1
                        // seconds through LeanTween. The removal targets the first entry with this
                        // skill name.
                        LeanTween.delayedCall(0.1f, () => {
                            var item = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                                return p.SkillName == newSkillFunc.SkillName;
                            });
                            magicTarget.SkillFuncsOnSelfHurtBefore.Remove(item);
                        });
                    }


                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Heals each target by the rounded percent formula. A new HurtInfo is made per target, and the
    /// heal sound plays once per target.
    /// </summary>
    private void MagicSkill09(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        //全体治疗
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + arg3Valuse[1] * offset * 0.01f);
        foreach (var magicTarget in arg2) {
            var hurtInfo = new HurtInfo(1);
            hurtInfo.Damage = damageVal;
            magicTarget.OnRecover(hurtInfo);
            FxMgr.CreatFx(FxType.RecoverHp, magicTarget.U3DHero.transform.position);
            AudioController.Play("全体治疗");
        }
    }

    /// <summary>
    /// Ice strike that damages each target without BingLingTiZhi and then applies a buff of type
    /// Burning with value Valuse[2].
    /// </summary>
    private void MagicSkill10(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.BingLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_冰冻攻击", magicTarget.U3DHero.transform.position);
                AudioController.Play("冰冻攻击");
                // Valuse[2] is read only inside the loop, so a config with two entries fails only
                // when some target is hit.
                var burnRound = arg3Valuse[2];

                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Burning, burnRound, user.BuffUser);
            }
        }
    }

    private void MagicSkill11(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;
        var storeVal = (arg3Valuse[0] + offset * arg3Valuse[1]);

        foreach (var magicTarget in arg2) {
            var skillFunc = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                return p.SkillName == "寒冰护盾" || p.SkillName == "冰霜屏障";
            });
            if (skillFunc != null) {
                skillFunc.StoreVal += storeVal;
            } else {
                var gameObject = FxMgr.CreatSkillFx("Fx_寒冰护盾", magicTarget);
                magicTarget.StoreBuffFx.Add(gameObject);
                gameObject.transform.SetParent(magicTarget.U3DHero.transform);
                var newSkillFunc = new SkillFunc(magicTarget, 0);
                newSkillFunc.StoreVal = storeVal;
                newSkillFunc.StoreGameObject = gameObject;
                newSkillFunc.SkillName = "寒冰护盾";
                newSkillFunc.Skill = (target, val) => {
                    var lastHurtInfo = magicTarget.FightHeroData.LastHurtInfo;
                    var val1 = lastHurtInfo.Damage;
                    newSkillFunc.StoreVal -= val1;
                    lastHurtInfo.Damage = 0;
                    if (newSkillFunc.StoreVal < 0) {
                        PoolManager.Instance.UnSpawn(newSkillFunc.StoreGameObject);
                        LeanTween.delayedCall(0.1f, () => {
                            var item = magicTarget.SkillFuncsOnSelfHurtBefore.FirstOrDefault(p => {
                                return p.SkillName == newSkillFunc.SkillName;
                            });
                            magicTarget.SkillFuncsOnSelfHurtBefore.Remove(item);
                        });
                    }

                    magicTarget.TriggerSkillTip($"{newSkillFunc.SkillName}");
                    return true;
                };
                magicTarget.SkillFuncsOnSelfHurtBefore.Add(newSkillFunc);
            }
        }

        AudioController.Play("hero019_hit");
    }

    /// <summary>
    /// Same heal as MagicSkill09. The only difference is the order in which Valuse and offset are
    /// read.
    /// </summary>
    private void MagicSkill12(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        //全体治疗
        var arg3Valuse = arg3.Valuse;
        var offset = GetAllHeroMagicVal();
        var damageVal = Mathf.RoundToInt(arg3Valuse[0] + arg3Valuse[1] * offset * 0.01f);
        foreach (var magicTarget in arg2) {
            var hurtInfo = new HurtInfo(1);
            hurtInfo.Damage = damageVal;
            magicTarget.OnRecover(hurtInfo);
            FxMgr.CreatFx(FxType.RecoverHp, magicTarget.U3DHero.transform.position);
            AudioController.Play("全体治疗");
        }
    }

    /// <summary>
    /// Same behaviour as MagicSkill10, with the same buff type and value taken from Valuse[2].
    /// </summary>
    private void MagicSkill13(AdventureRoleData arg1, List<FightHeroMgr> arg2, RoleMagicDefine arg3) {
        var offset = GetAllHeroMagicVal();
        var arg3Valuse = arg3.Valuse;

        var hurtInfo = new HurtInfo(1);
        var user = FightMainMgr.Instance.CurFightRoleMgr;
        hurtInfo.Damage = Mathf.RoundToInt(arg3Valuse[0] + offset * arg3Valuse[1] * 0.01f);

        foreach (var magicTarget in arg2) {
            if (!magicTarget.FightHeroData.BingLingTiZhi) {
                magicTarget.DirectMagicSubHp(hurtInfo);
                FxMgr.CreatFx("Fx_冰冻攻击", magicTarget.U3DHero.transform.position);
                AudioController.Play("冰冻攻击");
                var burnRound = arg3Valuse[2];
                FightBuffMgr.Instance.AddBuff(magicTarget, BuffType.Burning, burnRound, user.BuffUser);
            }
        }
    }

    /// <summary>
    /// Entry point for casting. It looks up the handler by config.Name and passes mgr's AdRoleData,
    /// the target list and the config.
    /// </summary>
    public void UseMagic(AdventureRoleMgr mgr, RoleMagicDefine config, List<FightHeroMgr> targets) {
        // The dictionary indexer throws KeyNotFoundException for any name not registered in
        // InitMagic. An empty target list plays only the handler's sound, or registers the round
        // callback for MagicSkill20.
        _storePropAction[config.Name](mgr.AdRoleData, targets, config);
    }
}
}
