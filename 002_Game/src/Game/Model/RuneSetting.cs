/*
 * Rune item setting that adds coin and arena-coin prices to the base fields.
 */
namespace Game.Model
{ 
	public class RuneSetting : ItemSetting
	{
		
		public int CoinPrice;
		public int ArenaCoinPrice;
	}
}
