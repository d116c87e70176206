/*
 * Declares a CmdBase command pairing OpenShopChestRequest with its response under
 * RequestCode.OpenShopChest.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class OpenShopChestCmd : CmdBase<OpenShopChestRequest, OpenShopChestRespone> 
    {
        protected override RequestCode Code => RequestCode.OpenShopChest;
    }
}
