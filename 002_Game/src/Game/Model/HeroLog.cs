/*
 * Snapshot of a hero's id, star and level with a separate count; the second constructor copies
 * them from a HeroData.
 */
namespace Game.Model
{

    public class HeroLog
    {
        public string HeroId;
        public int Star;
        public int Level;
        public int Count;

        public HeroLog()
        {
        }
        public HeroLog(HeroData heroData, int count)
        {
            HeroId = heroData.GuidId;
            Star = heroData.Star;
            Level = heroData.Lv;
            Count = count;
        }
    }

}
