/*
 * Declares a CmdBase command pairing HeroUpgradeRequest with its response under
 * RequestCode.HeroUpgrade.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroUpgradeCmd : CmdBase<HeroUpgradeRequest, HeroUpgradeRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroUpgrade;


    }
}
