/*
 * Subclass of ResponeBase for BuyShopItems with no members of its own.
 */
namespace Game.Respone
{
    public class BuyShopItemsRespone : ResponeBase
    {
    }
}
