/*
 * Start schedules Update on the GameMgr object with an interval argument of 10. Update sends a
 * NeutralHeroCheck when the role's NeutralUpdateTime is earlier than the most recent daily update
 * moment computed from NetMgr.ServerNow. It posts NeutralHeroListUpdate on success.
 */
using System;
using Game;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;

namespace HotFix_Project.Network
{
    public class UpdateNeutralHero
    {
        /// <summary>
        /// Set from the send until either callback runs, so no second check goes out in the
        /// meantime.
        /// </summary>
        private bool _updating;

        public void Start()
        {
            GameMgr.UpdateMgr.AddUpdate(GameMgr.Instance.gameObject, 10, Update);
        }

        private void Update()
        {
            if (GameGloble.Role == null)
            {
                return;
            }

            if (_updating)
            {
                return;
            }
            DateTime updateTimeUtc = NetMgr.GetLastDailyUpdateTime(NetMgr.ServerNow, ServerConst.NeutralHeroUpdateTimeInUtc);
            if (GameGloble.Role.NeutralUpdateTime < updateTimeUtc)
            {
                _updating = true;
                NetMgr.NeutralHeroCheckCmd.Send(new NeutralHeroCheckRequest(), (respone) =>
                {
                    _updating = false;
                    GameMgr.NotificationCentre.PostNotification(null, NotificationConst.NeutralHeroListUpdate);
                }, (error) =>
                {
                    _updating = false;
                });
            }
        }

    }
}
