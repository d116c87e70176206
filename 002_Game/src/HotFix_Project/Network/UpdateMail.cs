/*
 * Start schedules MailUpdate(true) with GameMgr.UpdateMgr. Each run sends the newest CreatedTime
 * among the role's mail as MinMailTime, and at most one request is pending at a time.
 */
using System;
using Game;
using Game.Model;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network
{
	public class UpdateMail
	{
		private bool _updatingMail;
		private bool _anyUpdateMailRunned;

		public void Start()
		{
			GameMgr.UpdateMgr.AddUpdate(GameMgr.Instance.gameObject, 300, () =>
			{
				MailUpdate(true);
			});
		}

		public void MailUpdate(bool skipAtFirst)
		{
			if (GameGloble.Role == null)
			{
				return;
			}
			if (this._updatingMail)
			{
				return;
			}
			this._updatingMail = true;
			// The first call with skipAtFirst true only sets the mark and sends nothing. A call
			// with false never sets the mark, so a later timer call still skips once.
			if (!this._anyUpdateMailRunned & skipAtFirst)
			{
				this._anyUpdateMailRunned = true;
				this._updatingMail = false;
				return;
			}
			// For example, mails at 100 and 250 give 250; no mail gives 0.
			Int64 maxCreatedTime = 0L;
			if (GameGloble.Role.Mail != null)
			{
				foreach (Mail mail in GameGloble.Role.Mail)
				{
					if (maxCreatedTime < mail.CreatedTime)
					{
						maxCreatedTime = mail.CreatedTime;
					}
				}
			}
			CheckMailRequest checkMailRequest = new CheckMailRequest();
			checkMailRequest.MinMailTime = maxCreatedTime;
			NetMgr.CheckMailCmd.Send(checkMailRequest, delegate(CheckMailRespone respone)
			{
				this._updatingMail = false;
			}, delegate(GameWebApi.Core.ServerRespone error)
			{
				this._updatingMail = false;
			});
		}
	}
}
