/*
 * Its payload is nothing beyond the inherited token and role id.
 */
namespace Game.Request
{ 
    public class ArenaForceUpdateRequest : RoleRequestBase
    {
        
    }
}
