/*
 * Role request reporting a stage battle's win flag, score, battle Guid and remaining entities.
 */
using System.Collections.Generic;
using Game.Model;

namespace Game.Request
{ 
	public class BattleEndRequest : RoleRequestBase
	{
		public bool Win;
		public string StageGuid;
		public string BattleGuid;
		public int Score;
		public List<BattleEntity> RemainEntities;
	}
}
