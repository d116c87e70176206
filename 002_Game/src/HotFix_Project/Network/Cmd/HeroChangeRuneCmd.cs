/*
 * Declares a CmdBase command pairing the change rune request and response under
 * RequestCode.HeroChangeRune.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroChangeRuneCmd : CmdBase<HeroChangeRuneRequest, HeroChangeRuneRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroChangeRune;
    }
}
