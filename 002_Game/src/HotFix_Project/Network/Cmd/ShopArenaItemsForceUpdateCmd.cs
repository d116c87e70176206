/*
 * Declares a CmdBase command pairing the arena shop force update request and response under
 * RequestCode.ShopArenaItemsForceUpdate.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class ShopArenaItemsForceUpdateCmd : CmdBase<ShopArenaItemsForceUpdateRequest, ShopArenaItemsForceUpdateRespone> 
    {
        protected override RequestCode Code => RequestCode.ShopArenaItemsForceUpdate;

        
     
    }
}
