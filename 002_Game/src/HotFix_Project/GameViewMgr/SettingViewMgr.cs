/*
 * Drives a tabbed settings window. The constructor builds five sub-view managers from the view's
 * panels, closes all of them, then shows the info panel by default. Each tab button plays a tap
 * sound and goes through ShowView, which closes the panel shown before and then opens and
 * refreshes the new one, so Showing tracks the single visible panel. Refresh reopens the current
 * panel and toggles the role and mail hint markers, and closing the window reopens the main view.
 */
using UnityEngine;

namespace HotFix_Project.GameViewMgr
{
	public class SettingViewMgr : ViewMgrBase
	{
		/// <summary>
		/// Set by Init; other code reaches the window through this static.
		/// </summary>
		public static SettingViewMgr Instance;

		public SettingView View;

		private SettingInfoViewMgr SettingInfoViewMgr { get; set; }

		private SettingRoleViewMgr SettingRoleViewMgr { get; set; }

		private SettingEmailViewMgr SettingEmailViewMgr { get; set; }

		private SettingFeedBackViewMgr SettingFeedBackViewMgr { get; set; }

		private SettingSubViewMgr SettingSubViewMgr { get; set; }

		/// <summary>
		/// The sub-panel now visible; it stays null until the constructor's first ShowView call.
		/// </summary>
		private IViewBase Showing { get; set; }

		public static void Init(SettingView view)
		{
			Instance = new SettingViewMgr(view);
		}

		public SettingViewMgr(SettingView view)
		{
			View = view;
			BaseView = view;
			EventTriggerListener.Get(View.BtnClose).onClick = Close;
			EventTriggerListener.Get(View.BtnInfo).onClick = GoInfo;
			EventTriggerListener.Get(View.BtnRole).onClick = GoRole;
			EventTriggerListener.Get(View.BtnSetting).onClick = GoSetting;
			EventTriggerListener.Get(View.BtnEmail).onClick = GoEmail;
			EventTriggerListener.Get(View.BtnFeedback).onClick = GoFeedback;

			SettingInfoViewMgr = new SettingInfoViewMgr(view.SettingInfo);
			SettingRoleViewMgr = new SettingRoleViewMgr(view.SettingRole);
			SettingEmailViewMgr = new SettingEmailViewMgr(view.SettingEmail);
			SettingFeedBackViewMgr = new SettingFeedBackViewMgr(view.SettingFeedBack);
			SettingSubViewMgr = new SettingSubViewMgr(view.SettingSubView);

			//初始化，隐藏所有界面
			SettingInfoViewMgr.Close(null);
			SettingRoleViewMgr.Close(null);
			SettingEmailViewMgr.Close(null);
			SettingFeedBackViewMgr.Close(null);
			SettingSubViewMgr.Close(null);

			//默认显示信息界面
			ShowView(SettingInfoViewMgr);
		}
		
		private void ShowView(IViewBase target)
		{
			// The null-conditional is needed because the first call, from the constructor, has no
			// earlier panel to close.
			Showing?.Close(null);
			Showing = target;
			Showing.Open();
			Showing.Refresh();
		}

		/// <summary>
		/// Returns true only when fewer than four castles are owned and the role level reaches the
		/// NextRaceOpen entry at the index equal to the castle count. For example, with two castles
		/// and an entry of 10 at index 2, the role needs level 10 or more.
		/// </summary>
		public bool CheckTipRolePanel()
		{
			int can = Game.GameGloble.Role.Castle.Count;
			if (can >= 4)
			{
				return false;
			}
			var index = can;
			index = Mathf.Min(index, 4);

			var canOpen = Game.GameGloble.Data.GetGame().NextRaceOpen[index];

			var isCanOpen = Game.GameGloble.Role.Lv >= canOpen;
			return isCanOpen;
		}

		/// <summary>
		/// A null mail list counts the same as an empty one; any mail at all shows the hint.
		/// </summary>
		public bool CheckTipEmailPanel()
		{
			if (Game.GameGloble.Role.Mail == null || Game.GameGloble.Role.Mail.Count == 0)
			{
				return false;
			}
			return true;
		}

		private void GoEmail(GameObject obj)
		{
			AudioController.Play("tap_tab");
			ShowView(SettingEmailViewMgr);
		}

		private void GoInfo(GameObject obj)
		{
			AudioController.Play("tap_tab");
			ShowView(SettingInfoViewMgr);
		}

		private void GoRole(GameObject obj)
		{
			AudioController.Play("tap_tab");
			ShowView(SettingRoleViewMgr);
		}

		private void GoSetting(GameObject obj)
		{
			AudioController.Play("tap_tab");
			ShowView(SettingSubViewMgr);
		}
		
		private void GoFeedback(GameObject obj)
		{
			AudioController.Play("tap_tab");
			ShowView(SettingFeedBackViewMgr);
		}

		public override void Refresh()
		{
			base.Refresh();
			Showing?.Open();
			Showing?.Refresh();
			View.ObjTipRole.SetActiveWhenNeeded(CheckTipRolePanel());
			View.ObjTipEmail.SetActiveWhenNeeded(CheckTipEmailPanel());
		}

		public override void Open()
		{
			base.Open();
		}

		/// <summary>
		/// Closing this window always reopens MainViewMgr as its last step.
		/// </summary>
		public override void Close(GameObject go)
		{
			base.Close(go);
			MainViewMgr.Instance.Open();
		}
	}
}
