/*
 * Field-free ResponeBase subclass for the forced regular shop update.
 */
namespace Game.Respone
{ 
	public class ShopItemsForceUpdateRespone : ResponeBase
	{
	}
}
