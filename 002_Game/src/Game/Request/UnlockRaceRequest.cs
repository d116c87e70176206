/*
 * Role request naming the Race value to unlock.
 */
using Game.Model;

namespace Game.Request
{ 
    public class UnlockRaceRequest : RoleRequestBase
    {
        public Race TargetRace;
    }
}
