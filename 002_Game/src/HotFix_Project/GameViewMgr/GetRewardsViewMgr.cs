/*
 * Sets up the reward popup: the OK button and the background mask both close it. Pressing a reward
 * slot shows a tip with that goods' description, and releasing the slot hides the tip.
 */
using System.Linq;
using System;
using UnityEngine;
using DG.Tweening;
using GameWebApi.Core;
using TMPro;
using Game.Model;
using Object = UnityEngine.Object;
using Game.Respone;
using HotFix_Project.Network;

namespace HotFix_Project.GameViewMgr
{
    public class GetRewardsViewMgr : ViewMgrBase
    {
        public GetRewardsView View;

        public GetRewardsViewMgr(GetRewardsView view)
        {
            View = view;
            BaseView = view;

            EventTriggerListener.Get(View.BtnOk).onClick = Close;
            EventTriggerListener.Get(View.MaskBg.gameObject).onClick = Close;

            // 初始化物品点击信息
            foreach (var item in View.Rewards)
            {
                // The tip lookup takes the first goods whose name contains the slot's displayed
                // text, so the order of GoodsInfo decides between partial matches. An empty slot
                // name matches the first entry, and no tip is shown when nothing matches.
                EventTriggerListener.Get(item.gameObject).onDown = o =>
                {
                    var itemName = item.DesName.text;
                    var goods = Game.GameGloble.Data.GoodsInfo.FirstOrDefault(p => p.Name.Contains(itemName));
                    if (goods != null)
                        TipsViewMgr.Instance.ShowSimpleTip($"{itemName}", goods.Des, item.gameObject);
                };
                    
                EventTriggerListener.Get(item.gameObject).onUp = o => { TipsViewMgr.Instance.HideItemInfoPanel(); };
            }
        }
    }

}
