/*
 * Drives the rune crafting screen: tabs pick a race, the slots list the craftable rune configs for
 * it, and each slot can open a detail sub-view or send a craft request. Refresh rebuilds the tabs
 * from the player's castles and selects the first castle's race through OnClickTab, which fills
 * CuRace, CurCastleData and CurRuneConfigs. View.Items and CurRuneConfigs are matched by position,
 * so a slot's index in Items picks its config. Closing hands control back to the rune bag screen,
 * which opens this one through its make button.
 */
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Model;
using Game.Request;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
    public class RuneMakeViewMgr : ViewMgrBase
    {
        public static RuneMakeViewMgr Instance;
        public RuneMakeView View;

        //当前选中的分类
        public Race CuRace;

        //当前城堡数据
        public CastleData CurCastleData;

        //可以制作的种族列表
        public List<Race> OpenRace;
        /// <summary>
        /// Configs for the selected race, filtered to the indices listed in the game's
        /// RuneCastleMake; entry i backs View.Items[i].
        /// </summary>
        public List<RuneDefine> CurRuneConfigs;

        /// <summary>
        /// Creates the shared Instance that other managers, such as the rune bag screen, call into.
        /// </summary>
        public static void Init(RuneMakeView view)
        {
            Instance = new RuneMakeViewMgr(view);
        }

        public RuneMakeViewMgr(RuneMakeView view)
        {
            View = view;
            BaseView = view;
            OpenRace = new List<Race>();
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            // Every tab routes to OnClickTab, which tells tabs apart only by their position in
            // TabBtn.
            foreach (var btn in View.TabBtn)
            {
                EventTriggerListener.Get(btn).onClick = this.OnClickTab;
            }
            foreach (var item in View.Items)
            {
                // Each slot's handlers capture that slot, so the callbacks can look up its index
                // in Items later.
                var itemT = item;
                itemT.GetComponent<Button>().onClick.AddListener(() =>
                {
                    AudioController.Play("tap_bag");
                    OnClickMake(itemT);
                });
                item.BtnOk.onClick.AddListener(() =>
                {
                    AudioController.Play("tap_bag");
                    OnClickOk(itemT);
                });
                item.BtnCancel.onClick.AddListener(() =>
                {
                    AudioController.Play("tap_bag");
                    OnClickNo(itemT);
                });
            }
        }

        /// <summary>
        /// Cancels a pending confirmation by bringing back the name and detail texts and hiding the
        /// button panel.
        /// </summary>
        private void OnClickNo(RuneMakeViewItem obj)
        {
            obj.DesName.gameObject.SetActiveWhenNeeded(true);
            obj.DesDetail.gameObject.SetActiveWhenNeeded(true);
            obj.PanelBtns.SetActive(false);
        }

        /// <summary>
        /// Prices are checked locally, coin first and then stone, before anything is sent. On a
        /// shortfall the matching total label gets a punch and no request goes out.
        /// </summary>
        private void OnClickOk(RuneMakeViewItem obj)
        {
            var index = View.Items.IndexOf(obj);
            var selectConfig = CurRuneConfigs[index];
            //装备隐藏的面板
            obj.DesName.gameObject.SetActiveWhenNeeded(true);
            obj.DesDetail.gameObject.SetActiveWhenNeeded(true);
            obj.PanelBtns.SetActive(false);
            if (GameGloble.Role.Coin < selectConfig.CostCoin)
            {
                PanelAnimationMgr.DoPuch(View.DesCoin.gameObject);
                AudioController.Play("提示不足");
                return;
            }

            if (GameGloble.Role.StoneRune < selectConfig.CostStone)
            {
                PanelAnimationMgr.DoPuch(View.DesStone.gameObject);
                AudioController.Play("提示不足");
                return; 
            }

            var makeId = selectConfig.GuidId;
            var request =new RuneMakeRequest() { MakeId =  makeId};
            // On success the totals here and the rune bag screen are refreshed, and a reward popup
            // shows the config's image with its name plus code. The error callback does nothing.
            NetMgr.RuneMakeCmd.Send(request, (respone=> { 
                AudioController.Play("sell_plot");
                RefreshGoods();
                RuneViewMgr.Instance.Refresh();
                TipsViewMgr.Instance.ShowGetRewards(selectConfig.ImageId, selectConfig.Name + selectConfig.Code, 1);
            }), error => { });
        }

        private void OnClickMake(RuneMakeViewItem item)
        {
            // Locked slots, whose castle level is too low, ignore clicks.
            if (item.PanelLock.activeInHierarchy)
            {
                return;
            }
            var index = View.Items.IndexOf(item);
            var selectConfig = CurRuneConfigs[index];
            RuneMakeSubViewMgr.Instance.RefreshData(selectConfig);
            RuneMakeSubViewMgr.Instance.Open();
        }

        private void OnClickTab(GameObject obj)
        {
            // The tab sound is skipped while the window-open sound is still playing, so the two
            // sounds don't overlap when the screen opens.
            if (!AudioController.IsPlaying("open_window"))
            {
                AudioController.Play("tap_tab");
            }

            // Non-interactable tabs do nothing.
            if (!obj.GetComponent<Toggle>().interactable)
            {
                return;
            }

            // All slots are hidden and their button panels closed first. RefreshInfo re-shows only
            // the slots it fills, so slots beyond the config count stay hidden.
            foreach (var rune in View.Items)
            {
                rune.PanelBtns.SetActive(false);
                rune.gameObject.SetActiveWhenNeeded(false);
            }
        
            foreach (var go in View.TabBtn)
            {
                go.GetComponent<CanvasGroup>().alpha = 0.6f;
            }
            obj.GetComponent<CanvasGroup>().alpha = 1;

            // The tab's position is used directly as the Race and RuneType value, so TabBtn must
            // be ordered like those enums; for example, the third tab means value 2.
            var index = View.TabBtn.IndexOf(obj);
            var castle = GameGloble.Role.Castle.FirstOrDefault(p => (int)p.Race == index);
            // With no castle of this race, the slots stay hidden and the clicked tab stays
            // highlighted, and processing stops here.
            if (castle == null)
            {
                UnityEngine.Debug.LogError("装备制作界面.选择种族出错");
                return;
            }

            CuRace = (Race)index;
            CurRuneConfigs = GameGloble.GetRuneConfigsWithRareAndRace((RuneType)index);
            CurCastleData = GameGloble.Role.Castle.FirstOrDefault(p => p.Race == CuRace);
            //通过城堡类型筛选铭文配置，获取铭文配置Id
            CurRuneConfigs = GameGloble.GetRuneConfigsWithRareAndRace((RuneType)index);
            var canMakeTpye = GameGloble.Data.GetGame().RuneCastleMake;
            // Keeps only configs whose Index appears in the game's RuneCastleMake list. Positions
            // then close up, so Items[i] maps to the i-th remaining config.
            CurRuneConfigs = CurRuneConfigs.Where(p => canMakeTpye.Contains(p.Index)).ToList();
            
            RefreshInfo(CurRuneConfigs);
            RefreshGoods();
        }

        public void RefreshInfo(List<RuneDefine> configs)
        {
            // Only the first min(configs, slots) entries are filled; for example, 5 configs and 8
            // slots fill slots 0 to 4.
            for (var i = 0; i < Mathf.Min(configs.Count, View.Items.Count); i++)
            {
                var config = configs[i];
                var item = View.Items[i];

                // Every slot starts locked and is unlocked only when its OpenLv is within the
                // castle level.
                item.PanelLock.SetActive(true);
                // Index is zero-based, so Index 0 is shown as 1号.
                item.DesName.text = $"{config.Name}{config.Code} ({config.Index + 1}号)";
                item.DesCoin.text = $"{config.CostCoin}";
                item.DesStone.text = $"{config.CostStone}";
                item.DesName.gameObject.SetActiveWhenNeeded(true);
                item.DesDetail.gameObject.SetActiveWhenNeeded(true);
                ResMgr.Intance.SetSprite(item.ImageIcon, config.GuidId);
                ResMgr.Intance.SetSprite(item.ImageRare, config.Rare.ToString());
                ResMgr.Intance.SetSprite(item.ImageFrame, $"mingwen{(int)config.Rare}");
                item.ImageRare.SetNativeSize();
                var titles = config.Titile;
                var temp = "";
                // Each title is followed by a space; for example, ["A","B"] gives "A B ".
                for (var index = 0; index < titles.Count; index++)
                {
                    temp += titles[index] + " ";
                }
                item.DesDetail.text = $"<color=white>附带称号:</color> {temp}";

                // Needs CurCastleData set by OnClickTab. For example, OpenLv 3 with a castle at
                // level 2 keeps the lock and shows 需要城堡3级才能制作.
                if (config.OpenLv <= CurCastleData.Lv)
                {
                    //开启掉锁的面板
                    item.PanelLock.SetActive(false);
                    item.PanelInfo.SetActive(true);
                }
                else
                {
                    item.PanelInfo.SetActive(false);
                    item.DesLimit.text = $"需要城堡{config.OpenLv}级才能制作";
                }
                item.gameObject.SetActiveWhenNeeded(true);
            }
        }

        public void RefreshGoods()
        {
            var coin = GameGloble.Role.Coin;
            var stone = GameGloble.Role.StoneRune;
            View.DesCoin.text = $"{coin}";
            View.DesStone.text = $"{stone}";
        }

        public override void Refresh()
        {
            base.Refresh();
            // OpenRace is rebuilt from the player's castles each time, so the tabs follow castles
            // gained since the last open.
            OpenRace.Clear();
            //获取当前支持制作的种族
            foreach (var go in GameGloble.Role.Castle)
            {
                OpenRace.Add(go.Race);
            }
            //先隐藏所有分页的按钮
            foreach (var go in View.TabBtn)
            {
                go.SetActiveWhenNeeded(false);
            }
            // Castle[0] decides the initially selected tab, so the player must own at least one
            // castle.
            var castle = GameGloble.Role.Castle[0];
            //根据支持的种族开启对应的按钮
            var index = -1;
            foreach (var go in View.TabBtn)
            {
                index++;
                var toggle = go.GetComponent<Toggle>();
                // Tab position again doubles as the Race value; tabs for races without a castle
                // stay hidden.
                if (OpenRace.Contains((Race)index))
                {
                    go.gameObject.SetActiveWhenNeeded(true);
                }
                toggle.isOn = false;
                //未选中透明度变化
                go.GetComponent<CanvasGroup>().alpha = 0.6f;
            }
            var race = (int) castle.Race;
            // Setting isOn alone does not fill the list, so OnClickTab is called directly to load
            // that race.
            View.TabBtn[race].GetComponent<Toggle>().isOn = true;
            OnClickTab(View.TabBtn[race]);
        }
        public override void Open()
        {
            base.Open();
            // Opening always rebuilds from the current role data.
            Refresh();
        }
        public override void Close(GameObject go)
        {
            base.Close(go);
            // Closing returns to the rune bag screen.
            RuneViewMgr.Instance.Open();
        }
    }
}
