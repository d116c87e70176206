/*
 * Carries no data beyond the inherited token and role id.
 */
namespace Game.Request
{ 
    public class CheckFatigueRequest : RoleRequestBase
    {
        
    }
}
