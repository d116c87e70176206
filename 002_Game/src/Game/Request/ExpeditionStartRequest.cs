/*
 * Role request pairing a castle id and an expedition id with a list of hero ids.
 */
using System.Collections.Generic;

namespace Game.Request
{ 
	public class ExpeditionStartRequest : RoleRequestBase
	{
		public string CastleId;
		public string ExpeditionId;
		public List<string> ExpeditionHeros;
	}
}
