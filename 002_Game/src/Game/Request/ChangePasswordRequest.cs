/*
 * Declares no fields of its own; only the inherited token and role id travel.
 */
namespace Game.Request
{ 
	public class ChangePasswordRequest : RoleRequestBase
	{
		
	}
}
