/*
 * Runs a friend check under RequestCode.FriendCheck. When the response data reports AnyUpdate, it
 * replaces GameGloble.Role.Friends with a new empty list, and null response data counts as no
 * update.
 */
using System.Collections.Generic;
using Game;
using Game.Enum;
using Game.Model;
using Game.Respone;
using GameWebApi.Core;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class FriendCheckCmd : CmdBase<FriendCheckRequest, FriendCheckRespone> 
    {
        protected override RequestCode Code => RequestCode.FriendCheck;

        public override void OnBeforeUpdateDate(ServerRespone<FriendCheckRespone> update)
        {
            if (update.ResponeData?.AnyUpdate ?? false)
            {
                GameGloble.Role.Friends = new List<Friend>();
            }
        }
    }
}
