/*
 * Shows announcements in tabs. Each toggle maps by its index to an entry in
 * GameGloble.Announcements. Turning a toggle on loads that entry into _data and redraws the text.
 * Open shows only as many toggles as there are announcements.
 */
using System.Linq;
using Game;
using Game.Model;
using HotFix_Project.Network;
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class SettingInfoViewMgr : IViewBase
    {
        private Announcement _data;

        public SettingInfo View { get; set; }

        public SettingInfoViewMgr(SettingInfo view)
        {
            View = view;
            for (var i = 0; i < View.Toggles.Count; i++)
            {
                var toggle = View.Toggles[i];
                var index = i;
                // The index is copied to a local inside the loop so each listener keeps its own
                // value. The callback acts only when a toggle turns on, not when it turns off.
                toggle.onValueChanged.AddListener(delegate(bool click)
                {
                    if (click)
                    {
                        OnToggleChange(index);
                    }
                });
            }

            OnToggleChange(0);
        }

        /// <summary>
        /// The tab sound plays only while the view is active, so the constructor's call with index
        /// 0 stays silent. An index past the end of the list leaves _data null, and the text is
        /// then cleared.
        /// </summary>
        private void OnToggleChange(int index)
        {
            if (View.gameObject.activeSelf)
            {
                AudioController.Play("tap_tab");
            }
            _data = null;
            if (GameGloble.Announcements.Count > index)
            {
                _data = GameGloble.Announcements[(int) index];
            }
            Refresh();
        }

        public void Refresh()
        {
            var str = _data?.Content;
            View.DesInfo.text = str;
        }


        public void Open()
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, true);
            for (var i = 0; i < View.Toggles.Count; i++)
            {
                GameExtension.SetActiveWhenNeeded(View.Toggles[i].gameObject,
                    GameGloble.Announcements.Count > i);
            }

            // Falls back to the first announcement when nothing is selected yet. The shown text is
            // not redrawn here.
            if (_data == null)
                _data = GameGloble.Announcements?.FirstOrDefault();
        }

        public void Close(GameObject go)
        {
            GameExtension.SetActiveWhenNeeded(View.gameObject, false);
        }
    }
}
