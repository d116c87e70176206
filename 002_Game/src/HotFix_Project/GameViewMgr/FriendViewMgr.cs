/*
 * Drives the friends screen: it wires the tab toggles, the search field and each row's buttons to
 * network commands, then refills a fixed pool of row managers (Items) from the responses. The
 * friend tab first sends a check command, then fetches info for requesting, requested and
 * confirmed entries, sorts them and fills rows in order. The stranger tab fills rows from a random
 * user list. Each row action sends one command and, on success, redraws that row through
 * UpdateFriendItem, which picks the visible buttons from the row's friend state. _curPanelState
 * makes repeat clicks on the current tab do nothing, so Close resets it to let the next Open
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Game;
using Game.Model;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Network;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using FriendCheckRespone = Game.Respone.FriendCheckRespone;
using FriendRecieveAllRespone = Game.Respone.FriendRecieveAllRespone;
using FriendRecieveGiftRespone = Game.Respone.FriendRecieveGiftRespone;
using FriendSendGiftRespone = Game.Respone.FriendSendGiftRespone;
using Object = UnityEngine.Object;

namespace HotFix_Project.GameViewMgr
{
    /// <summary>
    /// Reached through the static Instance, which Init assigns; every handler reads GameGloble.Role
    /// and the pooled rows rather than keeping its own list.
    /// </summary>
    public class FriendViewMgr:ViewMgrBase
    {
        public FriendView View { get; set; }

        /// <summary>
        /// Set by ClickGive just before the give view opens; it is null when the test button
        /// triggers ClickGive(null).
        /// </summary>
        public FriendViewItemMgr CurFriendViewItem;
        public static void Init(FriendView view)
        {
            Instance = new FriendViewMgr(view);
        }

        /// <summary>
        /// Values are cast straight from the toggle index: toggle 0 is Friend and toggle 1 is
        /// Stranger. An index of 3 or more reaches the default branch in OnClickToggle and throws.
        /// </summary>
        private enum PanelState
        {
            Friend,
            Stranger,
            None,
        }

        /// <summary>
        /// One manager per entry of View.Items, in the same order, so Items[i] always wraps
        /// View.Items[i] and no more than View.Items.Count rows can be shown.
        /// </summary>
        public List<FriendViewItemMgr> Items = new List<FriendViewItemMgr>();

        /// <summary>
        /// Holds the last search result; it is replaced on each successful search.
        /// </summary>
        private Game.Model.SimpleRole _findRole;

        private PanelState _curPanelState;

        public static FriendViewMgr Instance;

        public FriendViewMgr(FriendView view)
        {
            View = view;
            BaseView = view;

            _curPanelState = PanelState.None;
            // The index is copied into a local so that each closure captures its own toggle number
            // instead of the shared loop variable.
            for (int i = 0; i < View.StateToggles.Count; i++)
            {
                var toggle = View.StateToggles[i];
                var index = i;
                EventTriggerListener.Get(toggle.gameObject).onClick = obj =>
                {
                    OnClickToggle(index);
                };
            }

            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            if (view.MaskBg != null)
            {
                EventTriggerListener.Get(view.MaskBg.gameObject).onClick = Close;
            }            
            EventTriggerListener.Get(View.BtnFindFreind).onClick = OnClickFindFriend;
            EventTriggerListener.Get(View.BtnGetAllRewards).onClick = OnGetAllRewards;
            EventTriggerListener.Get(View.BtnTest).onClick = go => { ClickGive(null); };
            // Each button handler closes over its own row manager, so a click always acts on the
            // row that owns the button.
            foreach (var item in View.Items)
            {
                var viewMgr = new FriendViewItemMgr(item);
                Items.Add(viewMgr);
                var itemView = item;
                EventTriggerListener.Get(itemView.BtnGetReward.gameObject).onClick = obj => ClickGetReward(viewMgr);
                EventTriggerListener.Get(itemView.BtnAddFriend.gameObject).onClick = obj => ClickAddFriend(viewMgr);
                EventTriggerListener.Get(itemView.BtnAllowFriend.gameObject).onClick = obj => ClickAllowFriend(viewMgr);
                EventTriggerListener.Get(itemView.BtnDel.gameObject).onClick = obj => ClickDel(viewMgr);
                EventTriggerListener.Get(itemView.BtnGive.gameObject).onClick = obj => ClickGive(viewMgr);                
                EventTriggerListener.Get(itemView.BtnTip.gameObject).onClick = obj => ClickTip(viewMgr);
            }
        }

        /// <summary>
        /// If the friend tab is already the current state, OnClickToggle(0) returns early and the
        /// list is not reloaded; only the toggles, the label and the search field are reset.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            foreach (var toggle in View.StateToggles)
            {
                toggle.GetComponent<Toggle>().isOn = false;
            }

            View.StateToggles[0].GetComponent<Toggle>().isOn = true;

            OnClickToggle(0);

            UpdateDesFriend();
            View.InputField.text = "";
            View.ObjCheckFriend.gameObject.SetActiveWhenNeeded(false);
            View.BtnGetAllRewards.gameObject.SetActiveWhenNeeded(true);
        }

        /// <summary>
        /// This reloads the friend tab only when the state is not already Friend, which is why
        /// Close sets it back to None.
        /// </summary>
        public override void Open()
        {
            base.Open();
            View.gameObject.SetActiveWhenNeeded(true);
            OnClickToggle(0);
        }

        /// <summary>
        /// Resetting to None lets the next Open or Refresh pass the repeat-click check in
        /// OnClickToggle and fetch the list again.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            _curPanelState = PanelState.None;
            MainViewMgr.Instance.Open();
        }

        /// <summary>
        /// The tap sound plays even when the click is ignored because the tab is already current.
        /// </summary>
        private void OnClickToggle(int index)
        {
            AudioController.Play("tap_button");
            if (_curPanelState == (PanelState) index)
                return;
            _curPanelState = (PanelState) index;

            UpdateDesFriend();
            switch (_curPanelState)
            {
                case PanelState.Friend:
                {
                    ClearGrid();
                    View.ObjCheckFriend.gameObject.SetActiveWhenNeeded(false);
                    View.BtnGetAllRewards.gameObject.SetActiveWhenNeeded(true);

                    // The info request is sent only after the check command succeeds, and an error
                    // in either step is ignored, which leaves the grid empty. Rows come from
                    // GameGloble.Role.Friends, while the response's Friends supply only the name,
                    // level and icon for each OtherGuid.
                    NetMgr.FriendCheckCmd.Send(new FriendCheckRequest() {FriendStateNum = GameGloble.Role.FriendStateNum}, new Action<FriendCheckRespone>(responeCheck =>
                    {
                        // These flags are combined, and the filter below keeps any entry whose
                        // state shares at least one of these bits.
                        var state = FriendState.Requesting | FriendState.BeRequested | FriendState.Friend;
                        NetMgr.FriendGetInfoCmd.Send(new FriendGetInfoRequest() {State = state}, respone =>
                            {
                                var simpleRoles = respone.Friends;
                                var friends = GameGloble.Role.Friends?.Where(r => (r.State & state) != 0)
                                    .OrderBy(f =>
                                    {
                                        // Lower keys sort first, so incoming requests come before
                                        // friends and sent requests come last. For example,
                                        // [Friend A, Requesting B, BeRequested C] becomes C, A, B.
                                        // OrderBy is stable, so entries with equal keys keep their
                                        // list order.
                                        switch (f.State)
                                        {
                                            case FriendState.Requesting:
                                                return 10;
                                            case FriendState.BeRequested:
                                                return 0;
                                            case FriendState.Friend:
                                                return 1;
                                            case FriendState.Stranger:
                                                return 9;
                                            default:
                                                return 12;
                                        }
                                    })
                                    .ToList();
                                // If Role.Friends is null, friends is null here and
                                // UdpateFriendItems returns without filling any row.
                                UdpateFriendItems(friends, simpleRoles);
                            },
                            error => { });
                    }), error => { });
                    break;
                }
                case PanelState.Stranger:
                    View.ObjCheckFriend.gameObject.SetActiveWhenNeeded(true);
                    View.BtnGetAllRewards.gameObject.SetActiveWhenNeeded(false);
                    View.InputField.text = "";
                    ClearGrid();

                    // Asks for as many random users as there are rows, and this count also caps
                    // the loop below.
                    NetMgr.FriendGetRandomUserListCmd.Send(new FriendGetRandomUserListRequest() { Count = View.Items.Count }, respone2 =>
                    {
                        var simpleRoles = respone2.SimpleRoles;
                        // With an empty list, every row stays hidden, because ClearGrid already
                        // ran.
                        if (simpleRoles.Count == 0)
                            return;

                        var count = Mathf.Min(simpleRoles.Count, View.Items.Count);
                        for (int i = 0; i < count; i++)
                        {
                            var item = Items[i];
                            var stranger = simpleRoles[i];

                            item.SimpleRole = stranger;
                            // If the stranger already has an entry in the role's friend list, that
                            // entry becomes the row's model, so the row shows the request or
                            // friend buttons instead of the add button.
                            item.Model = GameGloble.Role.Friends?.Find(r => r.OtherGuid == stranger.Guid);
                            UpdateFriendItem(item);
                        }


                    }, error => { });


                    break;
                case PanelState.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ClickAllowFriend(FriendViewItemMgr viewItem)
        {
            AudioController.Play("tap_button");
            Debug.Log("点击通过申请");
            // Disabling the button stops repeat sends while the request is in flight.
            // UpdateFriendItem enables it again on success, and on error it stays disabled until
            // the row is redrawn.
            viewItem.Item.BtnAllowFriend.interactable = false;


            NetMgr.FriendConfirmCmd.Send(new FriendConfirmRequest() {ConfirmFriendGuid = viewItem.SimpleRole.Guid}, respone => { UpdateFriendItem(viewItem); },
                error => { });
        }

        private void OnGetAllRewards(GameObject obj)
        {
            AudioController.Play("tap_button");
            Debug.Log("点击领取全部礼物");

            // After a claim-all succeeds, only rows that are currently shown are redrawn, and then
            // each entry of NetMgr.LastGain is shown as a reward tip.
            NetMgr.FriendRecieveAllCmd.Send(new FriendRecieveAllRequest() { }, respone =>
            {
                foreach (var item in Items)
                {
                    if (item.Item.gameObject.activeInHierarchy)
                    {
                        UpdateFriendItem(item);
                    }
                }


                foreach (var itemInfo in NetMgr.LastGain)
                {
                    TipsViewMgr.Instance.ShowGetRewards(itemInfo);
                }
            }, error =>
            {
                
            });
        }

        /// <summary>
        /// The reward tips come from NetMgr.LastGain after the response arrives, and the row is
        /// redrawn after them so that the claim button disappears once the model has no gifts left.
        /// </summary>
        private void ClickGetReward(FriendViewItemMgr item)
        {
            AudioController.Play("tap_button");
            Debug.Log($"领取好友:{item.SimpleRole.Name} 礼物");
            item.Item.BtnGetReward.interactable = false;


            NetMgr.FriendRecieveGiftCmd.Send(new FriendRecieveGiftRequest() {TargetFriendId = item.SimpleRole.Guid}, respone =>
            {
                foreach (var itemInfo in NetMgr.LastGain)
                {
                    TipsViewMgr.Instance.ShowGetRewards(itemInfo);
                }
                UpdateFriendItem(item);
            }, error => { });
        }

        /// <summary>
        /// Hides this view before the give view opens; the chosen row stays in the public field
        /// CurFriendViewItem.
        /// </summary>
        private void ClickGive(FriendViewItemMgr item)
        {
            View.gameObject.SetActiveWhenNeeded(false);
            CurFriendViewItem = item;
            AudioController.Play("tap_button");
            FriendGiveViewMgr.Instance.Open();
            Debug.Log("点击赠送礼物");
        }

        private void ClickTip(FriendViewItemMgr item)
        {
            AudioController.Play("tap_button");
            Debug.Log("点击打赏");
            item.Item.BtnTip.interactable = false;


            // Uses GiftType 1 and redraws the row on success, which disables the tip button again
            // while LastSendGiftTime1 is inside the send interval.
            NetMgr.FriendSendGiftCmd.Send(new FriendSendGiftRequest() { FriendGuid = item.SimpleRole.Guid, GiftType = 1 }, respone =>
            {
                UpdateFriendItem(item);
            }, error => { });
        }

        private void ClickDel(FriendViewItemMgr item)
        {
            Debug.Log(GameGloble.Role.DelFriendNum);
            // The daily delete limit applies only to confirmed friends; pending requests and
            // strangers can always be removed. For example, with MaxDelFriend 3 and DelFriendNum
            // 3, deleting a friend is refused with a float tip.
            if (item.Model != null && item.Model.State == FriendState.Friend && GameGloble.Role.DelFriendNum >= GameGloble.Const.MaxDelFriend)
            {
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("今日删除好友达到上限",2.4f);
                return;
            }
            AudioController.Play("tap_button");
            Debug.Log($"{item.Model}点击删除好友");
            // The row is hidden before the request is sent, and on success only the friend count
            // label is refreshed, so the row is not shown again if the request fails.
            item.Item.gameObject.SetActiveWhenNeeded(false);
            NetMgr.FriendRemoveCmd.Send(new FriendRemoveRequest()
            {
                RemoveFriendGuid = item.SimpleRole.Guid
            }, respone =>
            {
                UpdateDesFriend();
            }, error => { });


            
        }

        private void ClickAddFriend(FriendViewItemMgr item)
        {
            AudioController.Play("tap_button");
            Debug.Log($"{item.SimpleRole.Name}点击增加好友");
            item.Item.BtnAddFriend.interactable = false;

            // On success only the count label is refreshed and the add button stays disabled. On
            // error the server message is shown and the button is enabled again so the user can
            // retry.
            NetMgr.FriendAddCmd.Send(new FriendAddRequest() { FriendId = item.SimpleRole.Guid },
                    respone =>
                    {
                        UpdateDesFriend();
                    },
                    error =>
                    {
                        TipsViewMgr.Instance.ShowFloatTips(error.Msg, 2.4f);
                        item.Item.BtnAddFriend.interactable = true;
                    });
            
        }

        private void OnClickFindFriend(GameObject obj)
        {
            AudioController.Play("tap_button");
            var inputTest = View.InputField.text;
            Debug.Log($"点击查找好友:{inputTest}");

            // Only whole-number input is searched. Text such as "12a" fails the parse, plays the
            // warning sound and shows a float tip.
            if (int.TryParse(inputTest, out int findId))
            {
                ClearGrid();

                HotFix_Project.Network.NetMgr.FriendSearchByIdCmd.Send(new FriendSearchByIdRequest()
                {
                    SearchId = findId
                },respone =>
                {
                    _findRole = respone.FriendItem;
                    // The single result always goes into the first row. ClearGrid has already set
                    // its Model to null, so UpdateFriendItem draws it as a stranger with the add
                    // button.
                    var item = Items[0];
                    item.SimpleRole = _findRole;
                    UpdateFriendItem(item);
                },error =>
                {
                    TipsViewMgr.Instance.ShowFloatTips(error.Msg,2.4f);
                });
                return;
            }

            AudioController.Play("提示不足");
            TipsViewMgr.Instance.ShowFloatTips("格式错误", 2.4f);
        }

        /// <summary>
        /// Clearing Model and SimpleRole means a row draws as a stranger until it is assigned
        /// again, and hiding the rows means that rows left unfilled by a shorter list stay out of
        /// view.
        /// </summary>
        private void ClearGrid()
        {
            foreach (var viewItem in Items)
            {
                viewItem.Item.gameObject.SetActiveWhenNeeded(false);
                viewItem.Item.PanelFriend.SetActiveWhenNeeded(false);
                viewItem.Item.PanelPanelStranger.SetActiveWhenNeeded(false);
                viewItem.Model = null;
                viewItem.SimpleRole = null;
            }
        }

        /// <summary>
        /// Counts every entry in Role.Friends, whatever its state. For example, two friends plus
        /// one pending request show as 3 over MaxFriend.
        /// </summary>
        private void UpdateDesFriend()
        {
            int self = 0;
            if (GameGloble.Role.Friends != null)
            {
                self = GameGloble.Role.Friends.Count;
            }

            View.DesFriendCount.text = $"好友:{self}/{GameGloble.Const.MaxFriend}";
        }

        /// <summary>
        /// Pairs friend i with row i, up to the row count, and leaves later rows hidden.
        /// </summary>
        private void UdpateFriendItems(List<Game.Model.Friend> friends, List<Game.Model.SimpleRole> simpleRoles)
        {

            if (friends == null || friends.Count == 0)
                return;

            var count = Mathf.Min(friends.Count, View.Items.Count);
            for (int i = 0; i < count; i++)
            {
                var friend = friends[i];

                var item = Items[i];

                var simpleRole = simpleRoles.Find(r => r.Guid == friend.OtherGuid);

                // A friend with no matching role data is skipped, but the index still advances, so
                // its row stays hidden and leaves a gap in the grid.
                if (simpleRole == null)
                {
                    Debug.LogError($"没有找到{friend.OtherGuid}对应的角色数据");
                    continue;
                }


                item.Model = friend;
                item.SimpleRole = simpleRole;
                UpdateFriendItem(item);
            }
        }


        /// <summary>
        /// Public, so other views can redraw a row. The model is looked up again by _id in the
        /// role's current friend list, so a state change made by an earlier command, such as a
        /// confirmed request, shows up here.
        /// </summary>
        public void UpdateFriendItem(FriendViewItemMgr item)
        {
            var state = FriendState.Stranger;

            var view = item.Item;
            if (item.Model != null)
            {
                item.Model = Game.GameGloble.Role.Friends.Find(r => r._id == item.Model._id);
                state = item.Model.State;
            }
            

            // Every button is first enabled and hidden, so nothing carries over from whatever the
            // row showed before. The switch below then turns on only the buttons for the current
            // state.
            view.gameObject.SetActiveWhenNeeded(true);
            view.ObjFrameStranger.SetActiveWhenNeeded(true);
            view.ObjFrameFriend.SetActiveWhenNeeded(false);
            view.PanelFriend.gameObject.SetActiveWhenNeeded(true);
            view.PanelPanelStranger.gameObject.SetActiveWhenNeeded(true);

            view.BtnGive.interactable = true;
            view.BtnTip.interactable = true;
            view.BtnGetReward.interactable = true;
            view.BtnAllowFriend.interactable = true;
            view.BtnAddFriend.interactable = true;
            view.BtnDel.interactable = true;


            view.BtnGive.gameObject.SetActiveWhenNeeded(false);
            view.BtnTip.gameObject.SetActiveWhenNeeded(false);
            view.BtnGetReward.gameObject.SetActiveWhenNeeded(false);
            view.BtnAllowFriend.gameObject.SetActiveWhenNeeded(false);
            view.BtnAddFriend.gameObject.SetActiveWhenNeeded(false);
            view.BtnDel.gameObject.SetActiveWhenNeeded(false);
            view.BtnRequesting.gameObject.SetActiveWhenNeeded(false);

            
            // SimpleRole must already be set: every caller assigns it before calling this method.
            view.DesName.text = item.SimpleRole.Name;
            view.DesLv.text = $"Lv.{item.SimpleRole.Lv}";

            if (!string.IsNullOrEmpty(item.SimpleRole.Icon))
            {
                // An empty icon name clears the image instead of keeping the previous row's
                // sprite.
                ResMgr.Intance.SetSprite(view.Icon,item.SimpleRole.Icon);
            }
            else
            {
                ResMgr.Intance.SetEmpty(view.Icon);
            }
            
            
            // A row with no model counts as Stranger, so search results and random users without a
            // relation show only the add button.
            switch (state)
            {
                case FriendState.Requesting:
                    view.BtnDel.gameObject.SetActiveWhenNeeded(true);
                    view.BtnRequesting.gameObject.SetActiveWhenNeeded(true);
                    view.DesFriend.text = "陌生人";
                    break;
                case FriendState.BeRequested:
                    view.BtnAllowFriend.gameObject.SetActiveWhenNeeded(true);
                    view.BtnDel.gameObject.SetActiveWhenNeeded(true);
                    view.BtnDel.gameObject.SetActiveWhenNeeded(true);
                    view.DesFriend.text = "陌生人";
                    break;
                case FriendState.Friend:
                    if (item.Model == null)
                    {
                        throw new Exception("Friend状态下的item.Model一定不为空。检查逻辑错误");
                    }
                    view.BtnDel.gameObject.SetActiveWhenNeeded(true);
                    view.DesFriend.text = "好友";
                    // Unclaimed gifts switch the row to the friend frame and show only the claim
                    // button, while give and tip stay hidden until the gift list is empty.
                    if (item.Model.GiftList != null && item.Model.GiftList.Count > 0)
                    {
                        view.ObjFrameStranger.SetActiveWhenNeeded(false);
                        view.ObjFrameFriend.SetActiveWhenNeeded(true);
                        view.BtnGetReward.gameObject.SetActiveWhenNeeded(true);
                    }
                    else
                    {
                        view.BtnGive.gameObject.SetActiveWhenNeeded(true);
                        view.BtnTip.gameObject.SetActiveWhenNeeded(true);


                        // LastSendGiftTime2 controls the give button and LastSendGiftTime1
                        // controls the tip button, each in the same units as ServerNow. For
                        // example, with a last send at 100, an interval of 86400 and the current
                        // time at 50000, 86500 is greater than 50000, so the button stays
                        // disabled.
                        var haveSend1 = item.Model.LastSendGiftTime2 + GameGloble.Const.SendGiftInterval > NetMgr.ServerNow;

                        view.BtnGive.interactable = !haveSend1;

                        var haveSend2 = item.Model.LastSendGiftTime1 + GameGloble.Const.SendGiftInterval > NetMgr.ServerNow;

                        view.BtnTip.interactable = !haveSend2;
                    }
                    break;
                case FriendState.Stranger:
                    view.BtnAddFriend.gameObject.SetActiveWhenNeeded(true);
                    view.DesFriend.text = "陌生人";
                    break;
                // Any state value outside these four named cases throws, including a value that
                // combines several flags.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
