/*
 * Shows the role's mail as a list. Each entry shows a title, a body and its reward slots. Clicking
 * an entry claims it on the server and then rebuilds the list from GameGloble.Role.Mail. When
 * there is no mail, every entry is hidden and the settings panel's mail tip is checked again.
 */
using Game;
using Game.Model;
using Game.Respone;
using Game.Request;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class SettingEmailViewMgr : IViewBase
    {
        public SettingEmail View { get; set; }

        public SettingEmailViewMgr(SettingEmail view)
        {
            View = view;
        }

        public void Refresh()
        {
            // A null mail list and an empty one are handled the same way.
            if (GameGloble.Role.Mail == null || GameGloble.Role.Mail.Count == 0)
            {
                Clear();
                SettingViewMgr.Instance.CheckTipEmailPanel();
                return;
            }



            ViewHelper.RefreshList(View.EmailItems, GameGloble.Role.Mail, delegate(EmailItem item, Mail data)
            {
                item.DesName.text = data.Title;
                item.DesInfo.text = data.Content;
                // List items are reused across refreshes. Clearing the old listeners stops one
                // click from claiming several earlier mails.
                item.BtnSelf.onClick.RemoveAllListeners();
                item.BtnSelf.onClick.AddListener(() => { OnClickItem(data); });
                // Each mail's rewards fill the item's own slot list, with the icon sized to 54 and
                // the display count shown as text.
                ViewHelper.RefreshList(item.Rewards, data.Rewards, delegate(UiSlot rewardItem, AnyItem rewardData)
                {
                    var info = rewardData.ToItemInfo();
                    ResMgr.Intance.SetSprite(rewardItem.ImageIcon, info.IconName);
                    GameHelp.FormatSize(rewardItem.ImageIcon, 54);
                    rewardItem.DesCount.text = $"{info.DisplayCount}";
                });
            });
        }

        public void Clear()
        {
            foreach (var item in View.EmailItems)
                GameExtension.SetActiveWhenNeeded(item.gameObject, false);
        }

        /// <summary>
        /// Sends the mail's _id to claim it. On success it shows NetMgr.LastGain in the reward
        /// dialog and then refreshes. No failure callback is passed.
        /// </summary>
        private void OnClickItem(Mail data)
        {
            AudioController.Play("tap_button");

            var request = new RecieveMailRequest
            {
                MailId = data._id
            };
            NetMgr.RecieveMailCmd.Send(request, delegate(RecieveMailRespone respone)
            {
                AudioController.Play("buy_treausure");
                TipsViewMgr.Instance.ShowGetRewardsDialog(NetMgr.LastGain);

                Refresh();
            }, null);
        }

        public void Open()
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, true);
        }

        public void Close(GameObject go)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
        }
    }
}
