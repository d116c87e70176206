/*
 * A payment order: order and product ids, integer state, buyer role, channel, pay time and current
 * stage.
 */
using System;

namespace Game.Model
{
    public class PayOrder : Entity
    {
        public string OrderId { get; set; }
        public int State { get; set; }
        public string ProductId { get; set; }
        public Role User { get; set; }
        public string Channel { get; set; }
        public DateTime PayTime { get; set; }
        public int CurrentStage { get; set; }

    }
}
