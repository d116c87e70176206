/*
 * Item setting that adds coin and arena-coin prices to the Guid, rarity and race.
 */
namespace Game.Model
{ 
    public class EquipSetting : ItemSetting
    {
	    public int CoinPrice;
	    public int ArenaCoinPrice;
    }
}
