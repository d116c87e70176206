/*
 * Update has no scheduling of its own. Each call made while NetMgr.CurrentRoleId is set, a role
 * exists and no earlier check is pending sends a FriendCheck request carrying the role's
 * FriendStateNum. Neither callback reads the reply; both only clear the pending flag.
 */
using Game;
using Game.Request;
using Game.Respone;
using GameWebApi.Core;
using UnityEngine;

namespace HotFix_Project.Network
{
    public class UpdateFriend
    {
        private bool _updating;
        private bool _anyRunned;

        public void Update()
        {
            if (string.IsNullOrEmpty(NetMgr.CurrentRoleId))
            {
                return;
            }
            if (GameGloble.Role == null)
            {
                return;
            }
            if (_updating)
            {
                return;
            }
            _updating = true;
            NetMgr.FriendCheckCmd.Send(new FriendCheckRequest()
            {
                FriendStateNum = GameGloble.Role.FriendStateNum,
            }, (respone) =>
            {
                _updating = false;
            }, (respone) =>
            {
                _updating = false;
            });
        }
    }
}
