/*
 * Role request naming a stage and listing the battle entities that take part.
 */
using System.Collections.Generic;
using Game.Model;

namespace Game.Request
{ 
	public class BattleStartRequest : RoleRequestBase
	{
		public string StageId;
		public List<BattleEntity> BattleEntities;
	}
}
