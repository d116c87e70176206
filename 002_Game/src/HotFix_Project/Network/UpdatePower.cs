/*
 * Keeps power in step with the server. Start registers Update with GameMgr.UpdateMgr. Update sends
 * one CheckPower request once a role exists, Power is below MaxPower and PowerLastTimeInSecond()
 * is zero or less, then posts PowerUpdate on success.
 */
using Game;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network
{
    public class UpdatePower
    {
        /// <summary>
        /// Cleared on failure as well, so a failed check is retried on a later call.
        /// </summary>
        private bool _updatingPower;

        public void Start()
        {
            GameMgr.UpdateMgr.AddUpdate(GameMgr.Instance.gameObject, 1, Update);
        }

        private void Update()
        {
            if (GameGloble.Role == null)
            {
                return;
            }
            if (GameGloble.Role.Power >= GameGloble.Const.MaxPower)
            {
                return;
            }
            if (GameGloble.Role.PowerLastTimeInSecond() <= 0 && !_updatingPower )
            {
                _updatingPower = true;
                NetMgr.CheckPowerCmd.Send(new CheckPowerRequest(), (response) =>
                {
                    _updatingPower = false;
                    GameMgr.NotificationCentre.PostNotification(null, NotificationConst.PowerUpdate);
                }, (error) =>
                {
                    _updatingPower = false;
                });
            }
        }
    }
}
