/*
 * Field-free ResponeBase subclass for the forced arena shop update.
 */
namespace Game.Respone
{ 
    public class ShopArenaItemsForceUpdateRespone : ResponeBase
    {
        
    }
}
