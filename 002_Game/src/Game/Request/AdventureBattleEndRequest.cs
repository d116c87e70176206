/*
 * Role request reporting a chapter id and the list of chest ids gained.
 */
using System.Collections.Generic;

namespace Game.Request
{ 
	public class AdventureBattleEndRequest : RoleRequestBase
	{
		public string ChapterId;
		public List<string> GainChestId; 
	}
}
