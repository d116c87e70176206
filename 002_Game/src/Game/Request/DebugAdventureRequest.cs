/*
 * Request data naming the race, chapter and stage that a debug adventure call targets.
 */
using Game.Enum;
using Game.Model;

namespace Game.Request
{
    public class DebugAdventureRequest:RoleRequestBase
    {
        public Game.Model.Race TargetRace;
        public int TargetChapter;
        public int TargetStage;
    }
}
