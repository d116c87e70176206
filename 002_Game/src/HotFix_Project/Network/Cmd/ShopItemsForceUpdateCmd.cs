/*
 * Declares a CmdBase command pairing the shop items force update request and response under
 * RequestCode.ShopItemsForceUpdate.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class ShopItemsForceUpdateCmd : CmdBase<ShopItemsForceUpdateRequest, ShopItemsForceUpdateRespone> 
    {
        protected override RequestCode Code => RequestCode.ShopItemsForceUpdate;
    }
}
