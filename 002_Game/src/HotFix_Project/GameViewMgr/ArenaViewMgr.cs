/*
 * Drives the arena screen. It lists the opponents held in GameGloble.Role.ArenaOpponents, shows
 * the chosen opponent's strength and team, sells opponent-list refreshes for diamonds, and lets
 * the player claim win-count rewards or view the daily first-win treasure. The constructor wires
 * every button once. Refresh then redraws treasure state, remaining challenges, refresh cost and
 * opponent slots in that order, and the opponent redraw ends by selecting the first slot.
 * ArenaOpponents is replaced on each redraw, and SelectMan matches a slot's Info string against
 * it, so the two must be updated together.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Fight;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

#endregion

namespace HotFix_Project.GameViewMgr
{

    public class ArenaViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Single instance created by Init; other managers reach the arena screen through it.
        /// </summary>
        public static ArenaViewMgr Instance;
        public ArenaView View;
        /// <summary>
        /// The slot GameObject currently highlighted. SelectMan compares it by reference to ignore
        /// repeat taps and to shrink the previous slot back.
        /// </summary>
        public GameObject CurSelect;
        /// <summary>
        /// Opponent resolved from the selected slot; GoSelect will not start a challenge while it
        /// is null.
        /// </summary>
        public ArenaOpponent CurOpponent;
        public List<ArenaOpponent> ArenaOpponents;

        public static void Init(ArenaView view)
        {
            Instance = new ArenaViewMgr(view);
        }

        /// <summary>
        /// Listeners are registered only here. The handlers read role state when they fire, so they
        /// stay correct across later Refresh calls.
        /// </summary>
        public ArenaViewMgr(ArenaView view)
        {
            View = view;
            BaseView = view;
            ArenaOpponents = new List<ArenaOpponent>();
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnGoShop).onClick = GoShopView;
            EventTriggerListener.Get(View.BtnRank).onClick = GoRankView;
            EventTriggerListener.Get(View.BtnRefresh).onClick = RefreshArenaList;
            EventTriggerListener.Get(View.BtnSelect).onClick = GoSelect;


            // Holding the treasure image shows the name and description of today's first-win
            // treasure; releasing it hides the tip.
            EventTriggerListener.Get(View.ImageTreasure.gameObject).onDown =
                o =>
                {
                    // Day of week as an int with Sunday as 0, so on a Wednesday the key is
                    // "firstWin3".
                    var weekDay = (int)DateTime.Today.DayOfWeek;
                    var reawrd = GameGloble.Data.ArenaReward.FirstOrDefault(p => p.GuidId == $"firstWin{weekDay}");
                    var define = FightHelp.GetTreasureDefineFromRrewardString(reawrd.Reward);
                    var name = $"{define.Name}";
                    var des = define.Des;
                    AudioController.Play("select_fighthero");
                    var showName = $"{name}";
                    var showText = $"{des}";
                    TipsViewMgr.Instance.ShowSimpleTip(showName, showText, View.ImageTreasure.gameObject);
                };
            EventTriggerListener.Get(View.ImageTreasure.gameObject).onUp =
                o => { TipsViewMgr.Instance.HideItemInfoPanel(); };
            for (int i = 0; i < View.BtnRewards.Count; i++)
            {
                // j is a per-iteration copy for the closures; with i = 2 the D2 format gives
                // "arenaReward02".
                var j = i;
                var item = View.BtnRewards[i];
                var rewardId = $"arenaReward{j:D2}";
                // The config is looked up once here and captured by both handlers below.
                var config = GameGloble.Data.ArenaReward.Find(r => r.GuidId == rewardId);

                EventTriggerListener.Get(item.gameObject).onDown = o =>
                {
                    var wincountNeed = config.WinCount;
                    var reached = GameGloble.Role.ArenaWinCount >= wincountNeed;
                    var taken = GameGloble.Role.ArenaRewardState.Contains(rewardId);
                    // The description tip is shown only for rewards that are neither reached nor
                    // claimed; pressing a claimable or claimed chest shows nothing.
                    if (reached || taken)
                        return;
                    AudioController.Play("select_fighthero");
                    var showName = "奖励说明";
                    var showText = $"{config.Des}";
                    TipsViewMgr.Instance.ShowSimpleTip(showName, showText, item.gameObject);
                };
                EventTriggerListener.Get(item.gameObject).onUp = o => { TipsViewMgr.Instance.HideItemInfoPanel(); };
                EventTriggerListener.Get(item.gameObject).onClick = o =>
                {
                    AudioController.Play("tap_button");
                    var wincountNeed = config.WinCount;
                    var needWin = GameGloble.Role.ArenaWinCount < wincountNeed;
                    var taken = GameGloble.Role.ArenaRewardState.Contains(rewardId);
                    // Claiming needs the win count to reach the configured WinCount and the id to
                    // be absent from ArenaRewardState. For example, WinCount 3 with 2 wins returns
                    // here.
                    if (needWin)
                        return;
                    if (taken)
                        return;
                    var req = new ArenaClaimRewardRequest();
                    req.RewardGuid = config.GuidId;
                    NetMgr.ArenaClaimRewardCmd.Send(req,
                        respone =>
                        {
                            AudioController.Play("buy_treausure");
                            // On success the gain in NetMgr.LastGain is shown and the chest states
                            // are redrawn; errors get an empty handler.
                            TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain, "", "");
                            UpdateTreasureState();
                        }, error => { });
                };
            }

            // Each opponent slot selects itself on click.
            foreach (var tavernViewItem in View.Items)
            {
                EventTriggerListener.Get(tavernViewItem.gameObject).onClick = SelectMan;
            }
        }

        /// <summary>
        /// Highlights a slot and shows its opponent. The slot's Info holds the UserId as text,
        /// written by UpdateManItem, and is matched against ArenaOpponents.
        /// </summary>
        private void SelectMan(GameObject obj)
        {
            AudioController.Play("tap_tab");
            if (CurSelect == obj)
                return;
            if (CurSelect != null)
            {
                // Cancels any running tween on the old slot before shrinking it back to normal
                // size.
                LeanTween.cancel(CurSelect);
                LeanTween.scale(CurSelect, Vector3.one, 0.1f);
            }

            // CurSelectItem is assigned before validation, but CurSelect only changes once an
            // opponent is found. An empty or unmatched slot therefore leaves the previous
            // highlight in place.
            View.CurSelectItem = obj.GetComponent<TavernViewItem>();
            var userIdStr = View.CurSelectItem.Info;
            if (string.IsNullOrEmpty(userIdStr))
                return;
            CurOpponent = ArenaOpponents.FirstOrDefault(p => p.UserId.ToString() == userIdStr);
            if (CurOpponent == null)
            {
                Debug.LogError($"找不到对手ID:{userIdStr}");
                return;
            }

            var mines = FightHelp.GetTeamFightPoint(CurOpponent.Heros);
            // The strength text comes from comparing the player's arena team points with the
            // opponent's team points through FightHelp.
            var compare = FightHelp.CompareFightPoint(FightHelp.GetTeamFightPoint(GameGloble.Role.GetArenaHeros()),
                mines);
            View.DesTargetMan.text = $"{CurOpponent.NickName}\n实力:{compare}\n积分:{CurOpponent.Score}";

            CurSelect = obj;
            // The single selection marker is moved under the chosen slot and reset to the local
            // origin and unit scale.
            View.ObjSelect.transform.SetParent(CurSelect.transform);
            View.ObjSelect.transform.localScale = Vector3.one;
            View.ObjSelect.transform.localPosition = Vector3.zero;
            View.ObjSelect.SetActive(true);

            LeanTween.cancel(obj);
            // The selected slot is enlarged by 6% over 0.1 seconds.
            LeanTween.scale(obj, Vector3.one * 1.06f, 0.1f);

            ViewHelper.RefreshList(View.TeamHeroItem, CurOpponent.Heros, (item, data) =>
            {
                ResMgr.Intance.SetSprite(item.ImageIcon, data.ImageId);
                item.DesCount.text = $"Lv.{data.Lv}";

                // All star icons are hidden first, then the first Star of them are shown; Star 3
                // lights icons 0 to 2.
                foreach (var img in item.IconList)
                    img.gameObject.SetActiveWhenNeeded(false);
                for (int i = 0; i < data.Star; i++)
                    item.IconList[i].gameObject.SetActiveWhenNeeded(true);
            }, true);
        }

        /// <summary>
        /// Calls base.Close, so the override below is skipped. Game mode, the arena-open flag and
        /// the tavern button are left unchanged, and the main view is not opened.
        /// </summary>
        private void GoShopView(GameObject obj)
        {
            base.Close(null);
            ShopViewMgr.Instance.Open();
        }

        private void GoRankView(GameObject obj)
        {
            RankViewMgr.Instance.UpdateArenaRank();
            RankViewMgr.Instance.Open();
            AudioController.Play("open_window");
            // Only the GameObject is hidden, so the arena stays logically open while the rank view
            // is shown.
            View.gameObject.SetActiveWhenNeeded(false);
        }

        private void RefreshArenaList(GameObject obj)
        {
            if (GameGloble.Data.GetGame().ArenaRefreshCostDiamond.Count < GameGloble.Role.TodayArenaRefreshTimes)
                return;
            // The price is indexed by the number of refreshes bought today; with costs [0, 10, 20]
            // and one refresh done, this one costs 10.
            var cost = GameGloble.Data.GetGame()
                .ArenaRefreshCostDiamond[GameGloble.Role.TodayArenaRefreshTimes];
            if (GameGloble.Role.Diamond < cost)
            {
                TipsViewMgr.Instance.ShowFloatTips("钻石不足");
                AudioController.Play("提示不足");
                return;
            }

            // After a successful request, the refresh price and the opponent slots are redrawn
            // from role data; a failed request has no handler.
            NetMgr.ArenaForceUpdateCmd.Send(new ArenaForceUpdateRequest(), respone =>
            {
                UpdateRefreshDiamond();
                UpdateManItem();
            }, null);
        }

        private void GoSelect(GameObject obj)
        {
            AudioController.Play("tap_button");
            if (CurOpponent == null)
                return;
            // The number of challenges per day is capped by MaxArenaChallenge from the game
            // config.
            if (GameGloble.Role.ArenaBattleCount >= GameGloble.Data.GetGame().MaxArenaChallenge)
            {
                TipsViewMgr.Instance.ShowFloatTips("今日挑战次数已经用完");
                return;
            }

            // Opponents marked Defeated or Fighting cannot be challenged.
            if (CurOpponent.Defeated || CurOpponent.Fighting)
            {
                TipsViewMgr.Instance.ShowFloatTips("已经战胜这个对手了");
                return;
            }

            // The arena GameObject is hidden rather than closed, then map selection is refreshed
            // and opened to continue the challenge.
            View.gameObject.SetActiveWhenNeeded(false);
            MapSelectViewMgr.Instance.Refresh();
            MapSelectViewMgr.Instance.Open();
        }

        /// <summary>
        /// Full exit: besides closing, it resets the mode to Normal, clears ArenakViewIsOpen,
        /// restores the tavern button that Open hid, and returns to the main view.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            GameGloble.CurGameMode = GameMode.Normal;
            GameGloble.ArenakViewIsOpen = false;
            MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(true);
            MainViewMgr.Instance.Open();
        }

        public override void Refresh()
        {
            base.Refresh();
            UpdateTreasureState();

            UpdateRoleInfo();

            UpdateRefreshDiamond();

            UpdateManItem();
        }

        private void UpdateRoleInfo()
        {
            // Remaining challenges are MaxArenaChallenge minus battles fought; 5 allowed with 2
            // fought shows 3.
            View.DesChallengeCount.text = $"{GameGloble.Data.GetGame().MaxArenaChallenge - GameGloble.Role.ArenaBattleCount}";
            // The slider value is the raw win count; its maximum is set to 8 in
            // UpdateTreasureState.
            View.Slider.value = GameGloble.Role.ArenaWinCount;
        }

        private void UpdateRefreshDiamond()
        {
            // The refresh button stays visible only while a price entry exists for today's next
            // refresh; with three prices and three refreshes done, it is hidden.
            if (GameGloble.Data.GetGame().ArenaRefreshCostDiamond.Count > GameGloble.Role.TodayArenaRefreshTimes)
            {
                View.BtnRefresh.gameObject.SetActiveWhenNeeded(true);
                var cost = GameGloble.Data.GetGame()
                    .ArenaRefreshCostDiamond[GameGloble.Role.TodayArenaRefreshTimes];
                // A price of zero is shown as an orange free label instead of a number.
                View.DesRefreshCost.text = cost > 0 ? $"{cost}" : "<color=orange>免费</color>";
            }
            else
                View.BtnRefresh.gameObject.SetActiveWhenNeeded(false);
        }

        private void UpdateTreasureState()
        {
            View.Slider.maxValue = 8;
            for (var i = 0; i < View.BtnRewards.Count; i++)
            {
                var j = i;
                var item = View.BtnRewards[i];
                var rewardId = $"arenaReward{j:D2}";
                var config = GameGloble.Data.ArenaReward.Find(r => r.GuidId == rewardId);
                var taken = GameGloble.Role.ArenaRewardState.Contains(config.GuidId);
                var noShow = item;
                // The closed and open chest objects are toggled opposite each other by claimed
                // state.
                noShow.ObjClose.SetActiveWhenNeeded(!taken);
                noShow.ObjOpen.SetActiveWhenNeeded(taken);
                // Animator trigger "go" is set on chests that can be claimed now; every other
                // chest gets "reset".
                if (GameGloble.Role.ArenaWinCount >= config.WinCount && !taken)
                    noShow.Animator.SetTrigger("go");
                else
                    noShow.Animator.SetTrigger("reset");
            }


            // The first-win key here uses the UTC day of week, e.g. "firstWin0" on a Sunday.
            var weekDay = (int)DateTime.UtcNow.DayOfWeek;
            var key = $"firstWin{weekDay}";
            var reawrd = GameGloble.Data.ArenaReward.Find(r => r.GuidId == key);
            if (reawrd == null)
            {
                Debug.LogError($"找不到每日首胜奖励配置:{key}");
                return;
            }

            var define = FightHelp.GetTreasureDefineFromRrewardString(reawrd.Reward);
            if (define != null)
            {
                ResMgr.Intance.SetSprite(View.ImageTreasure.ImageIcon, define.ImageId);
                ResMgr.Intance.SetSprite(View.ImageTreasure.ImageIcon2, define.ImageId2);
            }

            // The overlay is shown when today's first-win reward id is already in
            // ArenaRewardState.
            var todayGet = GameGloble.Role.ArenaRewardState.Contains(reawrd.GuidId);
            View.ObjGetTreasure.SetActiveWhenNeeded(todayGet);
        }

        public override void Open()
        {
            base.Open();
            GameGloble.ArenakViewIsOpen = true;
            // The tavern button on the map select view is hidden while the arena is open; Close
            // shows it again.
            MapSelectViewMgr.Instance.View.BtnGoTavern.SetActiveWhenNeeded(false);
        }

        private void UpdateManItem()
        {
            // Slots are cleared first so that slots beyond the opponent count keep no old data.
            foreach (var tavernViewItem in View.Items)
            {
                tavernViewItem.Clear();
            }

            // ArenaOpponents now refers to the role's list, which SelectMan searches.
            ArenaOpponents = GameGloble.Role.ArenaOpponents;
            ViewHelper.RefreshList(View.Items, ArenaOpponents, (view, data) =>
            {
                var showName = data.NickName;
                // Falls back to the numeric UserId when the nickname is empty.
                if (string.IsNullOrEmpty(data.NickName))
                    showName = $"{data.UserId}";
                view.DesName.text = showName;
                view.Info = $"{data.UserId}";
                ResMgr.Intance.SetSprite(view.Icon, data.Icon);
                // The win marker shows for opponents already beaten or currently in a fight, the
                // same cases GoSelect refuses.
                if (data.Defeated || data.Fighting)
                {
                    view.ObjWin.SetActiveWhenNeeded(true);
                }
                else
                {
                    view.ObjWin.SetActiveWhenNeeded(false);
                }
            }, false);

            //默认第一个
            if (CurSelect == View.Items[0].gameObject)
                CurSelect = null;
            // If the first slot was already selected, CurSelect is cleared just above so SelectMan
            // does not return early and redraws that opponent with fresh data.
            SelectMan(View.Items[0].gameObject);
        }
    }
}
