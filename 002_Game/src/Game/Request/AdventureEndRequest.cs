/*
 * Role request ending a leader's adventure, with chest ids and an extra-cost flag.
 */
using System.Collections.Generic;
using Game.Model;

namespace Game.Request
{
	public class AdventureEndRequest : RoleRequestBase
	{
		public string LeaderId;
		public bool Additional;////是否花钻石
		public List<string> ChestId;
	}
}
