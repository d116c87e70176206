/*
 * Declares a CmdBase command pairing the weekly activity finish request and response types under
 * RequestCode.WeeklyActivityFinish.
 */
using Game.Enum;
using Game.Respone;
using HotFix_Project;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class WeeklyActivityFinishCmd : CmdBase<WeeklyActivityFinishRequest, WeeklyActivityFinishRespone> 
    {
        protected override RequestCode Code => RequestCode.WeeklyActivityFinish;
    }
}
