/*
 * Has no fields of its own; only the inherited token and role id are sent.
 */
namespace Game.Request
{
	public class ShopArenaItemsForceUpdateRequest : RoleRequestBase
	{
	}
}
