/*
 * Config record giving an entry's hero experience gain and reward items, keyed by Guid.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class AdventureEnemySetting
	{
		public string Guid;
		public int HeroGainExp;
		public List<AnyItem> Rewards;
	}
}
