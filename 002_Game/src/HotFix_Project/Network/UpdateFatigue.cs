/*
 * Keeps fatigue in step with the server. Start registers Update with GameMgr.UpdateMgr on the
 * GameMgr object. Update sends one CheckFatigue request once a role is loaded, fatigue is below
 * MaxFatigue and FatigueLastTimeInSecond() is zero or less, then posts FatigueUpdate on success.
 */
using Game;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network
{
    public class UpdateFatigue
    {
        /// <summary>
        /// Cleared on failure as well, so a failed check is retried on a later call.
        /// </summary>
        private bool _updatingFatigue;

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
            if (GameGloble.Role.Fatigue >= GameGloble.Const.MaxFatigue)
            {
                return;
            }
            if (GameGloble.Role.FatigueLastTimeInSecond() <= 0 && !_updatingFatigue)
            {
                _updatingFatigue = true;
                NetMgr.CheckFatigueCmd.Send(new CheckFatigueRequest(), (response) =>
                {
                    _updatingFatigue = false;
                    GameMgr.NotificationCentre.PostNotification(null, NotificationConst.FatigueUpdate);
                }, (error) =>
                {
                    _updatingFatigue = false;
                });
            }
        }
    }
}
