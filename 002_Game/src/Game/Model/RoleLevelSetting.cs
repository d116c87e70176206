/*
 * Per-level record of the experience needed and the rewards for a role level.
 */
using System.Collections.Generic;

namespace Game.Model
{ 
	public class RoleLevelSetting
	{
		public int CurrentLv;
		public int ExpNeeded;
		public List<AnyItem> Rewards;
	}
}
