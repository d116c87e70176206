/*
 * Keeps the free chest count in step with the server. Start registers Update with
 * GameMgr.UpdateMgr. Update sends one CheckFreeChest request once a role exists, FreeChestCount()
 * is below MaxFreeChestCount and FreeChestLastTimeInSecond() is zero or less, then posts
 * FreeChestUpdate on success.
 */
using Game;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network
{
    public class UpdateFreeCheck
    {
        /// <summary>
        /// Cleared on failure as well, so a failed check is retried on a later call.
        /// </summary>
        private bool _updating;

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
            if (GameGloble.Role.FreeChestCount() >= GameGloble.Const.MaxFreeChestCount)
            {
                return;
            }
            if (GameGloble.Role.FreeChestLastTimeInSecond() <= 0 && !_updating)
            {
                _updating = true;
                NetMgr.CheckFreeChestCmd.Send(new CheckFreeChestRequest(), (response) =>
                {
                    _updating = false;
                    GameMgr.NotificationCentre.PostNotification(null, NotificationConst.FreeChestUpdate);
                }, (error) =>
                {
                    _updating = false;
                });
            }
        }
    }
}
