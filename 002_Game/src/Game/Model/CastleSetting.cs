/*
 * Config record for one castle level of a race: an honor requirement plus coin, food, wood, soul
 * and bone amounts.
 */
namespace Game.Model
{ 
    public class CastleSetting
    {
        public string CastleId;
        
        public int Lv;
        public Race Race;
        
        public int HonorNeed;
        
        public int Coin;
        public int Food;
        public int Wood;
        public int Soul;
        public int Bone;
        
    }
}
