/*
 * No fields of its own; it sends only the inherited token and role id.
 */
namespace Game.Request
{ 
	public class ArenaCheckRequest : RoleRequestBase
	{
		
	}
}
