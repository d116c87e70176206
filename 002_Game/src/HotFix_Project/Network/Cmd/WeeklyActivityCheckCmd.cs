/*
 * Declares a CmdBase command pairing the weekly activity check request and response under
 * RequestCode.WeeklyActivityCheck.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class WeeklyActivityCheckCmd : CmdBase<WeeklyActivityCheckRequest, WeeklyActivityCheckRespone> 
    {
        protected override RequestCode Code => RequestCode.WeeklyActivityCheck;
    }
}
