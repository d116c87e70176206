/*
 * Describes one arena opponent: identity, score, level, race, hero lineup, and flags for defeated,
 * fought and currently fighting.
 */
using System.Collections.Generic;

namespace Game.Model
{
    public class ArenaOpponent
    {
        public long UserId;
        public string UserGuid;
        public string NickName;
        public int Score;
        public int Lv;
        public string Icon;
        public bool Defeated;
        public bool Fought;
        public bool Fighting;
        public Race Race;
        public List<HeroData> Heros;
    }
}
