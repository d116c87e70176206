/*
 * Runs the tavern screen. The player pages through boss entries, highlights one, previews its
 * treasure by holding a button, and then either starts the map scene or opens a rank screen.
 * Refresh builds the boss list from the player's win counts with GetTavernMans, fills the first
 * page with RefreshBossItem, then restores the last chosen boss and the boss rank list. A clicked
 * slot is matched to its config by looking up its manager in Items, so RefreshBossItem must assign
 * configs before a selection can resolve. CurSelect and View.CurSelectItem are always set together
 * and describe the same highlighted slot.
 */
namespace HotFix_Project.GameViewMgr
{
    using Game;
    using Game.Model;
    using HotFix_Project.Fight;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class TavernViewMgr : ViewMgrBase
    {
        /// <summary>
        /// Game object of the highlighted slot. Null means nothing is selected, and SelectBossGo
        /// then refuses to continue.
        /// </summary>
        public GameObject CurSelect;
        /// <summary>
        /// Holds one manager per slot, in the same order as View.Items, so index i here pairs with
        /// View.Items[i] in RefreshBossItem.
        /// </summary>
        public List<TavernViewItemMgr> Items = new List<TavernViewItemMgr>();
        public static TavernViewMgr Instance;
        /// <summary>
        /// The ordered list that paging slices. It is rebuilt on every Refresh.
        /// </summary>
        public List<TavernDefine> TempTavernDefines;
        public TavernView View;

        #region
        /// <summary>
        /// Replaces Instance. Each call builds a new manager and registers handlers on the view's
        /// buttons again.
        /// </summary>
        public static void Init(TavernView view)
        {
            Instance = new TavernViewMgr(view);
        }

        public TavernViewMgr(TavernView view)
        {
            View = view;
            BaseView = view;

            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            // Press-and-hold preview: pressing shows the treasure tip, and the onUp handler below
            // hides it.
            EventTriggerListener.Get(View.BtnGetTreasure).onDown = o =>
            {
                if (CurSelect == null)
                {
                    return;
                }

                TavernViewItem item = CurSelect.GetComponent<TavernViewItem>();
                TavernDefine config = Items.Find(r => r.Item == item)?.Config;
                if (config == null)
                {
                    return;
                }

                // The treasure shown is the first-win reward of the last matching stage. This
                // needs exactly MaxBossStageCount stages for the boss; otherwise an error is
                // logged and no tip appears.
                List<StageDefine> StageInTaverns = GameGloble.Data.Stage.Where(p => p.TavernManId == config.GuidId).ToList();
                if (StageInTaverns.Count != GameGloble.Data.GetGame().MaxBossStageCount)
                {
                    Debug.LogError($"在stage表中,对应boss:{config.GuidId}的数据有错误");
                    return;
                }
                TreasureFreeDefine treasure = FightHelp.GetTreasureDefineFromRrewardString(StageInTaverns[StageInTaverns.Count - 1].FirstWinRewards);

                string title = $"{treasure.Name}";
                string des = $"{treasure.Des}";
                AudioController.Play("select_fighthero");
                string t = $"{title}";
                string d = $"开启宝箱可获得:\n{des}";
                TipsViewMgr.Instance.ShowSimpleTip(t, d, View.BtnGetTreasure);
            };

            EventTriggerListener.Get(View.BtnGetTreasure).onUp = o =>
            {
                TipsViewMgr.Instance.HideItemInfoPanel();
            };

            EventTriggerListener.Get(View.BtnRankScore).onClick = go =>
            {
                // Reads View.CurSelectItem rather than CurSelect. Both are assigned together in
                // SelectBoss and UpdateLastSelectState.
                TavernViewItem item = View.CurSelectItem;
                TavernDefine config = Items.Find(r => r.Item == item)?.Config;
                if (config == null)
                {
                    return;
                }

                RankViewMgr.Instance.UpdateScoreRank(config);
                RankViewMgr.Instance.Open();
                // Calls base.Close instead of the override, so the map select view is not reopened
                // on top of the rank view.
                base.Close(null);
            };

            EventTriggerListener.Get(View.BtnRankBoss).onClick = go =>
            {
                RankViewMgr.Instance.UpdateBossRank();
                RankViewMgr.Instance.Open();
                base.Close(null);
            };
            if (view.MaskBg != null)
            {
                EventTriggerListener.Get(view.MaskBg.gameObject).onClick = this.Close;
            }
            EventTriggerListener.Get(View.BtnSelect).onClick = SelectBossGo;
            // Slot managers are created only here, once per view item, and every slot shares the
            // SelectBoss click handler.
            foreach (TavernViewItem item in View.Items)
            {
                TavernViewItemMgr mgr = new TavernViewItemMgr(item);
                Items.Add(mgr);
                EventTriggerListener.Get(item.gameObject).onClick = SelectBoss;
            }
            EventTriggerListener.Get(View.BtnNextPage).onClick = GoNextPage;
            EventTriggerListener.Get(View.BtnLastPage).onClick = GoBackPage;
        }

        /// <summary>
        /// Example: with CountInPage 4 and CurPage 1, the page becomes 2, skips 8 entries, takes up
        /// to 4, and the label reads "3/" followed by MaxPage + 1.
        /// </summary>
        private void GoNextPage(GameObject obj)
        {
            if (View.CurPage >= View.MaxPage)
            {
                return;
            }

            int perPageCount = View.CountInPage;
            View.CurPage++;
            View.CurPage = Mathf.Min(View.CurPage, View.MaxPage);
            View.DesPage.text = string.Format("{0}/{1}", View.CurPage + 1, View.MaxPage + 1);
            IEnumerable<TavernDefine> x = TempTavernDefines.Skip(View.CurPage * perPageCount).Take(perPageCount);

            RefreshBossItem(x);
            // SelectBoss returns early when the clicked object is already CurSelect. Clearing it
            // forces slot 0 to be reselected with the new page's config.
            if (CurSelect == View.Items[0].gameObject)
            {
                CurSelect = null;
            }
            SelectBoss(View.Items[0].gameObject);
        }

        /// <summary>
        /// Mirrors GoNextPage: it stops at page 0 and otherwise steps back one page.
        /// </summary>
        private void GoBackPage(GameObject obj)
        {
            if (View.CurPage <= 0)
            {
                return;
            }

            int perPageCount = View.CountInPage;
            View.CurPage--;
            View.CurPage = Mathf.Max(View.CurPage, 0);
            View.DesPage.text = string.Format("{0}/{1}", View.CurPage + 1, View.MaxPage + 1);
            IEnumerable<TavernDefine> x = TempTavernDefines.Skip(View.CurPage * perPageCount).Take(perPageCount);
            RefreshBossItem(x);
            if (CurSelect == View.Items[0].gameObject)
            {
                CurSelect = null;
            }
            SelectBoss(View.Items[0].gameObject);
        }

        private void GoGetTreasure(GameObject obj)
        {
        }

        /// <summary>
        /// Nothing happens without a selection apart from the warning sound.
        /// </summary>
        private void SelectBossGo(GameObject obj)
        {
            if (CurSelect == null)
            {
                AudioController.Play("提示不足");
                return;
            }

            AudioController.Play("tap_button");
            TavernViewItem item = CurSelect.GetComponent<TavernViewItem>();
            // The chosen id goes to FightHelp and to Role.CurBossId. UpdateLastSelectState reads
            // Role.CurBossId on the next Refresh to re-highlight this boss.
            string bossId = Items.Find(r => r.Item == item)?.Config.GuidId;
            FightHelp.StoreSelectBossId(bossId);
            GameGloble.Role.CurBossId = bossId;

            MapSelectViewMgr.Instance.FadeLoadScene();
            GameMgr.NotificationCentre.PostNotification(View, "TavernSelectBossGo");
            // This is the overriding Close, which also reopens the map select view.
            Close(null);
        }

        private void SelectBoss(GameObject obj)
        {
            AudioController.Play("tap_tab");
            // Clicking the slot that is already selected only plays the sound.
            if (CurSelect == obj)
            {
                return;
            }

            TavernViewItem curSelectCom = obj.GetComponent<TavernViewItem>();
            // A slot whose manager has no config cannot be selected.
            TavernDefine config = Items.Find(r => r.Item == curSelectCom)?.Config;
            if (config == null)
            {
                return;
            }

            View.CurSelectItem = curSelectCom;
            RefreshBossInfo(config);
            if (CurSelect != null)
            {
                // Cancel first so a running grow tween cannot override the shrink back to scale 1.
                LeanTween.cancel(CurSelect);
                LeanTween.scale(CurSelect, Vector3.one, 0.1f);
            }

            CurSelect = obj;
            // The selection frame is parented under the chosen slot, so it follows that slot.
            View.ObjSelect.transform.SetParent(CurSelect.transform);
            View.ObjSelect.transform.localScale = Vector3.one;
            View.ObjSelect.transform.localPosition = Vector3.zero;
            View.ObjSelect.SetActive(true);

            LeanTween.cancel(obj);
            // The new selection grows to 1.06 times its size over 0.1 seconds.
            LeanTween.scale(obj, Vector3.one * 1.06f, 0.1f);
            GameMgr.NotificationCentre.PostNotification(View, "TavernSelectOneBoss");
        }

        /// <summary>
        /// Fills the description, the win stars and the treasure icons for one boss.
        /// </summary>
        public void RefreshBossInfo(TavernDefine config)
        {
            string t = config.GuidId;
            string name = FightHelp.GetBossName(config.ImageId);
            string bossName = $"<color=orange>({config.Num}号Boss)</color> {name}";
            string desStr = $"{bossName}\n「{config.Des}」";

            View.DesBossJianJie.text = desStr;

            foreach (GameObject go in View.WinCountStar)
            {
                go.SetActiveWhenNeeded(false);
            }

            int winCount = GameGloble.Role.GetWinCount(t);
            // Lights the first winCount stars, capped at MaxBossStageCount. Example: 5 wins with a
            // maximum of 3 lights 3 stars. WinCountStar needs at least that many entries.
            winCount = Mathf.Min(GameGloble.Data.GetGame().MaxBossStageCount, winCount);
            for (int i = 0; i < winCount; i++)
            {
                View.WinCountStar[i].SetActiveWhenNeeded(true);
            }

            List<StageDefine> StageInTaverns = GameGloble.Data.Stage.Where(p => p.TavernManId == config.GuidId).ToList();
            // On a mismatch it returns before the treasure icons are set, so they keep what they
            // showed before.
            if (StageInTaverns.Count != GameGloble.Data.GetGame().MaxBossStageCount)
            {
                Debug.LogError($"在stage表中,对应boss:{config.GuidId}的数据有错误");
                return;
            }

            TreasureFreeDefine treasure = FightHelp.GetTreasureDefineFromRrewardString(StageInTaverns[StageInTaverns.Count - 1].FirstWinRewards);

            ResMgr.Intance.SetSprite(View.ImageTreasure.ImageIcon, treasure.ImageId);
            ResMgr.Intance.SetSprite(View.ImageTreasure.ImageIcon2, treasure.ImageId2);
        }

        public override void Refresh()
        {
            base.Refresh();
            // Clears the selection state before the list is rebuilt, so UpdateLastSelectState
            // starts from nothing.
            CurSelect = null;
            View.DesBossJianJie.text = "";
            View.CurSelectItem = null;
            View.ObjSelect.SetActiveWhenNeeded(false);
            View.ObjCurTip.SetActiveWhenNeeded(false);
            foreach (TavernViewItemMgr mgr in Items)
            {
                // Undoes any grow tween scale and empties every slot before the new page is
                // written.
                mgr.Item.transform.localScale = Vector3.one;
                mgr.Clear();
            }

            TempTavernDefines = GetTavernMans();
            View.CurPage = 0;

            IEnumerable<TavernDefine> x = TempTavernDefines.Take(View.CountInPage);
            RefreshBossItem(x);

            // Must run after RefreshBossItem, because it matches against the configs just assigned
            // to the slots.
            UpdateLastSelectState();
            UpdateBossRankInfo();
        }


        public void RefreshBossItem(IEnumerable<TavernDefine> showDatas)
        {
            // MaxPage is zero-based. Example: 9 entries with CountInPage 4 gives (8)/4 = 2, and
            // the label reads "1/3". An empty list gives 0.
            View.MaxPage = (TempTavernDefines.Count - 1) / View.CountInPage;
            View.DesPage.text = string.Format("{0}/{1}", View.CurPage + 1, View.MaxPage + 1);

            int index = -1;
            // Slots are filled in enumeration order from index 0. showDatas must not hold more
            // entries than Items.
            foreach (TavernDefine config in showDatas)
            {
                index++;
                Items[index].Config = config;
                string name = FightHelp.GetBossName(config.ImageId);
                string strDes = config.ImageId;
                var race = config.Race;

                ResMgr.Intance.SetSprite(View.Items[index].Icon, strDes);
                View.Items[index].DesName.text = name;
                // A boss counts as beaten once its win count reaches MaxBossStageCount. Its slot
                // then shows the win marker and a grey icon.
                bool winBoss = GameGloble.Role.GetWinCount(config.GuidId) >= GameGloble.Data.GetGame().MaxBossStageCount;
                if (winBoss)
                {
                    View.Items[index].ObjWin.SetActiveWhenNeeded(true);
                    View.Items[index].Icon.color = Color.gray;
                }
                else
                {
                    View.Items[index].ObjWin.SetActiveWhenNeeded(false);
                    View.Items[index].Icon.color = Color.white;
                }
            }
        }

        /// <summary>
        /// Clears every rank slot. The boss rank button is shown only when BossProgressRanks has
        /// entries.
        /// </summary>
        private void UpdateBossRankInfo()
        {
            foreach (UiSlot slot in View.RankItemBoss)
            {
                slot.Clear();
            }
            if (GameGloble.BossProgressRanks.Count > 0)
            {
                View.BtnRankBoss.gameObject.SetActiveWhenNeeded(true);
                ViewHelper.RefreshList(View.RankItemBoss, GameGloble.BossProgressRanks, (item, data) =>
                 {
                     string nikeName = data.NickName;
                     if (string.IsNullOrEmpty(nikeName))
                     {
                         // Players without a nickname are shown by role id. RankIndex is
                         // zero-based, so 1 is added for display.
                         nikeName = $"ID:{data.RoleId}";
                     }
                     item.DesName.text = nikeName;
                     item.DesCount.text = $"{data.RankIndex + 1}";
                 });
            }
            else
            {
                View.BtnRankBoss.gameObject.SetActiveWhenNeeded(false);
            }
        }

        /// <summary>
        /// Only slots with a config, meaning the first page after Refresh, are searched. If the
        /// last boss is on a later page, nothing is highlighted. State is set directly, so there is
        /// no sound, tween or notification.
        /// </summary>
        private void UpdateLastSelectState()
        {
            string bossId = GameGloble.Role.CurBossId;
            foreach (TavernViewItemMgr mgr in Items)
            {
                if (mgr.Config == null)
                {
                    continue;
                }

                if (mgr.Config.GuidId != bossId)
                {
                    continue;
                }

                GameObject go = mgr.Item.gameObject;
                View.CurSelectItem = mgr.Item;
                CurSelect = go;
                TavernDefine config = mgr.Config;
                RefreshBossInfo(config);

                View.ObjCurTip.transform.SetParent(go.transform);
                View.ObjCurTip.transform.localPosition = Vector3.zero;
                View.ObjCurTip.SetActiveWhenNeeded(true);

                View.ObjSelect.transform.SetParent(CurSelect.transform);
                View.ObjSelect.transform.localScale = Vector3.one;
                View.ObjSelect.transform.localPosition = Vector3.zero;
                View.ObjSelect.SetActiveWhenNeeded(true);
                break;
            }
        }

        //获取最近解锁的商人ID：只要赢满boss关卡数，那么下一个boss就可以让玩家选择
        public string GetNewOpenBossBossId()
        {
            //根据boss Id查找最近解锁的商人Id
            string curBossId = GameGloble.Role.CurBossId;

            //教学boss特殊处理
            if (curBossId == "tutorialMan")
            {
                // The tutorial boss is returned unchanged, without checking any win counts.
                return curBossId;
            }


            //如果没有达成胜利数量要求， 那么返回之前的boss
            if (GameGloble.Role.GetWinCount(curBossId) < GameGloble.Data.GetGame().MaxBossStageCount)
            {
                return curBossId;
            }

            // Finds the position of the current boss in TavernConfigs. The last entry has no
            // successor, so it returns itself.
            TavernDefine currentDefine = GameGloble.TavernConfigs.FirstOrDefault(p => p.GuidId == curBossId);
            int index = GameGloble.TavernConfigs.IndexOf(currentDefine);
            if (index >= GameGloble.TavernConfigs.Count - 1)
            {
                return currentDefine.GuidId;
            }

            TavernDefine newDefine = GameGloble.TavernConfigs[index + 1];
            // The next boss is offered only if the player has no wins against it yet; otherwise
            // the current boss stays.
            if (GameGloble.Role.GetWinCount(newDefine.GuidId) == 0)
            {
                return newDefine.GuidId;
            }
            else
            {
                return curBossId;
            }
        }

        /// <summary>
        /// Decides how many configs after the first are listed. count is the number of won bosses
        /// other than the first config. One more is added when the id that sorts highest as a
        /// string has MaxBossStageCount wins, and the total is at least 1. Example: wins {"b":3,
        /// "a":1} with a maximum of 3 gives count 3.
        /// </summary>
        private List<TavernDefine> GetTavernMans()
        {
            Dictionary<string, int> bossWinCount = GameGloble.Role.WinBossCount;
            int dValue = 0;
            int count = 1;
            if (bossWinCount.Count > 0)
            {
                string bossId = GameGloble.TavernConfigs[0].GuidId;

                List<string> idList = bossWinCount.Keys.ToList();

                //第一个商人作者继承下来的，是不算一个的
                if (idList.Contains(bossId))
                {
                    idList.Remove(bossId);
                }
                if (idList.Count > 0)
                {
                    idList = idList.OrderByDescending(p => p).ToList();
                    string l = idList[0];
                    if (bossWinCount[l] >= GameGloble.Data.GetGame().MaxBossStageCount)
                    {
                        dValue = 1;
                    }

                    count = Mathf.Max(1, idList.Count + dValue);
                }
            }

            // Index 0 is always skipped. Reversing puts the most recently unlocked boss first, on
            // page one.
            List<TavernDefine> data = GameGloble.TavernConfigs.Skip(1).Take(count).ToList();
            data.Reverse();

            return data;
        }

        #endregion

        #region ViewBase

        public override void Open()
        {
            base.Open();
        }

        /// <summary>
        /// Resets the map scene position and reopens the map select view on every close through
        /// this override.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            if (MapSelectViewMgr.Instance.CurScene != null)
            {
                MapSelectViewMgr.Instance.CurScene.transform.localPosition = Vector3.zero;
            }

            MapSelectViewMgr.Instance.Open();
        }

        #endregion
    }
}
