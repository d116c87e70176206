/*
 * Pairs a hero id with an integer battle count.
 */
namespace Game.Model
{
    public class BattleEntity
    {
        public string HeroId;
        public int BattleCount;
    }
}
