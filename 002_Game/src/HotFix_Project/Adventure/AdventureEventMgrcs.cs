/*
 * Static handlers for map task events, random events and target activation. TriggerEvent finds the
 * stored event data and story config, then branches on CheckEventCondition. That check consumes
 * the required bag props when it passes, so it is not a pure query. Either branch shows a dialog,
 * updates task info and saves event data locally. The activation helpers sort configured IDs by
 * whether they contain "mapMonster" or "mapProp", activate the matching monster or prop manager,
 * and save its state. TriggerRandomEvent shows a two-choice prompt and grants the rewards for the
 * chosen side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using HotFix_Project.Fight;
using HotFix_Project.GameViewMgr;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI.Extensions;
using Random = UnityEngine.Random;

namespace HotFix_Project.Adventure
{
    public class AdventureEventMgrcs
    {
        //触发任务剧情
        public static void TriggerEvent(MapTaskEvent mapTask)
        {
            var config =
                AdventureViewMgr.Instance.AdMapEventInfo.MapEventStoreData.FirstOrDefault(
                    (AdMapEventData p) => p.GuidId == mapTask.GuidId);
            if (config == null)
            {
                Debug.LogError("没有配置NPC事件或者事件配置出错,找不到");
                return;
            }

            //找到任务对白配置
            var storyConfig =
                GameGloble.MapEventStoryConfigs.FirstOrDefault(
                    (MapEventStoryDefine p) => p.GuidId == mapTask.StoryId);
            if (storyConfig == null)
            {
                Debug.LogError($"找不到对应的主线剧情:{mapTask.GuidId}");
                return;
            }

            //判断任务是否完成,完成的话,判断是否为主线任务,是的话胜利本章
            if (CheckEventCondition(mapTask))
            {
                // WinCurStage runs inside the dialog's finish callback, so the stage is won only
                // after the finish dialog closes, and only for a main story.
                ShowDialog(storyConfig.DialogFinishTask, () =>
                {
                    if (storyConfig.IsMainStory)
                    {
                        AdventureViewMgr.Instance.WinCurStage();
                    }
                });
                // The completed state is recorded with the count left unchanged, because the count
                // only grows on unfinished triggers.
                AdventureViewMgr.Instance.UpdateMapTaskInfo(config.GuidId, true, config.GetTaskCount);
            }
            //没完成的话,首次触发时激活对象并显示对话,之后显示重复对话
            else
            {
                //玩家第几次触发这个任务
                config.GetTaskCount++;
                if (config.GetTaskCount > 1)
                {
                    ShowDialog(storyConfig.DialogGetTaskRepeat);
                }
                else
                {
                    DoGetTaskEvent(mapTask, storyConfig);
                    ShowDialog(storyConfig.DialogGetTask);
                }

                AdventureViewMgr.Instance.UpdateMapTaskInfo(config.GuidId, false, config.GetTaskCount);
            }
            // Event data is saved in both branches, so the count and completion state survive a
            // reload.
            AdventureViewMgr.Instance.StoreMapEventInfoToLoacal();
        }

        /// <summary>
        /// Plays the window sound, opens and fills the story dialog, and passes finish through to
        /// StartDialog; finish may be null.
        /// </summary>
        public static void ShowDialog(List<string> dialogInfo,Action finish = null)
        {
            AudioController.Play("open_window");
            StoryDialogViewMgr.Instance.Open();
            StoryDialogViewMgr.Instance.InitData(dialogInfo);
            StoryDialogViewMgr.Instance.StartDialog(finish);
        }

        //检查玩家某个npc的任务是否可以提交了
        public static bool CheckEventCondition(MapTaskEvent task)
        {
            // An ID containing both markers counts as a monster, because "mapMonster" is tested
            // first.
            var needPropIdList = new List<string>();
            var needKillMonsterId = new List<string>();
            foreach (var t in task.ActiavtId)
            {
                if (t.Contains("mapMonster"))
                {
                    needKillMonsterId.Add(t);
                }
                else if (t.Contains("mapProp"))
                {
                    needPropIdList.Add(t);
                }
                else
                {
                    Debug.LogError($"{task.GuidId}->任务配置了错误的激活对象:{t}");
                }
            }
            //检查是否满足完成需求物品的条件,有的话,消耗物品
            var role = AdventureViewMgr.Instance.CurAdRole.AdRoleData;

            // Each required map prop is resolved to its prop manager by MapDataBase.GuidId, and
            // the role's bag must hold an item whose GuidId equals that manager's PropId.
            var props = AdventureViewMgr.Instance.AdventurePropMgrs;
            foreach (var mapGuidId in needPropIdList)
            {
                var prop = props.FirstOrDefault((p) => p.MapDataBase.GuidId == mapGuidId);
                if (prop == null)
                {
                    Debug.LogError($"配置了错误的任务->消灭道具Id不存在:{mapGuidId}");
                    return false;
                }

                var needPropId = prop.PropId;
                if (!role.BagPropDatas.Exists(p => p.GuidId == needPropId))
                {
                    return false;
                }
            }

            //检查地图怪物是否已经被消灭了

            var monsterconfigs =
                AdventureViewMgr.Instance.MapAdventureBaseMgrs.Keys.ToList();
            foreach (var monster in needKillMonsterId)
            {
                var config = monsterconfigs.FirstOrDefault((p) => p.ConfigBase.GuidId == monster);
                if (config == null)
                {
                    Debug.LogError($"配置了错误的任务->消灭怪物Id不存在:{monster}");
                    return false;
                }
                var mgr = (AdventureMonsterMgr)AdventureViewMgr.Instance.MapAdventureBaseMgrs[config];
                if (!mgr.IsDead)
                {
                    return false;
                }
            }

            //给予完成物品
            foreach (var mapGuidId in needPropIdList)
            {
                // First cannot miss here, because the earlier loop already returned false for any
                // map prop ID without a manager.
                var propId = props.First((p) => p.MapDataBase.GuidId == mapGuidId).PropId;
                // Only the first bag entry with the matching GuidId is removed, so one item is
                // used per required map prop.
                var config = role.BagPropDatas.FirstOrDefault((p) => p.GuidId == propId);
                role.BagPropDatas.Remove(config);
            }

            return true;
        }

        /// <summary>
        /// A main story posts a message and wins the stage in the CmdFinishStage callback; any
        /// other story activates the task's targets instead.
        /// </summary>
        private static void DoFinishEvent(MapTaskEvent mapTask, MapEventStoryDefine storyConfig)
        {
            if (storyConfig.IsMainStory)
            {
                AdventureViewMgr.Instance.AddAdventureMessage("<color=yellow>完成探索任务!!!</color>");
                FightHelp.CmdFinishStage(() =>
                {
                    AdventureViewMgr.Instance.WinCurStage();
                });
            }
            else
            {
                var activateList = mapTask.ActiavtId;
                ActivateTarget(mapTask, activateList);
            }
        }

        /// <summary>
        /// Activates every target listed on the task when the task is first taken.
        /// </summary>
        private static void DoGetTaskEvent(MapTaskEvent mapTask, MapEventStoryDefine storyConfig)
        {
            var activateList = mapTask.ActiavtId;
            ActivateTarget(mapTask, activateList);
        }

        /// <summary>
        /// Does nothing beyond logging when the random event ID has no config.
        /// </summary>
        public static void TriggerRandomEvent(MapRandomEvent mapTask,Action finishSelect)
        {
            var eventConfig =
                GameGloble.MapEventRandomConfigs.FirstOrDefault(
                    (MapEventRandomDefine p) => p.GuidId == mapTask.RandomEventId);
            if(eventConfig == null)
            {
                Debug.LogError($"配置了不存在的随机事件:{mapTask.RandomEventId}");
                return;
            }

            var title = eventConfig.EventTitle;
            AudioController.Play("随机事件");
            // The callback gets the player's choice: true selects RewardsSelectOk, false selects
            // RewardsSelectNo. finishSelect runs before the rewards are parsed.
            TipsViewMgr.Instance.ShowAdEvent(new List<AdCommonData>(), (bool select) =>
            {
                finishSelect?.Invoke();
                var rewards = FightHelp.ChangeStrToPropData(select ? eventConfig.RewardsSelectOk : eventConfig.RewardsSelectNo);
                AudioController.Play("获得冒险道具");
                // The goods are added and the role saved inside the reward tip's callback, so
                // nothing is granted until that tip calls back; the callback's prop argument is
                // ignored.
                TipsViewMgr.Instance.ShowRoleGetProp(rewards, (Game.Model.PropData b) =>
                {
                    AdventureViewMgr.Instance.CurAdRole.GetAdGoods(rewards);
                    AdventureViewMgr.Instance.StoreAdRoleInfoToLoacal();
                }
                    , title, eventConfig.FinishTaskInfo);

            }, title, eventConfig.GetTaskInfo, eventConfig.DesSelectOk, eventConfig.DesSelectNo);
        }

        #region 激活规则逻辑

        /// <summary>
        /// Uses the same substring sorting as CheckEventCondition; an unknown ID is logged and
        /// skipped without stopping the others.
        /// </summary>
        private static void ActivateTarget(MapTaskEvent mapTask, List<string> activateList)
        {
            foreach (var i in activateList)
            {
                if (i.Contains("mapMonster"))
                {
                    ActivatMonster(i);
                }
                else if (i.Contains("mapProp"))
                {
                    ActivatProp(i);
                }
                else
                {
                    Debug.LogError($"{mapTask.GuidId}->任务配置了错误的激活对象:{i}");
                }
            }
        }

        /// <summary>
        /// Dead or removed monsters are left alone, so repeated activation of the same ID does
        /// nothing once the monster is gone.
        /// </summary>
        public static void ActivatMonster(string monster)
        {
            var configs =
                AdventureViewMgr.Instance.MapAdventureBaseMgrs.Keys.ToList().FirstOrDefault((p) => p.ConfigBase.GuidId == monster);
            if (configs == null)
            {
                Debug.LogError($"找不到激活的怪物:{monster}");
                return;
            }

            var mgr =
                (AdventureMonsterMgr)AdventureViewMgr.Instance.MapAdventureBaseMgrs[configs];
            if (!mgr.IsDead && !mgr.IsRemove)
            {
                mgr.ActivateSelf();
                AdventureViewMgr.Instance.UpdateMonsterLoacalInfo(mgr);
                AdventureViewMgr.Instance.StoreAdMonsterInfoToLoacal();
            }
        }

        /// <summary>
        /// Finds the building manager by SystemId, pushes it to the view and saves building info.
        /// </summary>
        private static void ActivatBuild(string build)
        {
            var config =
                AdventureViewMgr.Instance.AdventureBuildMgrs.FirstOrDefault((p) => p.SystemId == build);
            AdventureViewMgr.Instance.UpdateBuidInfo(config);
            AdventureViewMgr.Instance.StoreBuildInfoToLoacal();
        }

        /// <summary>
        /// Unlike CheckEventCondition, the prop manager is matched on its own GuidId rather than
        /// MapDataBase.GuidId. A removed prop is not reactivated.
        /// </summary>
        private static void ActivatProp(string prop)
        {
            var config =
                AdventureViewMgr.Instance.AdventurePropMgrs.FirstOrDefault((p) => p.GuidId== prop);

            if (config == null)
            {
                Debug.LogError($"配置了错误的道具ID:{prop}");
                return;
            }
            if (!config.IsRemove)
            {
                config.ActivateSelf();
                AdventureViewMgr.Instance.UpdatePropInfo(config);
                AdventureViewMgr.Instance.StorePropInfoToLoacal();
            }
        }

        #endregion

    }
}
