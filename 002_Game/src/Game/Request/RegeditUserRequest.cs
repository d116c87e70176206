/*
 * Builds on the token-only base, so it has no role id; it carries user name and password strings.
 */
namespace Game.Request
{ 
	public class RegeditUserRequest : RequestBase
	{
		public string UserName;
		public string Password;
	}
}
