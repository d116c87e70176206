/*
 * The inherited token and role id are its whole payload.
 */
namespace Game.Request
{
	public class CheckArenaShopItemsRequest : RoleRequestBase
	{
	}
}
