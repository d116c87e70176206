/*
 * Declares a CmdBase command pairing the neutral hero recruit request and response under
 * RequestCode.NeutralHeroRecruit.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class NeutralHeroRecruitCmd : CmdBase<NeutralHeroRecruitRequest, NeutralHeroRecruitRespone> 
    {
        protected override RequestCode Code => RequestCode.NeutralHeroRecruit;
    }
}
