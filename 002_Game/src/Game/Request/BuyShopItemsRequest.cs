/*
 * Role request naming the regular shop item to buy by its id.
 */
namespace Game.Request
{ 
	public class BuyShopItemsRequest : RoleRequestBase
	{
		public string ShopItemId;
	}
}
