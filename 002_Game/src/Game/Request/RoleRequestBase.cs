/*
 * Adds a string role id to the inherited token for requests tied to a role.
 */
namespace Game.Request
{ 
	public class RoleRequestBase : RequestBase
	{
        public string RoleId;

	}
}
