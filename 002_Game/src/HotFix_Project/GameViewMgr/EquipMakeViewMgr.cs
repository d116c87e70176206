/*
 * Runs the equipment-making screen, where the player picks a race tab and a rarity and then makes
 * equipment from a filtered list. Open calls Refresh, which shows one tab per castle the role owns
 * and selects the race of the first castle through OnClickTab. OnClickTab and OnClickRare both
 * rebuild CurEquipConfigs from the chosen rarity and race, keep only the types listed in
 * EquipCastleMake, and redraw the rows and the coin and stone counters. Row i of View.Items always
 * shows CurEquipConfigs[i], so the click handlers find their config by the row's position.
 * Confirming a row checks coin and stone and then sends EquipMakeCmd; closing the screen reopens
 * the equipment view.
 */
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using HotFix_Project.Const;
using HotFix_Project.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace HotFix_Project.GameViewMgr
{
   public class EquipMakeViewMgr:ViewMgrBase
    {
        /// <summary>
        /// Set only by Init, so every Init call replaces the previous manager.
        /// </summary>
        public static EquipMakeViewMgr Instance;

        public Rare CuRare;//装备等级
        public Race CuRace;//当前种族选择
        /// <summary>
        /// Refresh and OnClickTab replace this list with the castle config's LimitOpenEquipMake for
        /// the chosen race and level, and its last entry becomes the default rarity.
        /// </summary>
        public List<Rare> OpenRare;//城堡开放
        public List<Race> OpenRace;
        public EquipMakeView View;
        public static void Init(EquipMakeView view)
        {
            Instance = new EquipMakeViewMgr(view);
        }
        /// <summary>
        /// Positions match View.Items, and RefreshInfo writes it in that same order.
        /// </summary>
        public List<EquipDefine> CurEquipConfigs;
        public EquipMakeViewMgr(EquipMakeView view)
        {
            View = view;
            base.BaseView = view;
            OpenRare = new List<Rare>();
            OpenRace = new List<Race>();
            // The back button goes through Close, which also reopens the equipment view.
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            EventTriggerListener.Get(View.BtnRare).onClick = OnClickRare;
            // Pressing and releasing the rarity button shows and hides an explanation tip, while a
            // click cycles the rarity.
            EventTriggerListener.Get(View.BtnRare).onDown = (obj) => { OnTapRare(obj); };
            EventTriggerListener.Get(View.BtnRare).onUp = (obj) => { OnUpRare(obj); };
            foreach (var item in View.TabBtn)
            {
                EventTriggerListener.Get(item).onClick = OnClickTab;
            }
            foreach (var item in View.Items)
            {
                // The per-item local gives each lambda its own row, which it passes to the
                // handler.
                var itemT = item;
                itemT.GetComponent<Button>().onClick.AddListener(() => { AudioController.Play("tap_bag"); OnClickMake(itemT); });
                item.BtnOk.onClick.AddListener(() => { AudioController.Play("tap_bag"); OnClickOk(itemT); });
                item.BtnCancel.onClick.AddListener(() => { AudioController.Play("tap_bag"); OnClickNo(itemT); });
            }

        }
        private void OnUpRare(GameObject obj)
        {
            TipsViewMgr.Instance.HideItemInfoPanel();
        }

        private void OnTapRare(GameObject obj)
        {
            // RareToWord entries 2 to 5 fill the four unlock lines, one for each castle level in
            // the text.
            string rareDes = string.Format("城堡3级解锁{0}装备,城堡5级解锁{1}装备,城堡8级解锁{2}装备,城堡10级解锁{3}装备", UIConst.RareToWord[2], UIConst.RareToWord[3], UIConst.RareToWord[4], UIConst.RareToWord[5]);
            TipsViewMgr.Instance.ShowSimpleTip("打造的稀有度", rareDes, obj);
        }

        void OnClickNo(EquipMakeViewItem obj)
        {
            // Hides the confirm buttons and shows the row's name and detail text again.
            obj.PanelBtns.SetActive(false);
            obj.DesName.gameObject.SetActiveWhenNeeded(true);
            obj.DesDetail.gameObject.SetActiveWhenNeeded(true);
        }
        void OnClickOk(EquipMakeViewItem obj)
        {
            int index = View.Items.IndexOf(obj);
            var selectConfig = CurEquipConfigs[index];
            obj.DesName.gameObject.SetActiveWhenNeeded(true);
            obj.DesDetail.gameObject.SetActiveWhenNeeded(true);
            obj.PanelBtns.SetActive(false);
            // Coin is checked before stone, so only one counter bounces when both are short.
            if (GameGloble.Role.Coin < selectConfig.CostCoin)
            {
                PanelAnimationMgr.DoPuch(View.DesCoin.gameObject);
                AudioController.Play("提示不足");
                return;
            }
            // Stone is counted per rarity under the rarity's integer value as a string key, the
            // same key that RefreshGoods reads.
            if (GameGloble.Role.StoneEquip[((int)selectConfig.MyRare).ToString()] < selectConfig.CostStone)
            {
                PanelAnimationMgr.DoPuch(View.DesStone.gameObject);
                AudioController.Play("提示不足");
                return;
            }
            string id = selectConfig.GuidId;
            EquipMakeRequest req = new EquipMakeRequest()
            {
                MakeId = id

            };
            // On success the counters, the equipment view and a one-item reward popup are updated;
            // the error callback does nothing.
            NetMgr.EquipMakeCmd.Send(req, (respone) =>
            {
                AudioController.Play("sell_plot");
                RefreshGoods();
                EquipViewMgr.Instance.Refresh();
                TipsViewMgr.Instance.ShowGetRewards(selectConfig.ImageId, selectConfig.Name, 1);
            },
                (error) =>
                {
                });

        }
        void OnClickRare(GameObject obj)
        {
            AudioController.Play("tap_button");
            foreach (var item in View.Items)
            {
                item.PanelBtns.SetActive(false);
            }
            // Moves to the next open rarity and wraps around; with OpenRare [A, B, C] and CuRare
            // C, (2 + 1) % 3 = 0 picks A. If CuRare is not in the list, IndexOf gives -1 and the
            // index becomes 0.
            var index = (OpenRare.IndexOf(CuRare) + 1) % OpenRare.Count;
            // With a single open rarity the index points back to the current one, so nothing is
            // redrawn.
            if (OpenRare[index] == CuRare)
                return;
            CuRare = OpenRare[index];
            // RefreshInfo only shows the rows it fills, so every row is hidden first to leave
            // stale rows off screen.
            foreach (var item in View.Items)
            {
                item.gameObject.SetActiveWhenNeeded(false);
            }
            //根据稀有度和种族刷新物品信息

            CurEquipConfigs = GameGloble.GetEquipConfigsWithRareAndRace(CuRare, (RuneType)CuRace);
            var canMakeType = GameGloble.Data.GetGame().EquipCastleMake;
            CurEquipConfigs = CurEquipConfigs.Where(p => canMakeType.Contains(p.Type)).ToList();
            RefreshInfo(CurEquipConfigs);
            RefreshGoods();
        }

        void OnClickMake(EquipMakeViewItem item)
        {
            var index = View.Items.IndexOf(item);
            var config = CurEquipConfigs[index];
            // The sub view is filled with the row's config before it opens.
            EquipMakeSubViewMgr.Instance.RefreshData(config);
            EquipMakeSubViewMgr.Instance.Open();
        }

        void OnClickTab(GameObject obj)
        {
            if (!AudioController.IsPlaying("open_window"))
            {
                AudioController.Play("tap_tab");
            }
            // A tab that is not interactable still plays the tap sound but changes nothing.
            if (!obj.GetComponent<Toggle>().interactable)
            { return; }
            foreach (var item in View.TabBtn)
            {
                item.GetComponent<CanvasGroup>().alpha = 0.6f;
            }
            obj.GetComponent<CanvasGroup>().alpha = 1f;
            foreach (var item in View.Items)
            {
                item.gameObject.SetActiveWhenNeeded(false);
                item.PanelBtns.SetActive(false);
            }
            // A tab's position doubles as the Race value, so tab 2 selects the castle whose Race
            // is 2.
            var index = View.TabBtn.IndexOf(obj);
            var selectRace = GameGloble.Role.Castle.FirstOrDefault(p => (int)p.Race == index);
            // The rows were already hidden above, so this early return leaves the list empty.
            if (selectRace == null)
            {
                Debug.LogError("装备制作界面.选择种族出错");
                return;
            }
            // Takes the open rarities from the castle config row for this race at the castle's
            // current level.
            OpenRare = GameGloble.Data.Castle.FirstOrDefault(p => p.Race == selectRace.Race && p.Lv == selectRace.Lv).LimitOpenEquipMake;
            CuRare = OpenRare[OpenRare.Count - 1];
            CuRace = (Race)index;

            //根据稀有度和种族刷新物品信息
            CurEquipConfigs = GameGloble.GetEquipConfigsWithRareAndRace(CuRare, (RuneType)index);
            var canMakeType = GameGloble.Data.GetGame().EquipCastleMake;
            CurEquipConfigs = CurEquipConfigs.Where(p => canMakeType.Contains(p.Type)).ToList();

            RefreshInfo(CurEquipConfigs);
            RefreshGoods();
        }

        public void RefreshInfo(List<EquipDefine> configs)
        {

            // Extra configs beyond the row count are not shown; with 5 configs and 4 rows, only 4
            // rows are filled.
            int count = Mathf.Min(configs.Count, View.Items.Count);
            for (int i = 0; i < count; i++)
            {
                var config = configs[i];
                var item = View.Items[i];
                item.DesName.text = string.Format("{0}{1} - {2}", config.Fname, config.Type, config.Name);
                item.DesDetail.text = config.Des;
                item.DesCoin.text = "" + config.CostCoin;
                item.DesStone.text = "" + config.CostStone;
                item.DesName.gameObject.SetActiveWhenNeeded(true);
                item.DesDetail.gameObject.SetActiveWhenNeeded(true);
                // The stone and frame sprites follow the current rarity, not the config, so CuRare
                // must be set before this is called.
                string stoneRes = "stone_equip_" + CuRare.ToString().ToLower();
                ResMgr.Intance.SetSprite(item.ImageCostType2, stoneRes);
                ResMgr.Intance.SetSprite(item.ImageIcon, config.ImageId);
                ResMgr.Intance.SetSprite(item.ImageFrame, "zhuangbei" + (int)CuRare);
                //设置类型
                var equipTypeRes = "equiptpye_" + config.Type;
                ResMgr.Intance.SetSprite(item.ImageType, equipTypeRes);
                item.gameObject.SetActiveWhenNeeded(true);
            }
        }

        public void RefreshGoods()
        {

            int coin = GameGloble.Role.Coin;
            int rare = (int)CuRare;
            int stone = 0;
            // If the role has no stone entry for this rarity, TryGetValue leaves stone at 0.
            GameGloble.Role.StoneEquip.TryGetValue(rare.ToString(), out stone);
            View.DesCoin.text = "" + coin;
            View.DesStone.text = "" + stone;
            var resName = CuRare.ToString();
            string stoneRes = "stone_equip_" + resName.ToLower();
            ResMgr.Intance.SetSprite(View.ImageLvRare, resName);
            // The rarity badge is resized to the sprite's own size after the swap.
            View.ImageLvRare.SetNativeSize();
            ResMgr.Intance.SetSprite(View.ImageStone, stoneRes);
        }
        public override void Refresh()
        {
            base.Refresh();
            // OpenRace is rebuilt from the role's castles each time, so it never keeps races from
            // an earlier refresh.
            OpenRace.Clear();
            foreach (var item in GameGloble.Role.Castle)
            {
                OpenRace.Add(item.Race);
            }
            foreach (var item in View.TabBtn)
            {
                item.gameObject.SetActiveWhenNeeded(false);
            }
            // The first castle in the role's list is the tab selected by default.
            var myFireRaceData = GameGloble.Role.Castle[0];
            OpenRare = GameGloble.Data.Castle.FirstOrDefault(p => p.Race == myFireRaceData.Race && p.Lv == myFireRaceData.Lv).LimitOpenEquipMake;
            CuRare = OpenRare[OpenRare.Count - 1];
            // Starting at -1 makes the first increment give 0, matching the tab's position.
            int index = -1;
            foreach (var item in View.TabBtn)
            {
                index++;
                var toggle = item.GetComponent<Toggle>();
                // Only tabs whose position equals an owned race are shown again after all were
                // hidden above.
                if (OpenRace.Contains((Race)index))
                {
                    item.gameObject.SetActiveWhenNeeded(true);
                }
                toggle.isOn = false;
                item.GetComponent<CanvasGroup>().alpha = 0.6f;
            }
            var fireIndex = (int)myFireRaceData.Race;
            View.TabBtn[fireIndex].GetComponent<Toggle>().isOn = true;
            // OnClickTab sets OpenRare, CuRare and CuRace again for this race and fills the rows;
            // setting isOn alone does not redraw them.
            OnClickTab(View.TabBtn[fireIndex]);

        }
        public override void Open()
        {
            base.Open();
            // Every open rebuilds the tabs and list from the role's current data.
            Refresh();
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            EquipViewMgr.Instance.Open();
        }
    }
}
