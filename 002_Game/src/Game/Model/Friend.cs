/*
 * A friendship record between two role guids, with a state, two gift-send times, and gifts held
 * both as GiftListJson text and in the GiftList list.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Game.Model
{
    public class Friend : Entity
    {
        public string MeGuid { get; set; }
        public string OtherGuid { get; set; }
        public FriendState State { get; set; }
        public DateTime LastSendGiftTime1 { get; set; }
        public DateTime LastSendGiftTime2 { get; set; }
        public string GiftListJson { get; set; }
        public List<AnyItem> GiftList = new List<AnyItem>();
    }
}
