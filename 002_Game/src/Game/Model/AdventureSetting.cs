/*
 * Config record keyed by race, chapter and stage, holding rewards and hero experience.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class AdventureSetting
	{
		public Race Race;
		public int Chapter;
		public int Stage;
		public List<AnyItem> Rewards;
		public int HeroGainExp;
	}
}
