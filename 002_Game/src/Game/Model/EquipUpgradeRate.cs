/*
 * Config record pairing a rarity with an integer rate.
 */
namespace Game.Model
{
	public class EquipUpgradeRate
	{
		public Rare Rare;
		public int Rate;
	}
}
