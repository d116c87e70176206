/*
 * CheckShopItems response type that adds no members to ResponeBase.
 */
namespace Game.Respone
{
    public class CheckShopItemsRespone : ResponeBase
    {
    }
}
