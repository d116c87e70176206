/*
 * ResponeBase subclass for BuyArenaShopItems that declares no extra fields.
 */
namespace Game.Respone
{
    public class BuyArenaShopItemsRespone : ResponeBase
    {
    }
}
