/*
 * Drives the task screen: the daily and weekly task list, the claim buttons for activity-point
 * chests and jumps to the screens where tasks are done. The constructor wires every button once,
 * and each chest button keeps the config it looked up at that time. Refresh, and the three
 * notifications registered at the end of the constructor, rebuild the point bar, the chest states
 * and the task list. UpdateTask fills CurrentData, and the item click handlers index into it, so
 * Refresh must run before items are clicked. Claims go through NetMgr commands, and their success
 * callbacks redraw the screen. Their error callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameWebApi;
using Game;
using Game.Model;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Fight;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class TaskViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Tasks in on-screen order, built by UpdateTask. The list positions match View.Items
        /// positions.
        /// </summary>
        private List<Task> CurrentData { get; set; }
        public static TaskViewMgr Instance;
        public TaskView View;

        /// <summary>
        /// Creates the single shared manager. Other screens reach it through Instance.
        /// </summary>
        public static void Init(TaskView view)
        {
            Instance = new TaskViewMgr(view);
        }

        public TaskViewMgr(TaskView view)
        {
            View = view;
            this.BaseView = view;

            // Both the back button and the optional mask background close the view through
            // ClostWithPlayer, so the open flag is cleared.
            EventTriggerListener.Get(View.BtnBack).onClick = (o) => { ClostWithPlayer(); };
            if (view.MaskBg != null)EventTriggerListener.Get(view.MaskBg.gameObject).onClick = (o) => { ClostWithPlayer(); };

            for (int i = 0; i < View.Items.Count; i++)
            {
                // The loop variable is copied so that each closure keeps its own item index.
                var indexTemp = i;
                var item = View.Items[i];
                EventTriggerListener.Get(item.BtnGet).onClick = (o) => { OnClickTaskItem_GetReward(indexTemp); };
                EventTriggerListener.Get(item.BtnGoFinish).onClick = (o) => { OnClickTaskItem_GoFinish(indexTemp); };
            }

            for (int i = 0; i < View.BtnRewards.Count; i++)
            {
                var indexTemp = i;
                var btn = View.BtnRewards[i];
                // Daily chest configs are found by a two-digit index suffix. For example, button 3
                // looks up "dailyactvity03". The config is fetched once here and kept by the
                // closures.
                var config = GameGloble.Data.DailyActivity.Find(r => r.GuidId == $"dailyactvity{indexTemp:D2}");
                // Pressing a chest shows its description only while it is unclaimed and still out
                // of reach. A chest that can be claimed goes straight to the click handler without
                // a tip.
                EventTriggerListener.Get(btn.gameObject).onDown = (o) =>
                {
                    if (GameGloble.Role.ActivityState.Contains(config.GuidId))
                        return;
                    if (GameGloble.Role.ActivityPoint >= config.NeedActivity)
                        return;
                    AudioController.Play("select_fighthero", 0.5f);
                    var title = "奖励说明";
                    var content = $"{config.Des}";
                    TipsViewMgr.Instance.ShowSimpleTip(title, content, btn.gameObject);
                };
                EventTriggerListener.Get(btn.gameObject).onUp = (o) => { TipsViewMgr.Instance.HideItemInfoPanel(); };
                // A claim is sent only when the chest is unclaimed and today's points meet its
                // threshold. On success, the rewards held in NetMgr.LastGain are shown and the
                // whole view is refreshed.
                EventTriggerListener.Get(btn.gameObject).onClick = (o) =>
                {
                    if (GameGloble.Role.ActivityState.Contains(config.GuidId))
                        return;
                    if (GameGloble.Role.ActivityPoint < config.NeedActivity)
                        return;
                    NetMgr.ActivityFinishCmd.Send(new ActivityFinishRequest
                    {
                        ActivityId = config.GuidId
                    }, respone =>
                    {
                        AudioController.Play("buy_treausure");
                        TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain);
                        Refresh();
                    }, error => { });
                };
            }

            for (int ii = 0; ii < View.BtnGetWeekRewards.Count; ii++)
            {
                var indexTemp = ii;
                var btn = View.BtnGetWeekRewards[ii];
                // Weekly chests use the same daily-activity table, looked up with the
                // "weeklyactvity" prefix, and are checked against the weekly point total and
                // weekly claimed list.
                var config = GameGloble.Data.DailyActivity.Find(r => r.GuidId == $"weeklyactvity{indexTemp:D2}");
                EventTriggerListener.Get(btn.gameObject).onDown = (o) =>
                {
                    if (GameGloble.Role.WeeklyActivityState.Contains(config.GuidId))
                        return;
                    if (GameGloble.Role.WeeklyActivityPoint >= config.NeedActivity)
                        return;
                    var title = "奖励说明";
                    var content = $"{config.Des}";
                    AudioController.Play("select_fighthero", 0.5f);
                    TipsViewMgr.Instance.ShowSimpleTip(title, content, btn.gameObject);
                };
                EventTriggerListener.Get(btn.gameObject).onUp = (o) => { TipsViewMgr.Instance.HideItemInfoPanel(); };
                EventTriggerListener.Get(btn.gameObject).onClick = (o) =>
                {
                    if (GameGloble.Role.WeeklyActivityState.Contains(config.GuidId))
                        return;
                    if (GameGloble.Role.WeeklyActivityPoint < config.NeedActivity)
                        return;
                    NetMgr.WeeklyActivityFinishCmd.Send(new WeeklyActivityFinishRequest
                    {
                        ActivityId = config.GuidId
                    }, respone =>
                    {
                        AudioController.Play("buy_treausure");
                        TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain);
                        Refresh();
                    }, error => { });
                };
            }

            // Posting these notifications triggers the matching redraw without a full Refresh.
            GameMgr.NotificationCentre.AddObserver(View, "ActivityStateUpdate", UpdateActivityState);
            GameMgr.NotificationCentre.AddObserver(View, "ActivityPointUpdate", UpdateActivityPoint);
            GameMgr.NotificationCentre.AddObserver(View, "TaskUdpate", UpdateTask);
        }

        //每日、每周任务点击任务进入的对应界面.
        void OnClickTaskItem_GoFinish(int index)
        {
            AudioController.Play("tap_button");
            // The task type chooses the screen to open, and several types share a screen:
            // equipment tasks open the equipment screen, rune tasks the rune screen and both
            // treasure tasks the treasure screen. A type with no case throws.
            switch (CurrentData[index].TaskType)
            {
                case TaskType.EquipLvup:
                    EquipViewMgr.Instance.Open();
                    EquipViewMgr.Instance.Refresh();
                    break;
                case TaskType.RuneLvup:
                    RuneViewMgr.Instance.Open();
                    RuneViewMgr.Instance.Refresh();
                    break;
                case TaskType.EquipSell:
                    EquipViewMgr.Instance.Open();
                    EquipViewMgr.Instance.Refresh();
                    break;
                case TaskType.RuneSell:
                    RuneViewMgr.Instance.Open();
                    RuneViewMgr.Instance.Refresh();
                    break;
                case TaskType.EquipMake:
                    EquipViewMgr.Instance.Open();
                    EquipViewMgr.Instance.Refresh();
                    break;
                case TaskType.RuneMake:
                    RuneViewMgr.Instance.Open();
                    RuneViewMgr.Instance.Refresh();
                    break;
                case TaskType.FinishStory:
                    GameGloble.CurGameMode = GameMode.Adventrue;
                    // The story path sets the game mode and covers the main view with a mask
                    // first. The main view is closed only inside the callback, after the chapter
                    // description check decides whether the story dialog should also be shown.
                    GameMgr.NotificationCentre.PostNotification(View, "MainViewSelectModelJvQing");
                    MainViewMgr.Instance.View.ObjMaskAll.SetActiveWhenNeeded(true);
                    ChapterDesShowViewMgr.Instance.CheckGameStartDes(b =>
                    {
                        MainViewMgr.Instance.Close();
                        StoryGameViewMgr.Instance.Open();
                        StoryGameViewMgr.Instance.Refresh();
                        if (b)
                        {
                            StoryGameViewMgr.Instance.CheckDialogInfo();
                        }

                        AudioController.PlayMusic("Battle-Story");
                    });
                    break;
                case TaskType.FinishBoss:
                    GameGloble.CurGameMode = GameMode.Normal;
                    GameMgr.NotificationCentre.PostNotification(View, "MainViewSelectModelGuanQia");
                    MainViewMgr.Instance.Close();
                    MapSelectViewMgr.Instance.Open();
                    MapSelectViewMgr.Instance.Refresh();
                    break;
                case TaskType.GiveRune:
                    FriendViewMgr.Instance.Open();
                    FriendViewMgr.Instance.Refresh();
                    break;
                case TaskType.OpenDiamondTreasure:
                    TreasureViewMgr.Instance.Open();
                    TreasureViewMgr.Instance.Refresh();
                    break;
                case TaskType.OpenFreeTreasure:
                    TreasureViewMgr.Instance.Open();
                    TreasureViewMgr.Instance.Refresh();
                    break;
                case TaskType.RecruitHero:
                    CastleViewMgr_NoQueue.Instance.Open();
                    CastleViewMgr_NoQueue.Instance.Refresh();
                    break;
                case TaskType.MysticalStoreShopping:
                    ShopViewMgr.Instance.Open();
                    break;
                // Login has no screen to open, but the task view is still hidden below.
                case TaskType.Login:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The view object is hidden directly rather than through Close, so the main view is
            // not reopened by Close here.
            View.gameObject.SetActiveWhenNeeded(false);
        }

        void OnClickTaskItem_GetReward(int indexTemp)
        {
            AudioController.Play("tap_button");
            // The index comes from the item's position, so CurrentData must match the list as it
            // was last drawn.
            var data = CurrentData[indexTemp];

            var define = GameGloble.Data.Task.FirstOrDefault(p => p.TaskType == data.TaskType);
            var req = new TaskFinishRequest()
            {
                TaskId = data.Guid,
            };
            // The level is recorded before sending so that the response can tell whether finishing
            // the task raised the role's level.
            var curRoleLv = GameGloble.Role.Lv;
            NetMgr.TaskFinishCmd.Send(req, respone =>
            {
                UpdateActivityState();
                AudioController.Play("buy_treausure");
                var roleLvNow = GameGloble.Role.Lv;
                // On a level-up, the reward for the new level is shown and "PlayerLvup" is raised
                // instead of the task's own gains. If no reward row exists for that level, the
                // method returns and shows neither.
                if (roleLvNow > curRoleLv)
                {
                    var config = GameGloble.Data.RoleLevelRewards.FirstOrDefault(p => p.Lv == roleLvNow);
                    if (config == null)
                        return;
                    var rewards = FightHelp.ToItemInfo(FightHelp.GetRewardInfo(config.Reward));
                    TipsViewMgr.Instance.ShowGetRewardsDialog(rewards,"主角升级奖励");
                    EventManager.TriggerEvent("PlayerLvup", new MyEventInfo() { ArgInt = roleLvNow });
                }
                else
                {
                    // Without a level-up, the task's fixed experience, coin and activity gains are
                    // shown as separate popups.
                    TipsViewMgr.Instance.ShowGetRewards("exp", "经验", define.GetExp);
                    TipsViewMgr.Instance.ShowGetRewards("coin", "金币", define.GetCoin);
                    TipsViewMgr.Instance.ShowGetRewards("huoyuedu-icon1", "活跃度", define.GetActivity);
                }
            }, respone =>
            {
            });
        }

        /// <summary>
        /// Runs the base refresh first and then redraws the point bar, chest states and task list,
        /// in that order.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            UpdateActivityPoint();
            UpdateActivityState();
            UpdateTask();
        }

        void UpdateTask()
        {
            // Claimed tasks are dropped, and the rest are sorted by the numeric order of their
            // RewardState.
            CurrentData = GameGloble.Role.Tasks.Where(p => p.State() != RewardState.Getted).OrderBy(r => r.State()).ToList();
            View.Items.RefreshList(CurrentData, (view, data) =>
                {
                    // All four state widgets are hidden first so that a reused item does not keep
                    // an earlier state. If no task definition matches, the item stays with all of
                    // them hidden.
                    view.BgFinish.SetActiveWhenNeeded(false);
                    view.BgUnFinish.SetActiveWhenNeeded(false);
                    view.BtnGet.SetActiveWhenNeeded(false);
                    view.BtnGoFinish.SetActiveWhenNeeded(false);
                    var define = GameGloble.Data.Task.FirstOrDefault(p => p.TaskType == data.TaskType);
                    if (define == null)
                        return;

                    view.DesReward1.text = $"x{define.GetExp}";
                    view.DesReward2.text = $"x{define.GetActivity}";
                    view.DesReward3.text = $"x{define.GetCoin}";
                    view.DesTitle.text = $"{define.Name}";
                    view.DesPro.text = $"{data.Current}/{data.Target}";
                    view.DesContent.text = $"{define.Des}";
                    ResMgr.Intance.SetSprite(view.Icon, define.IconImageId);
                    view.Icon.SetNativeSize();
                    // Each state shows one background and at most one button: Running shows "go
                    // finish", CanGetted shows "get" and Getted shows only the finished
                    // background.
                    switch (data.State())
                    {
                        case RewardState.Running:
                            view.BgUnFinish.SetActiveWhenNeeded(true);
                            view.BtnGoFinish.SetActiveWhenNeeded(true);
                            break;
                        case RewardState.CanGetted:
                            view.BgUnFinish.SetActiveWhenNeeded(true);
                            view.BtnGet.SetActiveWhenNeeded(true);
                            break;
                        case RewardState.Getted:
                            view.BgFinish.SetActiveWhenNeeded(true);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                , true //是否允许刷新列表的时候,有动画.
            );
        }


        void UpdateActivityPoint()
        {
            // The index starts at -1 and is incremented at the top of the loop, so the first
            // button looks up "dailyactvity00".
            int index = -1;
            int maxAll = 0;
            foreach (var btn in View.BtnRewards)
            {
                index++;
                var config = GameGloble.Data.DailyActivity.Find(r => r.GuidId == $"dailyactvity{index:D2}");
                btn.DesCount.text = config.NeedActivity.ToString();
                // The bar's maximum is the largest daily threshold. For example, thresholds 20,
                // 40, 60, 80 and 100 give a maximum of 100, so each chest sits at its share of
                // that range.
                if (maxAll < config.NeedActivity)
                    maxAll = config.NeedActivity;
            }

            View.Slider.maxValue = maxAll;
            View.Slider.value = GameGloble.Role.ActivityPoint;
            View.DesActivityDay.text = $"{GameGloble.Role.ActivityPoint}";
            // Weekly points are shown only as text, while the bar tracks daily points.
            View.DesActivityWeek.text = $"{GameGloble.Role.WeeklyActivityPoint}";
        }

        void UpdateActivityState()
        {
            for (int i = 0; i < View.BtnRewards.Count; i++)
            {
                //每日宝箱
                var config = GameGloble.Data.DailyActivity.Find(r => r.GuidId == $"dailyactvity{i:D2}");
                var state = GameGloble.Role.ActivityState.Contains(config.GuidId);
                var item = View.BtnRewards[i];
                // The open and closed objects show whether this chest's id is in the role's
                // claimed list.
                item.ObjClose.SetActiveWhenNeeded(!state);
                item.ObjOpen.SetActiveWhenNeeded(state);
                // "go" is triggered for a reachable, unclaimed chest, and every other chest gets
                // "reset", so a chest that was just claimed stops its animation.
                if (GameGloble.Role.ActivityPoint >= config.NeedActivity && !state)
                {
                    item.Animator.SetTrigger("go");
                }
                else
                {
                    item.Animator.SetTrigger("reset");
                }
            }

            for (int i = 0; i < View.BtnGetWeekRewards.Count; i++)
            {
                //每周宝箱
                var config = GameGloble.Data.DailyActivity.Find(r => r.GuidId == $"weeklyactvity{i:D2}");
                // A missing weekly config is logged and skipped, leaving that button as it was.
                if (config == null)
                {
                    Debug.LogError($"找不到每周奖励:weeklyactvity{i:D2}");
                    continue;
                }

                var state = GameGloble.Role.WeeklyActivityState.Contains(config.GuidId);

                var item = View.BtnGetWeekRewards[i];
                item.ObjClose.SetActiveWhenNeeded(!state);
                item.ObjOpen.SetActiveWhenNeeded(state);
                if (GameGloble.Role.WeeklyActivityPoint >= config.NeedActivity && !state)
                {
                    item.Animator.SetTrigger("go");
                }
                else
                {
                    item.Animator.SetTrigger("reset");
                }
            }
        }

        public override void Open()
        {
            base.Open();
            // Sets the global flag so other code can see that the task view is showing.
            GameGloble.TaskViewIsOpen = true;
        }

        /// <summary>
        /// Player-triggered close: clears the open flag before closing.
        /// </summary>
        public void ClostWithPlayer()
        {
            GameGloble.TaskViewIsOpen = false;
            Close();
        }

        /// <summary>
        /// Every close through this method reopens the main view after the base close.
        /// </summary>
        public override void Close(GameObject go = null)
        {
            base.Close(go);
            MainViewMgr.Instance.Open();
        }
    }
}
