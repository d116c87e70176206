/*
 * Adds nothing to RoleRequestBase; only the token and role id are sent.
 */
namespace Game.Request
{ 
	public class CheckFreeChestRequest : RoleRequestBase
	{
		
	}
}
