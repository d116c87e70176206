/*
 * Sends only the inherited token and role id.
 */
namespace Game.Request
{ 
	public class NeutralHeroCheckRequest : RoleRequestBase
	{
		
	}
}
