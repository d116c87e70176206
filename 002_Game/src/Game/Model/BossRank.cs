/*
 * A boss ranking record that links a role by Guid and by object, with stage, score, time, a
 * removal flag and lineup JSON.
 */
using System;
using ILRuntime.LitJson;
using Newtonsoft.Json;

namespace Game.Model
{
    public class BossRank : Entity
    {
        public bool RemoveMark { get; set; }
        public Guid RoleId { get; set; }
        public Role Role { get; set; }
        public string Stage { get; set; }
        public int Score { get; set; }       //排名积分，或者战力分数
        public DateTime Time { get; set; }

        public string HerosJson { get; set; }
    }
}
