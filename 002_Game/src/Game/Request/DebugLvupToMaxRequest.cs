/*
 * Debug role request with a single string field, Ms.
 */
namespace Game.Request
{ 
	public class DebugLvupToMaxRequest : RoleRequestBase
	{
		public string Ms;
	}
}
