/*
 * Binds the debug adventure request and response types to the DebugAdventure request code for
 * sending.
 */
using Game.Enum;
using Game.Request;
using Game.Respone;

namespace HotFix_Project.Network.Cmd
{
    public class DebugAdventureCmd : CmdBase<DebugAdventureRequest, DebugAdventureRespone>
    {
        protected override RequestCode Code => RequestCode.DebugAdventure;

        public DebugAdventureCmd()
        {
        }
    }
}
