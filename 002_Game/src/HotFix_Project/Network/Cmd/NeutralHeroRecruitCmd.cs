using Game.Enum;
using Game.Respone;
using HotFix_Project.Network.Req;
using Game.Request;
using HotFix_Project.Network.Contract;

namespace HotFix_Project.Network.Cmd
{
    public class NeutralHeroRecruitCmd : CmdBase<NeutralHeroRecruitRequest, NeutralHeroRecruitRespone> 
    {
        protected override RequestCode Code => RequestCode.NeutralHeroRecruit;
    }
}
