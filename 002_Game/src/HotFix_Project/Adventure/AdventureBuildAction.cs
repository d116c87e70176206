/*
 * Runs the interaction for an adventure map building the player reaches. The lazily created
 * singleton's TriggerAction picks a handler from the building's visited flag, its BuildType and,
 * for special buildings, its Name. Handlers open a TipsViewMgr dialog and act in its callback,
 * whose bool is the player's choice between the two buttons. Paid actions call DoCostRes before
 * granting anything, and rewards go through DoGetReward. Handlers share AdventureViewMgr.Instance:
 * they change CurAdRole's data, set the building's HasVisit flag and save with
 * StoreAdRoleInfoToLoacal, while timed rests wrap their work in DoFadeAction, which holds
 * LimitControl during the fade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using HotFix_Project.Model.Middle;
using UnityEngine;

namespace HotFix_Project.Adventure
{
    public class AdventureBuildAction // 建筑冒险的动作
    { 
        private static AdventureBuildAction _instance;
        /// <summary>
        /// Created on first access; the constructor calls InitAction once for that instance.
        /// </summary>
        public static AdventureBuildAction Instance {get { return _instance ?? (_instance = new AdventureBuildAction());}}

        public AdventureBuildAction()
        {
            InitAction();
        }

        /// <summary>
        /// A building already marked HasVisit only shows its DesFinish text in a dialog whose
        /// callback does nothing. Otherwise the handler is chosen by BuildType, and a BuildType
        /// with no case here throws ArgumentOutOfRangeException.
        /// </summary>
        public void TriggerAction(AdventureBuildMgr  mgr)
        {
            MapBuildingDefine config = mgr.Config;
            if (mgr.HasVisit)
            {
                AudioController.Play("open_window");
                TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), s =>{},  config.Name, config.DesFinish, "", "");
            }
            else
            {
                switch (config.BuildType)
                {
                    case BuildingType.GetRes: DoGetRes(mgr); break;
                    case BuildingType.EnterFight:  DoEnterFight(mgr); break;
                    case BuildingType.Special: DoSpecialAction(mgr); break;
                    case BuildingType.BackHome: DoBackHome(config); break;
                    case BuildingType.Village: DoVillageAction(mgr);break;
                    case BuildingType.FightBoss: DoFightBoss(config);break;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Info must hold exactly two entries, otherwise an error is logged and nothing happens.
        /// When the first entry is "免费" the reward is granted at once. Otherwise the player
        /// confirms and DoCostRes must succeed before DoGetReward is called, so a decline or a
        /// failed payment leaves HasVisit unset.
        /// </summary>
        void DoGetRes(AdventureBuildMgr mgr)
        {
            MapBuildingDefine config = mgr.Config;
            List<string> info = config.Info;
            if (info.Count != 2)
            {
                Debug.LogError($"建筑的info信息配置错误:{config.GuidId}");
                return;
            }

            if (info[0] == "免费")
            {
                DoGetReward(mgr);
            }
            else
            {
                AudioController.Play("open_window");
                string des = config.GetReadyDes();
                TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                {
                    if (!b) return;
                    if(!DoCostRes(config)) return;            
                    DoGetReward(mgr);
                },  config.Name, des, "同意", "离开");
            }
        }

        /// <summary>
        /// Reward strings are read and converted before the dialog opens, but the goods, the
        /// HasVisit flag and the save are applied only when the dialog invokes its callback, whose
        /// bool argument is ignored.
        /// </summary>
        void DoGetReward(AdventureBuildMgr mgr)
        {
            MapBuildingDefine config = mgr.Config;
            AudioController.Play("获得冒险道具");
            List<string> resList = config.GetCurRewardStr();
            List<AdCommonData> rewards = FightHelp.ChangeStrToPropData(resList);
            TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), b =>
            {
                AdventureViewMgr.Instance.CurAdRole.GetAdGoods(rewards);
                mgr.HasVisit = true;
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
            }, config.Name, config.GetRewardDes());
        }

        /// <summary>
        /// Checks the cost entries one at a time in list order and returns false at the first
        /// shortfall, after showing a floating tip. Only when every entry passes are the costs
        /// applied and saved; true is then returned so callers go on to grant the reward. Entry
        /// types with no case here pass without a check.
        /// </summary>
        bool DoCostRes(MapBuildingDefine config)
        {
            AdventureRoleMgr role = AdventureViewMgr.Instance.CurAdRole;
            List<string> costList = config.GetCurCostStr();
            foreach (string costStr in costList)
            {
                // Each entry has the form type_amount. Empty pieces are dropped, so "食物__5" still
                // yields two parts, while an entry without any '_' leaves one part and strs[1]
                // throws IndexOutOfRangeException.
                string[] strs = costStr.Split(new []{'_'}, StringSplitOptions.RemoveEmptyEntries);
                string type = strs[0];
                // The absolute value is compared, so "灵魂_-3" and "灵魂_3" both require a Soul of at
                // least 3. Non-numeric text makes Convert.ToInt32 throw FormatException.
                int val = Mathf.Abs(Convert.ToInt32(strs[1]));
                switch (type)
                {
                    case "食物":
                    {
                        if (role.AdRoleData.TotalFoodCount < val)
                        {
                            TipsViewMgr.Instance.ShowFloatTips("没有足够的食物", 2.4f);
                            return false;
                        }
                    }
                        break;
                    case "灵魂":
                    {
                        if (role.AdRoleData.Soul < val)
                        {
                            TipsViewMgr.Instance.ShowFloatTips("没有足够的灵魂", 2.4f);
                            return false;
                        }
                    }
                        break;
                    case "魔法值":
                    {
                        if (role.AdRoleData.Mp < val)
                        {
                            TipsViewMgr.Instance.ShowFloatTips("没有足够的魔法值", 2.4f);
                            return false;
                        }
                    }
                        break;
                    // "时间" entries are not compared against anything. They subtract
                    // GetDayCostFood(12) from TotalFoodCount immediately, before later entries are
                    // checked and whether or not the method ends up returning true.
                    case "时间":
                    {
                        int cost = AdventureViewMgr.Instance.GetDayCostFood(12);
                        role.AdRoleData.TotalFoodCount -= cost;
                    }
                        break;
                }
            }

            // The cost strings keep their original signs here and pass through the same conversion
            // and GetAdGoods call used for rewards; the Abs above affects only the checks.
            List<AdCommonData> costRes = FightHelp.ChangeStrToPropData(costList);
            AdventureViewMgr.Instance.CurAdRole.GetAdGoods(costRes);
            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
            return true;
        }

        void DoFightBoss(MapBuildingDefine config)
        {
            
        }

        /// <summary>
        /// After the player chooses "进入", looks up the story by the building's story id and plays
        /// its dialog. It then clears CurMonsterMgr and stores this building as CurBuildMgr before
        /// EnterFight, and DoGetReward runs from the callback handed to EnterFight.
        /// </summary>
        void DoEnterFight(AdventureBuildMgr mgr )
        {
            MapBuildingDefine buildConfig = mgr.Config;
            AudioController.Play("open_window");
            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
            {
                if(!b) return;
                AudioController.Play("通告");
                string storyId = buildConfig.GetStoryId();
                // Matched by Name: with duplicate names the first config wins, and no match logs
                // an error and stops before any dialog or fight.
                MapEventStoryDefine storyConfig = GameGloble.MapEventStoryConfigs.FirstOrDefault(p => p.Name == storyId);
                if (storyConfig == null)
                {
                    Debug.LogError($"找不到剧情数据:{storyId}");
                    return;
                }
                AdventureEventMgrcs.ShowDialog(storyConfig.DialogGetTask, () =>
                {
                    AdventureViewMgr.Instance.CurMonsterMgr = null;
                    AdventureViewMgr.Instance.CurBuildMgr = mgr;
                    AdventureViewMgr.Instance.EnterFight(() =>{  DoGetReward(mgr); });
                });
            }, buildConfig.Name, buildConfig.GetReadyDes(), "进入", "离开");
        }

        void DoBackHome(MapBuildingDefine config)
        {
            AudioController.Play("open_window");
            MapBuildingDefine mini1 = config;
            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
            {
                if(!b) return;  
                AdventureViewMgr.Instance.BackToHome();
            }, mini1.Name, "是否要返回城镇?", "回城", "继续冒险");
        }

        /// <summary>
        /// HasVisit is set as soon as either button is pressed, so a village whose help payment
        /// fails still counts as visited. Helping pays the cost and grants the configured reward;
        /// plundering grants food equal to GetCurRewardVal instead, with no cost.
        /// </summary>
        void DoVillageAction(AdventureBuildMgr mgr)
        {
            MapBuildingDefine buildConfig = mgr.Config;
            AudioController.Play("open_window");
            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
            {
                mgr.HasVisit = true;
                AudioController.Play("通告");
                if (b)
                {
                    if(!DoCostRes(buildConfig)) return;
                    DoGetReward(mgr);
                    AdventureViewMgr.Instance.AddAdventureMessage("在旅途中发现一个村落,并且救助了那里的人们");
                }
                else
                {
                    AudioController.Play("获得冒险道具");
                    // Builds a one-entry reward list in the type_amount format, e.g. a reward
                    // value of 20 gives "食物_20", which is converted by the same helper as other
                    // rewards.
                    string food = $"食物_{buildConfig.GetCurRewardVal()}";
                    List<string> rewardStr = new List<string> {food};
                    List<AdCommonData> rewards = FightHelp.ChangeStrToPropData(rewardStr);
                    // The message is logged at once, while the food is added only when the result
                    // dialog invokes its callback.
                    AdventureViewMgr.Instance.AddAdventureMessage("你对一个村落进行了掠夺");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), s =>
                    {
                        AdventureViewMgr.Instance.CurAdRole.GetAdGoods(rewards);
                        AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                    }, buildConfig.Name, $"掠夺了村庄,获得了<color=orange>{buildConfig.GetCurRewardVal()}</color>个食物", "", "");
                }
            }, buildConfig.Name,  buildConfig.GetReadyDes(), "给予救助", "残忍掠夺");
        }

        /// <summary>
        /// Special buildings are told apart by Name. A name without a case does nothing and leaves
        /// HasVisit unchanged.
        /// </summary>
        void DoSpecialAction(AdventureBuildMgr mgr)
        {
            string name = mgr.Config.Name;
            AdventureRoleMgr role = AdventureViewMgr.Instance.CurAdRole;
            MapBuildingDefine buildConfig = mgr.Config;
            switch (name)
            {
                // Passes the stage story config and WinCurStage to DoWinDialog; this case does not
                // touch HasVisit.
                case "通关位置":
                {
                    AdventureViewMgr.Instance.DoWinDialog(AdventureViewMgr.Instance.GetStageStoryConfig(), 
                        AdventureViewMgr.Instance.WinCurStage);
                }
                    break;
                // No cost and no confirmation: the dialog callback ignores its bool, marks the
                // tower visited and adds "奥术攻击" at 10 only to heroes whose Character is 相.
                case "魔法塔":
                {
                    AudioController.Play("获得冒险道具");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        mgr.HasVisit = true;
                        foreach (AdventureHeroMgr hero in role.AdventureHeros)
                        {
                            if (hero.Data.Character == Character.相)
                            {
                                role.AdRoleData.AddHeroSkill(hero.Config.GuidId, "奥术攻击", 10);
                            }
                        }
                        AdventureViewMgr.Instance.AddAdventureMessage($"所有<color=yellow>相</color>兵职业的英雄学会了技能<color=yellow><奥术攻击[10]></color>");
                        AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                    }, buildConfig.Name, buildConfig.GetRewardDes(), "", "");
                }
                    break;
                // Payment is checked before HasVisit is set, so a failed payment leaves the temple
                // usable again. On success every hero, whatever its Character, gets "不死特攻" at 25.
                case "光明神殿":
                {
                    AudioController.Play("open_window");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if (!b) return;
                        AudioController.Play("获得冒险道具");
                        if(!DoCostRes(buildConfig)) return;
                        mgr.HasVisit = true;
                        foreach (AdventureHeroMgr hero in role.AdventureHeros)
                        {
                            role.AdRoleData.AddHeroSkill(hero.Config.GuidId, "不死特攻", 25);
                        }
                        TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), p => { },buildConfig.Name, buildConfig.GetRewardDes(), "", "");
                        AdventureViewMgr.Instance.AddAdventureMessage("所有英雄获得了技能<color=yellow><不死特攻[25]></color>");
                        AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                    }, buildConfig.Name,  buildConfig.GetReadyDes(), "同意", "离开");
                
                }
                    break;
                case "占卜屋":
                {
                    AudioController.Play("open_window");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if (!b) return;
                        string skillName = "";
                        int skillVal = 15;
                        // The int overload of Random.Range excludes the upper bound, so rate is 0
                        // to 3 and every case below is reachable. skillName is therefore always
                        // set, and the level is fixed at 15.
                        int rate = UnityEngine.Random.Range(0, 4);
                        switch (rate)
                        {
                            case 0 :  skillName = "攻击压制"; break;
                            case 1 :  skillName = "防御压制"; break;
                            case 2 :  skillName = "速度压制"; break;
                            case 3 :  skillName = "魔力压制"; break;
                        }
                        // HasVisit is set before the fade starts. The day's food, the skill and
                        // the save happen in the fade-in step, and the result dialog appears only
                        // after the fade-out.
                        mgr.HasVisit = true;
                        string finishDes = $"所有英雄学会了技能<color=yellow>{skillName}[{skillVal}]</color>";
                        DoFadeAction(() =>
                        {
                            DoSubDayFood(role);
                            foreach (AdventureHeroMgr hero in role.AdventureHeros)
                            {
                                role.AdRoleData.AddHeroSkill(hero.Config.GuidId, skillName, skillVal);
                            }
                            AdventureViewMgr.Instance.AddAdventureMessage(finishDes);
                            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                        }, () =>
                        {
                            AudioController.Play("获得冒险道具");
                            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(),p => { },   buildConfig.Name, finishDes, "", "");                            
                        });
                    }, buildConfig.Name,  buildConfig.GetReadyDes(), "同意", "离开");
                }
                    break;
                // The shelter never sets HasVisit, so it can be used repeatedly. Each rest costs a
                // day's food, refills Mp to MaxMp and calls UpdateInfo with the role's Mover after
                // the refill.
                case "避难所":
                {
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if (!b) return;
                        DoFadeAction(() =>
                        {
                            AdventureRoleMgr curRole = AdventureViewMgr.Instance.CurAdRole;
                            DoSubDayFood(role);
                            curRole.AdRoleData.Mp = curRole.AdRoleData.MaxMp;
                            curRole.AdRoleData.UpdateInfo(curRole.Mover);
                            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                        }, () =>
                        {
                            AdventureViewMgr.Instance.LimitControl = false;
                            AdventureViewMgr.Instance.AddAdventureMessage("在避难所里度过一天.所有状态都得到了回复!");
                        });
                        // DoFadeAction already sets LimitControl to true before starting its fade,
                        // and the fade-out step here sets it back to false.
                        AdventureViewMgr.Instance.LimitControl = true;
                    }, buildConfig.Name, buildConfig.DesReady, "休息一天", "不用了");
                }
                    break;
                // Marks the market visited on accept, charges a day's food during the fade and
                // calls DoGetReward after the fade-out completes.
                case "市场": 
                {
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if (!b) return;
                        mgr.HasVisit = true;
                        DoFadeAction(() =>
                        {
                            DoSubDayFood(role);
                            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                        }, () =>
                        {
                            DoGetReward(mgr);
                        });
                    }, buildConfig.Name, buildConfig.DesReady, "休息一天", "不用了");
                }
                    break;
                // Candidates are the ice magics whose Lv equals the building's current reward
                // value. If none exist an error is logged; if the role already knows all of them a
                // message is added and nothing is charged. Otherwise an unknown one is picked and
                // the cost is paid, and learning plus HasVisit happen in the result dialog's
                // callback.
                case "卷轴商店":
                {
                    AudioController.Play("open_window");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if(!b) return;
                        List<RoleMagicDefine> myMagic = role.AdRoleData.GetAllMagic();
                        int curVal = buildConfig.GetCurRewardVal();
                        List<RoleMagicDefine> allMagic =  GameGloble.Data.RoleMagic.Where(p => p.Type == MagicType.Ice).Where(p => p.Lv == curVal).ToList();
                        if (allMagic.Count == 0)
                        {
                            Debug.LogError($"配置错误,找不到冰系魔法->魔法等级:{curVal}");
                            return;
                        }
                        bool learnAll = true;
                        foreach (RoleMagicDefine magic in allMagic)
                        {
                            if (!myMagic.Exists(p => p.GuidId == magic.GuidId))
                            {
                                learnAll = false;
                                break;
                            }
                        }
                        if (learnAll)
                        {
                            AdventureViewMgr.Instance.AddAdventureMessage("你已经学会了这里的所有魔法了");
                            return;
                        }
                        RoleMagicDefine randomMagic;
                        // Redraws until it hits a magic the role does not know; the learnAll check
                        // above guarantees at least one such candidate exists.
                        do
                        {
                            randomMagic = allMagic.Random();
                        } while (myMagic.Exists(p => p.GuidId == randomMagic.GuidId));
                        if (!DoCostRes(buildConfig)) return;
                        AudioController.Play("获得冒险道具");
                        TipsViewMgr.Instance.ShowRoleGetProp(new List<AdCommonData>(), prop =>
                        {
                            mgr.HasVisit = true;
                            role.AdRoleData.LeanMagic(randomMagic);
                            AdventureViewMgr.Instance.AddAdventureMessage($"你学会新的魔法<color=yellow><{randomMagic.Name}></color>");
                            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                        }, buildConfig.Name, buildConfig.GetRewardDes());
                    }, buildConfig.Name,  buildConfig.GetReadyDes(), "同意", "离开");
                }
                    break;
                // Needs at least two buildings named "传送门" among AdventureBuildMgrs, otherwise a
                // no-op dialog is shown. HasVisit is never set, so a portal can be reused.
                case "传送门":
                {
                    AudioController.Play("open_window");
                    TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
                    {
                        if(!b) return; 
                        List<AdventureBuildMgr> allDoor = AdventureViewMgr.Instance.AdventureBuildMgrs.Where(p => p.Config.Name == "传送门").ToList();
                        if (allDoor.Count < 2)
                        {
                            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), s => {  }, buildConfig.Name, "似乎并没有发生什么","", ""); 
                            return;
                        }
                        TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), s =>
                        {
                            // Excludes this portal by reference, so with exactly two portals the
                            // other one is always the destination.
                            AdventureBuildMgr other = allDoor.Where(p => p != mgr).ToList().Random();
                            int x = other.PosX;
                            int y = other.PosY;
                            // The start blank, the mover's current and last seats and its world
                            // position are all moved to the destination blank, then the state is
                            // saved.
                            AdventureSceneMgr.Instance.StartBlank = AdventureSceneMgr.Instance.GetBlank(x, y);                           
                            AdventureSceneMgr.Instance.AdventureMover.CurSeat = AdventureSceneMgr.Instance.StartBlank;
                            AdventureSceneMgr.Instance.AdventureMover.LastSeat = AdventureSceneMgr.Instance.StartBlank;
                            AdventureSceneMgr.Instance.AdventureMover.transform.position =
                                AdventureSceneMgr.Instance.StartBlank.transform.position;
                            AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                        }, buildConfig.Name, "踏出传送门时,我们已经被转移到了其他地方","", "");
                        
                    }, buildConfig.Name, buildConfig.DesReady, "进入", "离开");
                }
                    break;
                case "火炎祭坛":
                {
                    DoAddMagicDamage(role, MagicType.Fire, mgr);
                }
                    break;
                case "寒冰祭坛":
                {
                    DoAddMagicDamage(role, MagicType.Ice, mgr);
                }
                    break;
                case "巫毒祭坛":
                {
                    DoAddMagicDamage(role, MagicType.Poison, mgr);
                }
                    break;
                case "光明祭坛":
                {
                    DoAddMagicDamage(role, MagicType.Holy, mgr);
                }
                    break;
                case "黑暗祭坛":
                {
                    DoAddMagicDamage(role, MagicType.Dark, mgr);
                }
                    break;
            }
        }

        /// <summary>
        /// The day count is the number of entries in the view's DayNightPos list. The food cost for
        /// that count is subtracted with no check against current food, so TotalFoodCount may drop
        /// below zero.
        /// </summary>
        void DoSubDayFood(AdventureRoleMgr curRole)
        {
            int day = AdventureViewMgr.Instance.View.DayNightPos.Count;
            int cost = AdventureViewMgr.Instance.GetDayCostFood(day);
            curRole.AdRoleData.TotalFoodCount -= cost;
        }

        /// <summary>
        /// HasVisit is set before the dialog opens, and the bonus is added when its callback runs,
        /// whatever its bool. The enum is cast to int to index MagicDamageAdd, so that array needs
        /// a slot at the numeric value of each MagicType passed in.
        /// </summary>
        void DoAddMagicDamage(AdventureRoleMgr role, MagicType type, AdventureBuildMgr mgr)
        {
            MapBuildingDefine config = mgr.Config;
            AudioController.Play("open_window");
            mgr.HasVisit = true;
            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), b =>
            {
                role.AdRoleData.MagicDamageAdd[(int) type] += config.GetCurRewardVal();
                AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
            }, config.Name, config.GetRewardDes(), "", "");
        }

        /// <summary>
        /// Sets LimitControl, fades in over 0.4 s and runs fadeIn in the fade-in completion
        /// callback. It then waits 0.5 s via LeanTween, fades out over 0.5 s, clears LimitControl
        /// and runs fadeOut, about 1.4 s in total. Both actions are optional.
        /// </summary>
        void DoFadeAction(Action fadeIn = null, Action fadeOut = null)
        {
            AdventureViewMgr.Instance.LimitControl = true;
            ScreenFadeMgr.Instance.FadeIn(0.4f, () =>
            {
                fadeIn?.Invoke();
                LeanTween.delayedCall(0.5f, () =>
                {
                    ScreenFadeMgr.Instance.FadeOut(0.5f, () =>
                    {
                        AdventureViewMgr.Instance.LimitControl = false;
                        fadeOut?.Invoke();
                    });
                });
            });
        }
        
        void InitAction()
        {
            
        }
    }
}
