/*
 * Declares a CmdBase command pairing the neutral hero check request and response under
 * RequestCode.NeutralHeroCheck.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;


namespace HotFix_Project.Network.Cmd
{
    public class NeutralHeroCheckCmd : CmdBase<NeutralHeroCheckRequest, NeutralHeroCheckRespone> 
    {
        protected override RequestCode Code => RequestCode.NeutralHeroCheck;

        
    }
}
