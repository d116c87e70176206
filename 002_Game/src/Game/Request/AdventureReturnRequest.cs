/*
 * Role request carrying only the id of the leader to return.
 */
namespace Game.Request
{ 
	public class AdventureReturnRequest : RoleRequestBase
	{
		public string LeaderId;
	}
}
