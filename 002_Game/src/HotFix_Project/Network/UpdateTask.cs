/*
 * Runs two separate server checks, both registered by Start with an interval argument of 1. Update
 * sends TaskCheck when the role's TaskUpdateTime is earlier than the latest daily task update
 * moment. UpdateWeeklyActivity sends WeeklyActivityCheck when WeeklyActivityUpdateTime is earlier
 * than the latest weekly update moment. Neither check posts a notification; the callbacks only
 * clear their flags.
 */
using System;
using Game;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network
{
    public class UpdateTask
    {
        /// <summary>
        /// Each flag guards only its own check, so a daily request and a weekly request can be
        /// pending at the same time.
        /// </summary>
        private bool _updating;
        private bool _updatingWeekly;
        
        public void Start()
        {
            // Start needs TaskView.Instance to exist, because both callbacks are tied to its game
            // object rather than to GameMgr's.
            GameMgr.UpdateMgr.AddUpdate(TaskView.Instance.gameObject, 1, () =>
            {
                Update();
            });
            GameMgr.UpdateMgr.AddUpdate(TaskView.Instance.gameObject, 1, () =>
            {
                UpdateWeeklyActivity();
            });
        }

        private void UpdateWeeklyActivity()
        {
            if (GameGloble.Role == null)
            {
                return;
            }
            if (_updatingWeekly)
            {
                return;
            }
            DateTime updateTimeUtc = NetMgr.GetLastWeeklyUpdateTime(NetMgr.ServerNow, ServerConst.WeeklyActivityUpdateTimeInUtc);
            if (GameGloble.Role.WeeklyActivityUpdateTime < updateTimeUtc)
            {
                _updatingWeekly = true;
                NetMgr.WeeklyActivityCheckCmd.Send(new WeeklyActivityCheckRequest(), (respone) =>
                {
                    _updatingWeekly = false;
                }, (respone) =>
                {
                    _updatingWeekly = false;
                });
            }
        }

        public void Update()
        {
            if (GameGloble.Role == null)
            {
                return;
            }
            if (_updating)
            {
                return;
            }

            DateTime updateTimeUtc = NetMgr.GetLastDailyUpdateTime(NetMgr.ServerNow, ServerConst.TaskUpdateTimeInUtc);
            if (GameGloble.Role.TaskUpdateTime < updateTimeUtc)
            {
                _updating = true;
                NetMgr.TaskCheckCmd.Send(new TaskCheckRequest(), (respone) =>
                {
                    _updating = false;
                }, (respone) =>
                {
                    _updating = false;
                });
            }
        }

    }
}
