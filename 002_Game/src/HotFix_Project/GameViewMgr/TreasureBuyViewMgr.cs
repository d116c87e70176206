/*
 * Runs the purchase dialog for the treasure chosen in the shop. Refresh takes the selected config
 * from TreasureShopViewMgr and shows one of two panels: a normal panel with count tabs and drop
 * odds, or a limited-offer panel. Choosing a tab sets CurrentCount, whose setter repaints the
 * price from Model, so Model must be set before any count changes. Buying sends a chest request;
 * on success the dialog closes and the shop refreshes its current item.
 */
using System;
using System.Linq;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;
using HotFix_Project.Network;
using UnityEngine;
using UnityEngine.UI;
using GameWebApi.Core;

namespace HotFix_Project.GameViewMgr
{
    public class TreasureBuyViewMgr : ViewMgrBase
    {
        /// <summary>
        /// The backing field lets Open reset the count without the setter's repaint.
        /// </summary>
        private int _currentCount;

        #region ActiveProp

        public static TreasureBuyViewMgr Instance { get; set; }

        public TreasureShopDefine Model;

        public int CurrentCount
        {
            get { return _currentCount; }
            set
            {
                _currentCount = value;
                OnCountChange();
            }
        }

        #endregion

        #region Prop

        public TreasureBuyView View { get; set; }

        /// <summary>
        /// A non-zero ActiveSale replaces the regular Money price. For example, Money 100 and
        /// ActiveSale 80 at count 6 cost 480, and with ActiveSale 0 the same count costs 600.
        /// </summary>
        public int CostCount
        {
            get
            {
                if (Model.ActiveSale == 0)
                {
                    return Model.Money * CurrentCount;
                }
                return Model.ActiveSale * CurrentCount;
            }
        }


        #endregion

        private void OnCountChange()
        {
            View.DesBuyMoney.text = string.Format("{0}", CostCount);
        }

        #region ForControl

        /// <summary>
        /// The constructor is private, so instances come only from Init. Both tab rows feed the
        /// same index into OnClickCountTab.
        /// </summary>
        private TreasureBuyViewMgr(TreasureBuyView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(View.BtnBack).onClick = Close;
            if (View.MaskBg != null)
            {
                EventTriggerListener.Get(View.MaskBg.gameObject).onClick = Close;
            }

            EventTriggerListener.Get(View.BtnLimitBuy).onClick = OnClickBtnBuy;

            for (int i = 0; i < View.TabBtns.Count; i++)
            {
                var o = View.TabBtns[i];
                var index = i;
                EventTriggerListener.Get(o.gameObject).onClick = (_o) =>
                {
                    OnClickCountTab(index);
                };
            }

            for (int i = 0; i < View.TabBtns2.Count; i++)
            {
                var o = View.TabBtns2[i];
                var index = i;
                EventTriggerListener.Get(o.gameObject).onClick = (_o) =>
                {
                    OnClickCountTab(index);
                };
            }
            // The index is looked up on each enter rather than captured, so it follows the item's
            // current position in view.Items.
            foreach (GameObject item in view.Items)
            {
                EventTriggerListener.Get(item.gameObject).onEnter = (o) =>
                {
                    var num = view.Items.IndexOf(item);
                    OnTapItem(num);
                };
                EventTriggerListener.Get(item.gameObject).onExit = (o) =>
                {
                    view.DesInfo.text = "";
                };
            }
        }

        /// <summary>
        /// An index past ListIconDes is ignored, which leaves any text already in DesInfo in place.
        /// </summary>
        private void OnTapItem(int index)
        {
            if (index >= Model.ListIconDes.Count)
            {
                return;
            }

            var ctx = Model.ListIconDes[index];
            View.DesInfo.text = ctx;
        }

        #endregion

        #region public

        /// <summary>
        /// The arrow always moves under the TabBtns entry at that index, even when the click came
        /// from TabBtns2. Tabs 0, 1 and 2 buy 1, 6 and 10 chests, and any other index buys 1.
        /// </summary>
        void OnClickCountTab(int index)
        {
            AudioController.Play("tap_tab");
            var go = View.TabBtns[index];
            View.ObjArrow.transform.SetParent(go.transform);
            View.ObjArrow.transform.localPosition = Vector3.zero;
            switch (index)
            {
                case 0:
                    CurrentCount = 1;
                    break;
                case 1:
                    CurrentCount = 6;
                    break;
                case 2:
                    CurrentCount = 10;
                    break;
                default:
                    CurrentCount = 1;
                    break;
            }
        }

        void OnClickBtnBuy(GameObject obj)
        {
            AudioController.Play("tap_button");

            // Once the role has the new-treasure flag, buying the treasure with that specific id
            // is refused with a sound. This matches Refresh hiding the limited buy button.
            if (GameGloble.Role.BuyNewTreasure)
            {
                if (Model.GuidId == "treasureShop00")
                {
                    AudioController.Play("提示不足");
                    return;
                }
            }

            var request = new BuyChestRequest()
            {
                ChestCount = CurrentCount,
                ChestName = Model.GuidId
            };
            // The error callback is empty, so a failed request leaves the dialog open and
            // unchanged.
            NetMgr.BuyChestCmd.Send(request, (BuyChestRespone respone) =>
            {
                Close(null);
                AudioController.Play("buy_treausure");
                TreasureShopViewMgr.Instance.RefreshCurItem();
            }, (ServerRespone error) => { });
        }
        #endregion

        #region LogicCallback
        public static void Init(TreasureBuyView view)
        {
            Instance = new TreasureBuyViewMgr(view);
        }

        #endregion

        public override void Refresh()
        {
            base.Refresh();
            Model = TreasureShopViewMgr.Instance.CurSelectConfig;
            ResMgr.Intance.SetSprite(View.ImageTreasure, Model.ImageId);
            View.DesTreasureName.text = Model.Name;
            // Turns the literal backslash-n pairs in the config text into real line breaks.
            View.DesContent.text = Model.Des.Replace("\\n", "\n");

            View.DesLimitName.text = Model.Name;
            View.DesLimitInfo.text = Model.Des.Replace("\\n", "\n");

            // ShowOdds picks the normal panel with count tabs and odds tables. Otherwise the
            // limited panel with TabBtns2 is shown. Both paths reset to tab 0, which sets the
            // count to 1.
            if (Model.ShowOdds)
            {
                foreach (var t in View.TabBtns)
                {
                    t.GetComponent<Toggle>().isOn = false;
                }
                View.TabBtns[0].GetComponent<Toggle>().isOn = true;
                OnClickCountTab(0);
                View.PanelNormal.SetActiveWhenNeeded(true);
                View.PanelLimit.SetActiveWhenNeeded(false);
                // Each drop-odds category must have at least six entries. Entries 0 through 5 fill
                // the six rarity slots of its table, each shown as Odds plus AddOdds percent.
                // config2 fills the equipment text, config3 the rune text and config1 the hero
                // text.
                var config1 = GameGloble.TreasuresDropOdds.Where(p => p.Name == "英雄").ToList();
                var config2 = GameGloble.TreasuresDropOdds.Where(p => p.Name == "装备").ToList();
                var config3 = GameGloble.TreasuresDropOdds.Where(p => p.Name == "铭文").ToList();
                var p1 = (config2[0].Odds + config2[0].AddOdds);
                var p2 = (config2[1].Odds + config2[1].AddOdds);
                var p3 = (config2[2].Odds + config2[2].AddOdds);
                var p4 = (config2[3].Odds + config2[3].AddOdds);
                var p5 = (config2[4].Odds + config2[4].AddOdds);
                var p6 = (config2[5].Odds + config2[5].AddOdds);
                var str =
                    string.Format(
                        @"<color=#FFFFFF>普通 :</color> {0}%   <color=#BFF488FF>稀有 :</color> {1}%   <color=#93D8FDFF>魔法 :</color> {2}%
<color=#DDA1FDFF>至尊 :</color> {3}%   <color=#FCFF51FF>传说 :</color> {4}%   <color=#FFAF66FF>史诗 :</color> {5}%",
                        p1, p2, p3, p4, p5, p6);
                View.DesRareEquip.text=(str);

                p1 = (config3[0].Odds + config3[0].AddOdds);
                p2 = (config3[1].Odds + config3[1].AddOdds);
                p3 = (config3[2].Odds + config3[2].AddOdds);
                p4 = (config3[3].Odds + config3[3].AddOdds);
                p5 = (config3[4].Odds + config3[4].AddOdds);
                p6 = (config3[5].Odds + config3[5].AddOdds);
                var str2 =
                    string.Format(
                        @"<color=#FFFFFF>普通 :</color> {0}%   <color=#BFF488FF>稀有 :</color> {1}%   <color=#93D8FDFF>魔法 :</color> {2}%
<color=#DDA1FDFF>至尊 :</color> {3}%   <color=#FCFF51FF>传说 :</color> {4}%   <color=#FFAF66FF>史诗 :</color> {5}%",
                        p1, p2, p3, p4, p5, p6);
                View.DesRareRune.text=(str2);

                p1 = (config1[0].Odds + config1[0].AddOdds);
                p2 = (config1[1].Odds + config1[1].AddOdds);
                p3 = (config1[2].Odds + config1[2].AddOdds);
                p4 = (config1[3].Odds + config1[3].AddOdds);
                p5 = (config1[4].Odds + config1[4].AddOdds);
                p6 = (config1[5].Odds + config1[5].AddOdds);
                var str3 =
                    string.Format(
                        @"<color=#FFFFFF>普通 :</color> {0}%   <color=#BFF488FF>稀有 :</color> {1}%   <color=#93D8FDFF>魔法 :</color> {2}%
<color=#DDA1FDFF>至尊 :</color> {3}%   <color=#FCFF51FF>传说 :</color> {4}%   <color=#FFAF66FF>史诗 :</color> {5}%",
                        p1, p2, p3, p4, p5, p6);
                View.DesRareHero.text=(str3);
            }
            else
            {
                foreach (var t in View.TabBtns2)
                {
                    t.GetComponent<Toggle>().isOn = false;
                }
                View.TabBtns2[0].GetComponent<Toggle>().isOn = true;
                OnClickCountTab(0);
                View.PanelTab2.gameObject.SetActiveWhenNeeded(true);
                View.PanelNormal.SetActiveWhenNeeded(false);
                View.PanelLimit.SetActiveWhenNeeded(true);
                View.BtnLimitBuy.SetActiveWhenNeeded(!GameGloble.Role.BuyNewTreasure);
            }
        }

        public override void Open()
        {
            base.Open();
            AudioController.Play("open_window");
            // Count is reset before Refresh without repainting, as the price needs Model.
            _currentCount = 1;
            Refresh();
        }

        /// <summary>
        /// Returns to the shop screen after the dialog closes.
        /// </summary>
        public override void Close(GameObject go)
        {
            base.Close(go);
            TreasureShopViewMgr.Instance.Open();
        }
    }
}
