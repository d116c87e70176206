/*
 * Runs the dialog for one queue chest picked on the treasure screen, reading its config from
 * TreasureViewMgr.Instance.CurSelectDefine. Refresh fills in the owned count, icons and
 * description, and the two buttons open the chest either by a direct request or by paying
 * diamonds. Both success paths pass NetMgr.LastGain to TreasureViewMgr to show, start its open
 * animation and post an OpenTreasure notification. Closing always reopens the treasure screen.
 */
using System.Linq;
using Game;
using Game.Model;
using Game.Respone;
using Game.Request;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class TreasureSubViewMgr : ViewMgrBase
    {
        public static TreasureSubViewMgr Instance;
        public TreasureSubView View;
        public static void Init(TreasureSubView view)
        {
            Instance = new TreasureSubViewMgr(view);
        }
        public TreasureSubViewMgr(TreasureSubView view)
        {
            View = view;
            BaseView = view;
            EventTriggerListener.Get(view.BtnJieSuo).onClick = OnClickKeyOpen;
            EventTriggerListener.Get(view.BtnLiJiKaiQi).onClick = OnClickLiJiKaiQi;
            // MaskBg is optional; when present, clicking it closes the dialog.
            if (view.MaskBg!=null)
            {
                EventTriggerListener.Get(view.MaskBg.gameObject).onClick = Close;
            }
        }

        private void OnClickKeyOpen(GameObject obj)
        {
            AudioController.Play("tap_bag");
            var config = TreasureViewMgr.Instance.CurSelectDefine;
            NetMgr.OpenQueueChestCmd.Send(new OpenQueueChestDirectRequest()
            {
                ChestId = config.GuidId
            }, (respone) =>
            {
                var rewards = NetMgr.LastGain;
                TreasureViewMgr.Instance.ShowRewardsLittle(rewards);
                TreasureViewMgr.Instance.ShowSpineTreasureAppearToOpen(config.GuidId);
                GameMgr.NotificationCentre.PostNotification(View, "OpenTreasure");
            }, respone =>
            {
            });
            // Closes right after sending, before any reply arrives, so the dialog is dismissed
            // whatever the outcome.
            Close(null);
        }
        private void OnClickLiJiKaiQi(GameObject obj)
        {
            AudioController.Play("tap_bag");
            var config = TreasureViewMgr.Instance.CurSelectDefine;
            
            // Diamonds are checked locally before sending. On a shortage the click sound is
            // stopped, the shortage sound and a 2.4 s float tip play, and no request is made.
            if (GameGloble.Role.Diamond < config.CostDiamond)
            {
                AudioController.Stop("tap_bag");
                AudioController.Play("提示不足");
                TipsViewMgr.Instance.ShowFloatTips("没有足够的钻石", 2.4f);
                return;
                
            }

            var request= new OpenQueueChestPayRequest()
            {
                ChestGuid = config.GuidId
            };
            NetMgr.OpenQueueChestPayCmd.Send(request, (respone) =>
            {
                var rewards = NetMgr.LastGain;
                TreasureViewMgr.Instance.ShowRewardsLittle(rewards);
                TreasureViewMgr.Instance.ShowSpineTreasureAppearToOpen(config.GuidId);
                // Unlike the direct open, this path closes the dialog only on a successful reply.
                Close(null);
                GameMgr.NotificationCentre.PostNotification(View, "OpenTreasure");
            }, respone =>
            {
            });
            Debug.Log("钻石开启");
        }

        public override void Close(GameObject go)
        {
            base.Close(go);
            // Every close returns to the treasure screen.
            TreasureViewMgr.Instance.Open();
        }

        public override void Refresh()
        {
            base.Refresh();
            var config = TreasureViewMgr.Instance.CurSelectDefine;
            
            
            
            // The count comes from the role's queue-chest entry whose Id equals the config's
            // GuidId.
            var data =GameGloble.Role.QueueChest.FirstOrDefault(p => p.Id == config.GuidId);
            View.DesCount.text = $"宝箱数量:{data.Count}";
            
            ResMgr.Intance.SetSprite(View.TreasureItem.ImageIcon,config.ImageId);
            ResMgr.Intance.SetSprite(View.TreasureItem.ImageIcon2,config.ImageId2);
            View.DesName.text = config.Name;

            // DesEx is a format string whose placeholder receives the cost in yellow rich text;
            // e.g. a cost of 50 inserts <color=yellow>50</color>.
            var des = string.Format(config.DesEx, $"<color=yellow>{config.CostDiamond}</color>");
            View.DesInfo.text = $"{config.Des}\n{des}";
        }
    }
}
