/*
 * Role request naming the arena shop item to buy by its id.
 */
namespace Game.Request
{
	public class BuyArenaShopItemsRequest : RoleRequestBase
	{
		public string ShopItemId;
	}
}
