/*
 * Applies adventure "titles" to a party: it turns a title's data into stat bonuses, learned
 * skills, spells and event hooks. Its two tables map each title name to one handler for first
 * activation and one for level-ups. ActivateLvupTitle and OnlyActivateTitle pick which of these to
 * run. Many activation handlers do not act at once. Instead they append closures to event lists on
 * AdventureViewMgr or the role manager, such as new day, reaching a body, end of move and on hurt,
 * and those events run them later. EnterFightGetHeroExAdPro reads back the per-hero bonuses
 * collected this way when a hero enters a fight.
 */
using Assets.zScripts;
using Game;
using Game.Model;
using HotFix_Project.Adventure;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HotFix_Project.Fight
{
    public class FightRoleTitleAction
    {
        private static FightRoleTitleAction _instance;
        /// <summary>
        /// Lazily created singleton with no locking, so the first access runs the constructor and
        /// registers the FightStart observer.
        /// </summary>
        public static FightRoleTitleAction Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new FightRoleTitleAction();
                return _instance;
            }
        }
        //激活时处理
        public Dictionary<string, Action<AdventureRoleMgr, RoleTitleDefine>> SkillActivate;
        //升级时处理
        public Dictionary<string, Action<AdventureRoleMgr, RoleTitleDefine>> SkillLvup;

        /// <summary>
        /// Callbacks run in list order each time the "FightStart" notification fires; null entries
        /// are skipped by the null-conditional invoke.
        /// </summary>
        public List<Action> OnFightStart;

        public FightRoleTitleAction()
        {
            // Both tables are filled here before any title call can look them up; a title whose
            // name is in neither table is silently ignored by the callers.
            InitActivateSkill();
            InitLvupSkill();

            OnFightStart = new List<Action>();

            // The observer is registered on FightViewMgr.Instance.View, so that view must already
            // exist when the singleton is first touched.
            GameMgr.NotificationCentre.AddObserver(FightViewMgr.Instance.View, "FightStart", () =>
            {
                foreach (var item in OnFightStart)
                {
                    item?.Invoke();
                }
            });
        }

        /// <summary>
        /// Copies the adventure-time bonuses stored for this hero (keyed by the hero config GuidId)
        /// into the fight manager: four stat boosts, then every extra skill. A hero with no stored
        /// entry gets nothing.
        /// </summary>
        public void EnterFightGetHeroExAdPro(FightHeroMgr mgr)
        {
            var pairs = AdventureViewMgr.Instance.CurAdRole.AdRoleData.AdSkillAndPro;

            var item = pairs.FirstOrDefault(p => p.Id == mgr.FightHeroData.Config.GuidId);
            if (item == null)
                return;
            FightSkillAction.Instance.AddAtk(mgr, item.AddAtk);
            FightSkillAction.Instance.AddDef(mgr, item.AddDef);
            FightSkillAction.Instance.AddSpd(mgr, item.AddSpd);
            // AddMag is routed to AddPower, so the stored magic bonus becomes the fight power
            // stat.
            FightSkillAction.Instance.AddPower(mgr, item.AddMag);
            foreach (var data in item.SkillInfo)
            {
                mgr.FightHeroData.ExSkill.Add(data.Key, data.Value);
            }
        }

        /// <summary>
        /// Shared by the "支配者"-style titles: every hero whose fight races include the title's race
        /// gets CurValDelData[0] added to Atk, Def, Aspd and Mspd, and optionally the title skill
        /// at level CurValDelData[1].
        /// </summary>
        private void GetProAndSkill(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            if (arg2.Data == null)
            {
                Debug.LogError("GetProAndSkill 获取称号技能时,arg2.Data数据为空");
                return;
            }
            var teamConfig = AdventureViewMgr.Instance.CurAdRole;
            // The title race is cast through int to FightRace, so the two enums must share numeric
            // values.
            var race = (int)arg2.Race;

            var curTeam = arg1.AdventureHeros.Where(p => p.Config.MyFightRace.Contains((Game.Model.FightRace)race)).ToList();
            foreach (var item in curTeam)
            {
                var heroId = item.Config.GuidId;
                teamConfig.AdRoleData.AddHeroPro(heroId, BaseProType.Atk, arg2.CurValDelData[0]);
                teamConfig.AdRoleData.AddHeroPro(heroId, BaseProType.Def, arg2.CurValDelData[0]);
                teamConfig.AdRoleData.AddHeroPro(heroId, BaseProType.Aspd, arg2.CurValDelData[0]);
                teamConfig.AdRoleData.AddHeroPro(heroId, BaseProType.Mspd, arg2.CurValDelData[0]);

                if (!string.IsNullOrEmpty(arg2.GetSkill))
                {
                    teamConfig.AdRoleData.AddHeroSkill(heroId, arg2.GetSkill, arg2.CurValDelData[1]);

                    // The extra skill is granted only while the title is at level 1 or below, so
                    // level-ups do not grant it again.
                    if (!string.IsNullOrEmpty(arg2.GetSkillEx) && arg2.Data.Lv <= 1)
                    {
                        // GetSkillEx has the form "id:level", e.g. "skillA:3" gives skill skillA
                        // at level 3; empty pieces are dropped, so "skillA:" yields one part and
                        // is skipped. A non-numeric level makes Convert.ToInt32 throw.
                        var skillInfo = arg2.GetSkillEx.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (skillInfo.Count == 2)
                        {
                            var skillId = skillInfo[0];
                            var lv = Convert.ToInt32(skillInfo[1]);

                            teamConfig.AdRoleData.AddHeroSkill(heroId, skillId, lv);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Neutral titles come from the RoleTitleFree config, not from the role's own title list,
        /// and they only grant skills: each hero whose Character is listed in Targetcharecter
        /// receives every skill/level pair in TitleSkillInfo.
        /// </summary>
        public void ActionNeutralTitle(AdventureRoleMgr curRole, string titleId)
        {
            var config = GameGloble.Data.RoleTitleFree.FirstOrDefault(p => p.GuidId == titleId);

            if (config == null)
            {
                Debug.LogError(string.Format("找不到中立称号:{0}", titleId));
                return;
            }

            var myTeam = curRole.AdventureHeros;
            var targetCharecters = config.Targetcharecter;

            foreach (var mgr in myTeam)
            {
                var myCharecter = mgr.Data.Character;

                if (targetCharecters.Contains(myCharecter))
                {
                    foreach (var item in config.TitleSkillInfo)
                    {
                        curRole.AdRoleData.AddHeroSkill(mgr.Config.GuidId, item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// At level 1 the title is newly gained, so its activation handler runs first and then its
        /// level-up handler. At higher levels only the level-up handler runs, so hooks registered
        /// on activation are not added a second time.
        /// </summary>
        public void ActivateLvupTitle(AdventureRoleMgr mgr, string titleId)
        {
            var titleData = mgr.AdRoleData.RoleTitleDatas.FirstOrDefault(p => p.GuidId == titleId);
            if (titleData == null)
            {
                Debug.LogError(string.Format("激活了不存在的称号:{0}", titleId));
                return;
            }
            // A fresh RoleTitleDefine is built from the stored title data on every call; handlers
            // and the closures they register hold this instance.
            var define = new RoleTitleDefine(titleData);
            if (titleData.Lv == 1)
            {
                if (SkillActivate.ContainsKey(define.Name))
                    SkillActivate[define.Name](mgr, define);

                if (SkillLvup.ContainsKey(define.Name))
                    SkillLvup[define.Name](mgr, define);
            }
            else
            {
                if (SkillLvup.ContainsKey(define.Name))
                    SkillLvup[define.Name](mgr, define);
            }
        }

        /// <summary>
        /// Runs only the activation handler, whatever the level, so the level-up effects are not
        /// applied again. Each call still appends the activation closures again.
        /// </summary>
        public void OnlyActivateTitle(AdventureRoleMgr mgr, string titleId)
        {
            var titleData = mgr.AdRoleData.RoleTitleDatas.FirstOrDefault(p => p.GuidId == titleId);
            if (titleData == null)
            {
                Debug.LogError(string.Format("激活了不存在的称号:{0}", titleId));
                return;
            }
            var define = new RoleTitleDefine(titleData);
            if (SkillActivate.ContainsKey(define.Name))
                SkillActivate[define.Name](mgr, define);
        }

        /// <summary>
        /// Keys must be unique because Dictionary.Add throws on a duplicate name; every name here
        /// also has an entry in the level-up table.
        /// </summary>
        private void InitActivateSkill()
        {
            SkillActivate = new Dictionary<string, Action<AdventureRoleMgr, RoleTitleDefine>>();
            SkillActivate.Add("冒险家", Skill00);
            SkillActivate.Add("生存大师", Skill01);
            SkillActivate.Add("贤者", GetMagic);
            SkillActivate.Add("魔导极星", Skill03);
            SkillActivate.Add("神官", GetMagic);
            SkillActivate.Add("勇者", GetProAndSkill);
            SkillActivate.Add("懒惰支配者", GetProAndSkill);
            SkillActivate.Add("食尸者", Skill07);
            SkillActivate.Add("屠夫", Skill08);
            SkillActivate.Add("亡灵法师", GetMagic);
            SkillActivate.Add("黑暗祭司", GetMagic);
            SkillActivate.Add("黑夜支配者", GetProAndSkill);
            SkillActivate.Add("暴食支配者", GetProAndSkill);
            // Several spell titles map to GetMagic in both tables, so at level 1 it runs twice;
            // the second pass learns nothing new because already known spells are skipped.
            SkillActivate.Add("暗夜精灵", Skill09);  //在夜晚行动时小队所有人恢复生命
            SkillActivate.Add("转生者", NoAction);
            SkillActivate.Add("丛林法师", GetMagic);
            SkillActivate.Add("先知", GetMagic);
            SkillActivate.Add("守望者", GetProAndSkill);
            SkillActivate.Add("色欲支配者", GetProAndSkill);
            SkillActivate.Add("恶魔", Skill10);
            SkillActivate.Add("深渊行者", Skill11);
            SkillActivate.Add("炎狱法师", GetMagic);
            SkillActivate.Add("末日使者", GetMagic);
            SkillActivate.Add("暴君", GetProAndSkill);
            SkillActivate.Add("暴怒支配者", GetProAndSkill);
        }

        private void InitLvupSkill()
        {
            SkillLvup = new Dictionary<string, Action<AdventureRoleMgr, RoleTitleDefine>>();

            SkillLvup.Add("冒险家", SkillLvup00);
            SkillLvup.Add("生存大师", NoAction);
            SkillLvup.Add("贤者", GetMagic);
            SkillLvup.Add("魔导极星", RecoverMp);
            SkillLvup.Add("神官", GetMagic);
            SkillLvup.Add("勇者", NoAction);
            SkillLvup.Add("懒惰支配者", NoAction);
            SkillLvup.Add("食尸者", NoAction);
            SkillLvup.Add("屠夫", NoAction);
            SkillLvup.Add("亡灵法师", GetMagic);
            SkillLvup.Add("黑暗祭司", GetMagic);
            SkillLvup.Add("黑夜支配者", NoAction);
            SkillLvup.Add("暴食支配者", NoAction);
            SkillLvup.Add("暗夜精灵", SkillLvup09);
            SkillLvup.Add("转生者", SkillLvup10);
            SkillLvup.Add("丛林法师", GetMagic);
            SkillLvup.Add("先知", GetMagic);
            SkillLvup.Add("守望者", NoAction);
            SkillLvup.Add("色欲支配者", NoAction);
            SkillLvup.Add("恶魔", SkillLvup11);
            SkillLvup.Add("深渊行者", NoAction);
            SkillLvup.Add("炎狱法师", GetMagic);
            SkillLvup.Add("末日使者", GetMagic);
            SkillLvup.Add("暴君", NoAction);
            SkillLvup.Add("暴怒支配者", NoAction);
        }

        /// <summary>
        /// Level-up of "恶魔": heals the team by CurVal[0] and overwrites ExAddSoul with CurVal[1],
        /// replacing any earlier value.
        /// </summary>
        private void SkillLvup11(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.TeamPlayerRecoverHp(arg2.CurVal[0], false, true);
            arg1.AdRoleData.ExAddSoul = arg2.CurVal[1];
        }

        /// <summary>
        /// Level-up of "转生者": a full restore, healing by 100 points through
        /// TeamPlayerRecoverHpPoint. Mp is raised to MaxMp and food to the leader's base FuZhong
        /// value, but only when below them, so values already above the cap are kept.
        /// </summary>
        private void SkillLvup10(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.TeamPlayerRecoverHpPoint(100, false, true);

            if (arg1.AdRoleData.Mp < arg1.AdRoleData.MaxMp)
                arg1.AdRoleData.Mp = arg1.AdRoleData.MaxMp;

            var dic = arg1.Config.GetBasePro();
            if (arg1.AdRoleData.TotalFoodCount < dic[LeaderPro.FuZhong])
                arg1.AdRoleData.TotalFoodCount = dic[LeaderPro.FuZhong];
        }

        private void SkillLvup09(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.TeamPlayerRecoverHp(arg2.CurVal[0], false, false);
        }

        /// <summary>
        /// Adds CurVal[0] to Mp with no cap in this method and posts a chat message with the
        /// amount.
        /// </summary>
        private void RecoverMp(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            var num = arg2.CurVal[0];
            arg1.AdRoleData.Mp += num;
            var mess = string.Format("你回复了<color=lime>{0}</color>点魔法值", num);
            AdventureViewMgr.Instance.AddAdventureMessage(mess);
        }

        /// <summary>
        /// Learns the role race's spells in config order, reading entries from index 0 through
        /// CurVal[0] inclusive. For example, CurVal[0] = 2 visits indices 0, 1 and 2.
        /// </summary>
        private void GetMagic(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            var num = arg2.CurVal[0];      //增加几个可用魔法
            var roleRace = arg1.Config.Race;
            var magiclistTarget = GameGloble.RoleMagicConfigs.Where(p => p.TargetRace == roleRace).ToList();

            for (int i = 0; i <= num; i++)
            {
                var curMagic = magiclistTarget[i];      //当前这个魔法 = 种族魔法中的第i个魔法
                // Spells the role already knows are skipped by GuidId, so repeated level-ups only
                // add the newly reached spells.
                if (!arg1.AdRoleData.GetAllMagic().Exists(p => p.GuidId == curMagic.GuidId))
                    arg1.AdRoleData.LeanMagic(curMagic);
            }
        }

        private void SkillLvup00(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.TeamPlayerRecoverHp(arg2.CurVal[0], false, false);
        }


        /// <summary>
        /// Each activation appends another new-day hook that heals by CurVal[1] points and posts a
        /// message.
        /// </summary>
        private void Skill00(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            AdventureViewMgr.Instance.ActionNewDay.Add(() =>
            {
                arg1.TeamPlayerRecoverHpPoint(arg2.CurVal[1], true, false);
                var mess = string.Format("由于称号<color=orange>『{0}』</color>的效果,所有队员复了部分生命", arg2.Name);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });
        }
        /// <summary>
        /// The damage cut only applies while at least two monsters are near. Each hurt entry loses
        /// floor(Damage * CurVal[0] / 100), e.g. 50 damage at CurVal[0] = 20 drops by 10 to 40.
        /// </summary>
        private void Skill01(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.SkillFuncsOnHurt.Add((mgr) =>
            {
                if (AdventureViewMgr.Instance.NearMonsters.Count < 2)
                    return;
                var list = mgr.LastHurtInfo;
                int totalHurtDel = 0;
                foreach (var hurtItem in list)
                {
                    var dam = hurtItem.Damage;
                    var hurtDel = (int)(dam * arg2.CurVal[0] * 0.01f);
                    totalHurtDel += hurtDel;
                    dam -= hurtDel;
                    hurtItem.Damage = dam;
                }
                // The message is posted even when the total reduction rounds down to 0.
                var mess = string.Format("<color=orange>『{0}』</color>效果发动:受到伤害降低了{1}", arg2.Name, totalHurtDel);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });

            // Also grants CurVal[1] food at the start of every new day.
            AdventureViewMgr.Instance.ActionNewDay.Add(() =>
            {
                var mess = string.Format("由于称号<color=orange>『{0}』</color>的效果,获得了一些食物", arg2.Name);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
                arg1.AdRoleData.GetFood(arg2.CurVal[1]);
            });

        }
        private void NoAction(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
        }


        /// <summary>
        /// New-day hook: adds CurVal[1] Mp, then saves the role info locally before the message, so
        /// the gain is stored straight away.
        /// </summary>
        private void Skill03(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            AdventureViewMgr.Instance.ActionNewDay.Add(() =>
            {
                arg1.AdRoleData.Mp += arg2.CurVal[1];
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                var mess = string.Format("由于称号<color=orange>『{0}』</color>的效果,回复了<color=lime>{1}</color>点魔法值", arg2.Name, arg2.CurVal[1]);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });
        }

        private void Skill07(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            // The heal amount is read once here and kept by the closure; the other hooks read
            // arg2.CurVal when they fire.
            var recoverF = arg2.CurVal[0];
            AdventureViewMgr.Instance.ActionReachBody.Add((body) =>
            {
                arg1.TeamPlayerRecoverHpPoint(recoverF, true, false);
                var mess = string.Format("<color=orange>啃食</color>了敌人的尸体,所有队员复了部分生命");
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });
        }

        /// <summary>
        /// Reaching a body yields food and adds an unconditional damage cut. Bodies with no monster
        /// configs give nothing.
        /// </summary>
        private void Skill08(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            AdventureViewMgr.Instance.ActionReachBody.Add((monMgr) =>
            {
                var monsters = monMgr.MonsterDatas;
                if (monMgr.Config.MonsterConfigs.Count == 0)
                {
                    return;
                }
                int allFood = 0;
                foreach (var item in monsters)
                {
                    var config = item.Config;
                    var rare = (int)config.Rare;
                    var startNum = item.StartCount;
                    var foodCost = config.FoodCost;
                    // Per monster: rarity * (2 + title level) * FoodCost, plus FoodCost *
                    // StartCount. For example, rarity 2, level 1, cost 3 and count 4 give 18 + 12
                    // = 30.
                    int foodAdd1 = rare * (2 + arg2.Data.Lv) * foodCost;
                    int foodAdd2 = foodCost * startNum;

                    var foodAdd = foodAdd1 + foodAdd2;

                    allFood += foodAdd;
                }

                var rand = 10 * arg2.Data.Lv;
                // The integer Range excludes its upper bound, so the bonus is 10*Lv to 10*Lv+9,
                // e.g. 10 to 19 at level 1.
                var randFood = UnityEngine.Random.Range(rand, rand + 10);

                allFood += randFood;

                var mess = string.Format("<color=orange>肢解</color>了敌人的尸体,获得了一些食物");
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
                arg1.AdRoleData.GetFood(allFood);
            });

            arg1.SkillFuncsOnHurt.Add(mgr =>
            {
                var list = mgr.LastHurtInfo;
                int totalHurtDel = 0;

                foreach (var hurtItem in list)
                {
                    var dam = hurtItem.Damage;
                    var hurtDel = (int)(dam * arg2.CurVal[0] * 0.01f);
                    totalHurtDel += hurtDel;
                    dam -= hurtDel;
                    hurtItem.Damage = dam;
                }

                // Unlike the "生存大师" hook, no message is shown when nothing was reduced.
                if (totalHurtDel == 0)
                    return;

                var mess = string.Format("<color=orange>『{0}』</color>效果发动:受到伤害降低了{1}", arg2.Name, totalHurtDel);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });
        }

        /// <summary>
        /// End-of-move hook that heals by CurVal[1] only when the map reports night.
        /// </summary>
        private void Skill09(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            AdventureViewMgr.Instance.ActionEndMove.Add(() =>
            {
                if (!AdventureViewMgr.Instance.AdMapInfo.CurIsNight)
                    return;
                arg1.TeamPlayerRecoverHpPoint(arg2.CurVal[1], true, false);
            });
        }


        /// <summary>
        /// Activation of "恶魔" only sets the extra soul gain; SkillLvup11 later overwrites the same
        /// field.
        /// </summary>
        private void Skill10(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            arg1.AdRoleData.ExAddSoul = arg2.CurVal[1];
        }

        private void Skill11(AdventureRoleMgr arg1, RoleTitleDefine arg2)
        {
            // Assigned, not appended, so it replaces any earlier StopCacalate delegate. It returns
            // true when a 0–99 roll is below CurVal[0], e.g. 25 gives 25 chances in 100.
            AdventureViewMgr.Instance.StopCacalate = () =>
            {
                var value = arg2.CurVal[0];
                var rand = UnityEngine.Random.Range(0, 100);
                if (rand < value)
                    return true;
                return false;
            };

            arg1.SkillFuncsOnHurt.Add(mgr =>
            {
                var value = arg2.CurVal[1];
                var rand = UnityEngine.Random.Range(0, 100);
                // The block fires when the 0–99 roll is at most CurVal[1], so 30 fires on 31 of
                // 100 rolls. It marks every entry of the last hit as a miss instead of reducing
                // its damage.
                if (rand > value)
                    return;

                foreach (var hurtItem in mgr.LastHurtInfo)
                {
                    hurtItem.IsMiss = true;
                }

                var mess = string.Format("<color=orange>『{0}』</color>效果发动,完全抵挡了受到的伤害", arg2.Name);
                AdventureViewMgr.Instance.AddAdventureMessage(mess);
            });
        }
    }
}
