/*
 * Debug request with no fields beyond the token and role id.
 */
namespace Game.Request
{
	public class DebugRefreshTaskRequest : RoleRequestBase
	{
	}
}
