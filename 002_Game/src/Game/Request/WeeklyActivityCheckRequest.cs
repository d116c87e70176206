/*
 * Sends the inherited token and role id and nothing else.
 */
namespace Game.Request
{ 
	public class WeeklyActivityCheckRequest : RoleRequestBase
	{
		
	}
}
