/*
 * Debug role request naming an object item by its type and Guid.
 */
using Game.Model;

namespace Game.Request
{ 
    public class DebugGetObjectItemRequest : RoleRequestBase
    {
	    public ObjectItemType Type;
	    public string Guid;
	    
    }
}
