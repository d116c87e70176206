/*
 * Global config holding the free-chest weighted range and the arena win and loss rewards.
 */
using System.Collections.Generic;

namespace Game.Model
{
	public class GameSetting
	{
		public List<RateAnyItem> FreeChestRandomRange;
		public List<AnyItem> ArenaWinRewards;
		public List<AnyItem> ArenaLoseRewards;
	}
}
