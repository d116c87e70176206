/*
 * Declares a CmdBase command pairing HeroTrainingRequest with its response under
 * RequestCode.HeroTraining.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroTrainingCmd : CmdBase<HeroTrainingRequest, HeroTrainingRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroTraining;

    }
}
