/*
 * Declares a CmdBase command pairing the change equip request and response under
 * RequestCode.HeroChangeEquip.
 */
using Game.Enum;
using Game.Respone;
using Game.Request;

namespace HotFix_Project.Network.Cmd
{
    public class HeroChangeEquipCmd : CmdBase<HeroChangeEquipRequest, HeroChangeEquipRespone> 
    {
        protected override RequestCode Code => RequestCode.HeroChangeEquip;
      
    }
}
