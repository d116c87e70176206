/*
 * Its payload is only the inherited token and role id.
 */
namespace Game.Request
{ 
	public class CastleGainRequest : RoleRequestBase
	{
		
	}
}
