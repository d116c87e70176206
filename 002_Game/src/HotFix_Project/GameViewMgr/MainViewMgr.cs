/*
 * Drives the main hub screen. The constructor binds each button and tab to a handler, starts two
 * one-second timers and subscribes to coin, diamond, treasure and friend notifications, all tied
 * to the MainView object. FinishLogin is the entry point after login: it opens the screen, then
 * sends new accounts to race selection or resumes an ongoing adventure. Refresh updates the
 * currency labels and the red tip badges from the global Role state. Each Go handler closes this
 * screen and opens another view manager's screen, and CurModel, set by the tabs, decides which
 * mode the stage button enters.
 */
using System;
using System.Linq;
using Game;
using Game.Model;
using Game.Request;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class MainViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Selected tab index, starting at 0 and changed only by OnClickTab. GoStageView reads it:
        /// 0 leads to normal mode, 1 to story mode and 3 to arena mode.
        /// </summary>
        public int CurModel = 0;
        /// <summary>
        /// Singleton set by Init; ViewMgr's constructor creates it before FinishLogin is ever
        /// called.
        /// </summary>
        public static MainViewMgr Instance;
        public MainView View;

        public static void Init(MainView view)
        {
            Instance = new MainViewMgr(view);
        }

        /// <summary>
        /// Keeps the free-chest indicators on the main view in step with the Role's free and queued
        /// chests; the manager's one-second timer polls it.
        /// </summary>
        class FreeChestView
        {
            private MainView _view;
            private Image _image1, _image2;
            /// <summary>
            /// Starts at -1 so the first Update with a count of zero or more differs from it and
            /// repaints both chest images.
            /// </summary>
            private int _lastFreeChestCount = -1;
            private bool UpdatingFreeCheck;

            public FreeChestView(MainView view)
            {
                _view = view;
                _image1 = _view.ObjTreasure1.GetComponent<Image>();
                _image2 = _view.ObjTreasure2.GetComponent<Image>();
            }

            public void Update()
            {
                // Nothing is drawn until login has filled in the Role.
                if (Game.GameGloble.Role == null)
                {
                    return;
                }

                var freeChestCount = Game.GameGloble.Role.FreeChestCount();
                var queueChest = Game.GameGloble.Role.QueueChest.Count > 0;

                // The tip shows when a free chest is ready or any chest is queued; for example 0
                // free chests with 1 queued still shows it.
                if (freeChestCount > 0 || queueChest)
                {
                    _view.ObjTipFreeTreasure.SetActiveWhenNeeded(true);
                }
                else
                {
                    _view.ObjTipFreeTreasure.SetActiveWhenNeeded(false);
                }

                
                // Colours are rewritten only when the count changes. Two images show the count: 0
                // leaves both closed, 1 opens the first, and 2 opens both. A count of 3 falls to
                // default and looks the same as 2.
                if (_lastFreeChestCount != freeChestCount)
                {
                    _lastFreeChestCount = freeChestCount;
                    switch (freeChestCount)
                    {
                        case 0:
                            _image1.color = ViewConfig.CloseColor;
                            _image2.color = ViewConfig.CloseColor;
                            break;
                        case 1:
                            _image1.color = ViewConfig.OpenColor;
                            _image2.color = ViewConfig.CloseColor;
                            break;
                        case 2:
                            _image1.color = ViewConfig.OpenColor;
                            _image2.color = ViewConfig.OpenColor;
                            break;
                        default:
                            _image1.color = ViewConfig.OpenColor;
                            _image2.color = ViewConfig.OpenColor;
                            break;
                    }
                }

                // At or above the cap the countdown is hidden. Below it, the seconds from
                // FreeChestLastTimeInSecond are shown as text formatted by GameHelper.
                if (freeChestCount >= Game.GameGloble.Const.MaxFreeChestCount)
                {
                    (_view.DesTreasureTimeCounter).gameObject.SetActiveWhenNeeded(false);
                }
                else
                {
                    (_view.DesTreasureTimeCounter).gameObject.SetActiveWhenNeeded(true);
                    var freeChestLastTimeInSecond = Game.GameGloble.Role.FreeChestLastTimeInSecond();
                    _view.DesTreasureTimeCounter.text = GameHelper.SecondsToText(freeChestLastTimeInSecond);
                }
            }
        }

        private FreeChestView _chestView;

        public MainViewMgr(MainView view)
        {
            View = view;
            BaseView = view;
            // Handlers are assigned to each listener's onClick, and observers below are registered
            // with View as their owner.
            EventTriggerListener.Get(View.BtnFriend).onClick = GoFriendView;
            EventTriggerListener.Get(View.BtnSetting).onClick = GoSettingView;
            EventTriggerListener.Get(View.BtnGoStage).onClick = GoStageView;
            EventTriggerListener.Get(View.BtnGoShop).onClick = GoShop; 
            EventTriggerListener.Get(View.BtnTreasure).onClick = GoTreasureView;
            EventTriggerListener.Get(View.BtnTreasureShop).onClick = GoTreasureShopView;
            EventTriggerListener.Get(View.BtnHero).onClick = GoHeroView;
            EventTriggerListener.Get(View.BtnRune).onClick = GoRuneView;
            EventTriggerListener.Get(View.BtnEquip).onClick = GoEquipView;
            EventTriggerListener.Get(View.BtnCastle).onClick = GoCastleView;
            EventTriggerListener.Get(View.BtnTask).onClick = GoTaskView;
            View.TabModels.AddClicks(OnClickTab);
            _chestView = new FreeChestView(View);

            // Both timers are tied to the main view object and tick every 1 second. UpdatePower,
            // like the chest view, skips ticks while Role is null.
            GameMgr.UpdateMgr.AddUpdate(view.gameObject, 1f, () =>
            {
                _chestView.Update();
            });
            GameMgr.UpdateMgr.AddUpdate(View.gameObject, 1f, UpdatePower);
            GameMgr.NotificationCentre.AddObserver(View, "CoinUpdate", UpdateCoinLabel);
            GameMgr.NotificationCentre.AddObserver(View, "DiamondUpdate", UpdateDiamondLabel);
            GameMgr.NotificationCentre.AddObserver(View, "OpenTreasure",OnOpenTreasure);
            GameMgr.NotificationCentre.AddObserver(View, "FriendUpdate",OnFriendUpdate);
            // The treasure shop button starts hidden although its click handler is bound above.
            View.BtnTreasureShop.gameObject.SetActive(false);
            // Draws the chest state at once instead of waiting for the first timer tick.
            _chestView.Update();
        }
        
        /// <summary>
        /// Re-tapping the active tab does nothing, not even the sound. Tabs 0, 1 and 3 each post a
        /// mode-selection notification. Any other index posts none but still becomes CurModel and
        /// drives the spine animation.
        /// </summary>
        void OnClickTab(int index)
        {
            if (CurModel == index)
            {
                return;
            }
            AudioController.Play("tap_tab");
            CurModel = index;
            switch (CurModel)
            {
                case 0:
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewSelectModelGuanQia");
                    break;
                case 1:
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewSelectModelJvQing");
                    break;
                case 3:
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewSelectModelBiSai");
                    break;
            }
            View.SpineControl.GoAni(CurModel);
            
        }

        /// <summary>
        /// Opens and refreshes the castle view first and closes the main view last, the reverse of
        /// most Go handlers.
        /// </summary>
        void GoCastleView(GameObject obj)
        {
            AudioController.Play("tap_button");
            CastleViewMgr_NoQueue.Instance.Open();
            CastleViewMgr_NoQueue.Instance.Refresh();
            Close();
        }
        
        /// <summary>
        /// Plays no tap sound, which lets Open reuse it as a redirect with a null object.
        /// </summary>
        void GoTaskView(GameObject obj)
        {
            Close();
            TaskViewMgr.Instance.Open();
            TaskViewMgr.Instance.Refresh();
        }

        /// <summary>
        /// When the global flag says the task view is open, opening the main view goes straight to
        /// the task view instead. Otherwise the full-screen mask is cleared and all labels and tips
        /// are refreshed.
        /// </summary>
        public override void Open()
        {
            if (GameGloble.TaskViewIsOpen)
            {
                GoTaskView(null);
                return;
            }
            base.Open();
            View.ObjMaskAll.SetActiveWhenNeeded(false);
            Refresh();
        }

     
  

        /// <summary>
        /// Runs after login. It refreshes and opens the hub, records it as both the last and the
        /// current view, checks sound, requests boss rankings in the background and fires the
        /// FinishLogin event. It then branches on whether the account owns any castles.
        /// </summary>
        public void FinishLogin()
        {
            Debug.Log("<color=orange>FinishLogin---->登录成功!!!</color>");
            Refresh();
            Open();
            ViewMgr.LastView = Instance.View;
            ViewMgr.CurView = ViewMgr.LastView;
            SettingSubViewMgr.Instance.CheckSound();
            GetBossProgressRank();
            EventManager.TriggerEvent("FinishLogin", null);  //通知 引导
            // For a new account the main view is closed right after being opened, so only race
            // selection stays on screen.
            if(Game.GameGloble.Role.Castle == null || Game.GameGloble.Role.Castle.Count == 0){ //新号
                Debug.Log("<color=orange>新号需要弹出选择种族界面</color>");
                Close();
                SelectRaceViewMgr.Instance.Open();
                return;
            }else{   //大于0为老号
                Debug.Log("<color=orange>旧号,检测是否正在探索中,如果正在探索,会自动跳转界面</color>");
                ViewMgr.Instance.LoadTutorial();
                // Only the first castle whose leader is adventuring is resumed. The mask stays
                // over the hub until EnterAdScene calls back and Close hides it.
                foreach(var item in Game.GameGloble.Role.Castle){
                   if(item.Leader.IsAdventure){
                      View.ObjMaskAll.SetActiveWhenNeeded(true);
                      Game.GameGloble.CurGameMode = GameMode.Adventrue;
                      StoryGameViewMgr.Instance.CurRace = item.Race;
                      StoryGameViewMgr.Instance.EnterAdScene(() =>
                      {
                          Close();
                      });
                      break;
                   }
                }
                return; 
            }

        }

        private void GetBossProgressRank()
        {
            // The reply's ranks are stored in ascending RankIndex order. No failure handler is
            // passed, so the global list is replaced only when the success callback runs.
            NetMgr.GetBossProgressRankCmd.Send(new GetBossProgressRankRequest(), (data) =>
            {
                GameGloble.BossProgressRanks = data.Ranks.OrderBy(r => r.RankIndex).ToList();
            }, null);
        }

        /// <summary>
        /// Example: Power 7 with MaxPower 10 shows "7/10" plus the countdown, while at 10/10 the
        /// countdown text is emptied.
        /// </summary>
        void UpdatePower()
        {
            if (Game.GameGloble.Role == null)
            {
                return;
            }
            var powerLastTimeInSecond = Game.GameGloble.Role.PowerLastTimeInSecond();
            var des = "";
            if(Game.GameGloble.Role.Power < Game.GameGloble.Const.MaxPower){
                des=GameHelper.SecondsToText(powerLastTimeInSecond);
            }
            View.DesTimeDown.text = des;
            View.DesPower.text = string.Format("{0}/{1}", Game.GameGloble.Role.Power, Game.GameGloble.Const.MaxPower);
        }

        /// <summary>
        /// Besides the base close, hides the view object and the full-screen mask, which
        /// FinishLogin and GoStageView may have turned on.
        /// </summary>
        public override void Close(UnityEngine.GameObject go = null)
        {
            base.Close(go);
            View.gameObject.SetActiveWhenNeeded(false);
            View.ObjMaskAll.gameObject.SetActiveWhenNeeded(false);
        }

        /// <summary>
        /// Power is not refreshed here; the one-second UpdatePower timer keeps it current.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            UpdateCoinLabel();
            UpdateDiamondLabel();
            UpdataRedTips();
        }

        /// <summary>
        /// Recomputes every badge from Role state. It runs on Refresh and on the friend and
        /// treasure notifications.
        /// </summary>
        void UpdataRedTips()
        {
            var heroTips = CheckHeroTips();
            View.ObjTipHero.SetActiveWhenNeeded(heroTips);

            var taskTips = CheckTaskTips();
            View.ObjTipTask.SetActiveWhenNeeded(taskTips);

            var friendTips = CheckFriendTips();
            View.ObjTipFriend.SetActiveWhenNeeded(friendTips);

            var emailTips = CheckEmailTips();
            View.ObjTipSetting.SetActiveWhenNeeded(emailTips);

            // The settings badge ends up shown when either settings panel check is true.
            var tipRolePanel = SettingViewMgr.Instance.CheckTipRolePanel();
            var tipEmailPanel = SettingViewMgr.Instance.CheckTipEmailPanel();
            bool any = tipRolePanel || tipEmailPanel;
            View.ObjTipSetting.SetActiveWhenNeeded(any);

        }
        
        /// <summary>
        /// Returns true as soon as the equipment list holds an item of a hero's slot type while
        /// that slot is empty or holds lower rarity. For example, slot 1 holding MyRare 2 and a
        /// type-1 item of MyRare 3 in the list gives true. With no heroes the result is false.
        /// </summary>
        bool CheckHeroTips()
        {
                var equips = Game.GameGloble.Role.Equip; //装备列表
                foreach (var heroData in Game.GameGloble.Role.Hero) //记录
                {
                    var define = new HeroDefine(heroData.GuidId); //定义
                    var type1 = define.EquipType1;
                    var type2 = define.EquipType2;
                    foreach (var equip in equips)   //装备列表
                    {
                        var defind = new EquipDefine(equip);
                        if (defind.Type == type1)
                        {
                            if (heroData.Equip1 == null)
                            {
                                return true;
                            }
                            if (new EquipDefine(heroData.Equip1).MyRare < defind.MyRare)
                            {
                                return true;
                            }
                        }
                        if (defind.Type == type2)
                        {
                            if (heroData.Equip2 == null)
                            {
                                return true;
                            }
                            if (new EquipDefine(heroData.Equip2).MyRare < defind.MyRare)
                            {
                                return true;
                            }
                        }
                    }
                }
                
                return false;
        }


        /// <summary>
        /// Set by the FriendUpdate notification and cleared only when the friend view is entered,
        /// so the badge stays lit until then.
        /// </summary>
        private bool _newFriend = false;
        void OnFriendUpdate()
        {
            _newFriend = true;
            UpdataRedTips();
        }
        /// <summary>
        /// Returns false when Role or its task list is missing; otherwise true if any task's reward
        /// can be claimed.
        /// </summary>
        bool CheckTaskTips()
        {
            if (GameGloble.Role?.Tasks == null)
            {
                return false;
            }
            return GameGloble.Role.Tasks.Find(r => r.State() == RewardState.CanGetted) != null;
        }
        /// <summary>
        /// Shows for an unseen friend update or for any pending incoming friend request.
        /// </summary>
        bool CheckFriendTips()
        {
            if (_newFriend)
            {
                return true;
            }
            return Game.GameGloble.Role.Friends.Any(r => r.State == FriendState.BeRequested);
        }

        /// <summary>
        /// Any mail at all counts, and a null list counts as none.
        /// </summary>
        bool CheckEmailTips()
        {
            return Game.GameGloble.Role.Mail != null && Game.GameGloble.Role.Mail.Count > 0;
        }
        void OnOpenTreasure()
        {
            UpdataRedTips();
        }
        void UpdateCoinLabel()
        {
            View.DesCoin.text = Game.GameGloble.Role.Coin.ToString();
        }
        /// <summary>
        /// Writes the bare power value, without the maximum that UpdatePower adds.
        /// </summary>
        void UpdatePowerLabel()
        {
            View.DesPower.text = Game.GameGloble.Role.Power.ToString();
        }
        

        void UpdateDiamondLabel()
        {
            View.DesDiamond.text = Game.GameGloble.Role.Diamond.ToString();
        }

        /// <summary>
        /// Clears the new-friend flag on leaving, and refreshes the friend view before opening it.
        /// </summary>
        void GoFriendView(GameObject obj)
        {
            Close();
            _newFriend = false;
            AudioController.Play("tap_button");
            FriendViewMgr.Instance.Refresh();
            FriendViewMgr.Instance.Open();
        }

        void GoSettingView(GameObject obj)
        {
            Close();
            AudioController.Play("tap_button");
            SettingViewMgr.Instance.Open();
            SettingViewMgr.Instance.Refresh();
        }

        /// <summary>
        /// Enters the mode of the selected tab. With CurModel 2 or any other unhandled value, the
        /// tap only plays the sound.
        /// </summary>
        void GoStageView(GameObject obj)
        {
            AudioController.Play("tap_button");

            switch (CurModel)
            {
                case 0:
                    Game.GameGloble.CurGameMode = GameMode.Normal;
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewGoMapSelectView");
                
                    Close();
                    MapSelectViewMgr.Instance.Open();
                    MapSelectViewMgr.Instance.Refresh();
                    break;
                case 1:
                    // Story mode needs at least 3 wins against the boss keyed by OpenStoryMode.
                    // With 2 wins or no entry, a 2.4 second tip naming that boss's number is shown
                    // if its definition is found, and the method stops.
                    var openStoryMode = GameGloble.Data.GetGame().OpenStoryMode;
                    if (!Game.GameGloble.Role.WinBossCount.ContainsKey(openStoryMode) || Game.GameGloble.Role.WinBossCount[openStoryMode] < 3)
                    {
                        var define = GameGloble.Data.Tavern.Find(p => p.GuidId == openStoryMode);
                        if (define != null)
                        {
                            TipsViewMgr.Instance.ShowFloatTips($"通关第{define.Num}个boss开启",2.4f);
                            AudioController.Play("提示不足");
                        }
                        return;
                    }
                    Game.GameGloble.CurGameMode = GameMode.Adventrue;
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewGoStoryView");
                    // The mask stays up while the chapter description check runs. Its callback
                    // closes the hub, opens the story view, checks dialogs only when passed true,
                    // and switches the music.
                    View.ObjMaskAll.SetActiveWhenNeeded(true);
                    ChapterDesShowViewMgr.Instance.CheckGameStartDes((b) =>
                    {
                        Close();
                        StoryGameViewMgr.Instance.Open();
                        StoryGameViewMgr.Instance.Refresh();
                        if (b)
                        {
                            StoryGameViewMgr.Instance.CheckDialogInfo();
                        }

                        AudioController.PlayMusic("Battle-Story");
                    });
                    
                    break;
                case 3:
                    // Arena uses the same 3-win gate, keyed by OpenArenaMode instead.
                    var openArenaMode = GameGloble.Data.GetGame().OpenArenaMode;
                    if (!Game.GameGloble.Role.WinBossCount.ContainsKey(openArenaMode) || Game.GameGloble.Role.WinBossCount[openArenaMode] < 3)
                    {
                        var define = GameGloble.Data.Tavern.Find(p => p.GuidId == openArenaMode);
                        if (define != null)
                        {
                            TipsViewMgr.Instance.ShowFloatTips($"通关第{define.Num}个boss开启",2.4f);
                            AudioController.Play("提示不足");
                        }
                        return;
                    }
                    Game.GameGloble.CurGameMode = GameMode.Pvp;
                    GameMgr.NotificationCentre.PostNotification(View,"MainViewGoArenaView");
                    Close();
                    ArenaViewMgr.Instance.Open();
                    ArenaViewMgr.Instance.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Opens the shop without a Refresh call.
        /// </summary>
        void GoShop(GameObject obj)
        {
            AudioController.Play("tap_button",0.4f);
            Close();
            ShopViewMgr.Instance.Open();
        }

        void GoTreasureView(GameObject obj)
        {
            AudioController.Play("tap_button");
            AudioController.Play("openTreasure");
            Close();
            TreasureViewMgr.Instance.Open();
            TreasureViewMgr.Instance.Refresh();
        }

        /// <summary>
        /// Refreshes before opening, unlike the treasure view above.
        /// </summary>
        void GoTreasureShopView(GameObject obj)
        {
            AudioController.Play("tap_button");
            AudioController.Play("openTreasure");
            Close();
            TreasureShopViewMgr.Instance.Refresh();
            TreasureShopViewMgr.Instance.Open();
        }

        void GoHeroView(GameObject obj)
        {
            AudioController.Play("tap_button");
            Close();
            HeroViewMgr.Instance.Open();
            HeroViewMgr.Instance.Refresh();
        }
        void GoRuneView(GameObject obj)
        {
            AudioController.Play("tap_button");
            Close();
            RuneViewMgr.Instance.Open();
            RuneViewMgr.Instance.Refresh();
        }

        void GoEquipView(GameObject obj)
        {
            AudioController.Play("tap_button");
            Close();
            EquipViewMgr.Instance.Open();
            EquipViewMgr.Instance.Refresh();
        }
    }
}
