/*
 * Debug role request carrying one ValueItem, with its type and count together.
 */
using Game.Model;

namespace Game.Request
{ 
	public class DebugGetValueItemRequest : RoleRequestBase
	{
		public ValueItem ValueItem;
	}
}
