/*
 * Field-free role request; only the token and role id are sent.
 */
namespace Game.Request
{
	public class CheckShopItemsRequest : RoleRequestBase
	{
	}
}
