/*
 * Base class for view managers. Open announces the view with "OpenView", shows it with or without
 * the window animation and records it in ViewMgr.CurView, moving the old one to LastView. Close
 * swaps CurView back and hides the view.
 */
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
    public class ViewMgrBase : IViewBase
    {
        string _viewName;
        public string ViewName
        {
            get
            {
                // An empty name falls back to the runtime subclass name, which is then cached.
                if (string.IsNullOrEmpty(_viewName))
                {
                    _viewName = GetType().Name;
                }
                return _viewName;
            }
            set => _viewName = value;
        }

        public View BaseView;
        public virtual void Refresh()
        {
        }

        public virtual void Open()
        {
            // Posted before the view is shown, so observers such as TutorialMgr.UpdateStep run as
            // it opens.
            GameMgr.NotificationCentre.PostNotification(BaseView, "OpenView", null);
            if (BaseView.NeedWindowAni)
            {
                AudioController.Play("open_window");
                PanelAnimationMgr.OpenWindow(BaseView);
            }
            else
            {
                BaseView.gameObject.SetActiveWhenNeeded(true);
            }

            ViewMgr.LastView = ViewMgr.CurView;
            ViewMgr.CurView = BaseView;
        }

        public virtual void Close(GameObject go = null)
        {
            // Runs before the null check, so CurView changes even when BaseView is null; only one
            // level of history is kept.
            ViewMgr.CurView = ViewMgr.LastView;
            if (BaseView == null) return;

            if (!AudioController.IsPlaying("tap_button") && BaseView.gameObject.activeInHierarchy)
            {
                AudioController.Play("close_panel");
            }

            // With blur masking the previous view was dimmed, so its alpha is restored. This
            // is skipped when there is no LastView.
            if (BaseView.NeedWindowAni && PanelAnimationMgr.UseMaskBlur)
            {
                if (ViewMgr.LastView != null)
                {
                    ViewMgr.LastView.ViewCanvasGroup.alpha = 1;
                }
                BaseView.gameObject.SetActiveWhenNeeded(false);
            }
            else
            {
                BaseView.gameObject.SetActiveWhenNeeded(false);
            }
        }
    }
}
