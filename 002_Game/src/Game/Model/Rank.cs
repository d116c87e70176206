/*
 * Ranking entry holding a player's position, identifier, nickname, score and current stage.
 */
using System;
using Newtonsoft.Json;

namespace Game.Model
{
    public class Rank : Entity
    {
        public int Index { get; set; }
        public string Guid { get; set; }
        public string NickName { get; set; }
        public int Score { get; set; }
        public int CurrentStage { get; set; }
    }

}
