/*
 * Config record linking a win count to a list of reward items.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class ArenaRewardSetting
	{
		public string Guid;
		public int WinTimes;
		public List<AnyItem> AnyItems;
	}
}
