/*
 * Field-free role request; its payload is the token and role id.
 */
namespace Game.Request
{ 
	public class ShopItemsForceUpdateRequest : RoleRequestBase
	{
	}
}
