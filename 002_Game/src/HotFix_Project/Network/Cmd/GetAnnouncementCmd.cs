/*
 * Posts a KV request for Announcement and deserializes the reply into a list. The parameterless
 * second callback hands onReturn an empty list instead.
 */
using System;
using System.Collections.Generic;
using Game.Model;

namespace HotFix_Project.Network.Cmd
{
    public class GetAnnouncementCmd
    {
        public void Send(Action<List<Announcement>> onReturn)
        {
            WebApi.SendPost("KV", "Announcement", s => {var annos = GameHelper.Deserialize<List<Announcement>>(s);onReturn(annos);},
                () => {onReturn(new List<Announcement>());});
        }
    }
}
