/*
 * Config record pairing a rarity with a diamond amount.
 */
namespace Game.Model
{
	public class HeroOverStartSetting
	{
		public Rare Rare;
		public int Diamond;
	}
}
