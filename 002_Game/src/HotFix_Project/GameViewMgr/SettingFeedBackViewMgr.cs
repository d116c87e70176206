/*
 * Handles the feedback panel. The send button posts the input field's text to the server, and the
 * rating button only plays a sound and logs. Open and Close just show or hide the view.
 */
using Game.Respone;
using Game.Request;
using GameWebApi.Core;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class SettingFeedBackViewMgr : IViewBase
    {
        public SettingFeedBack View { get; set; }

        public SettingFeedBackViewMgr(SettingFeedBack view)
        {
            View = view;
            EventTriggerListener.Get(View.BtnSend).onClick = OnClickSendFeedback;
            EventTriggerListener.Get(View.BtnRating).onClick = OnClickRate;
        }

        private void OnClickRate(GameObject obj)
        {
            AudioController.Play("tap_button");
            Debug.Log("OnClickRate");
        }

        /// <summary>
        /// A click with empty input plays the tap sound and stops.
        /// </summary>
        private void OnClickSendFeedback(GameObject obj)
        {
            AudioController.Play("tap_button");
            if (string.IsNullOrEmpty(View.InputField.text))
            {
                return;
            }

            var request = new FeedbackRequest
            {
                Content = View.InputField.text
            };
            // The input is replaced with a sent notice before the server answers, so the text is
            // gone even if the send fails. Both outcomes are only logged.
            View.InputField.text = "已发送";
            NetMgr.FeedbackCmd.Send(request, delegate(FeedbackRespone respone)
            {
                Debug.Log("发送成功");
            }, delegate(ServerRespone respone) { Debug.Log("发送失败"); });
        }

        public void Refresh()
        {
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
