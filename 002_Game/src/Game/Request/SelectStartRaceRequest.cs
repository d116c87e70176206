/*
 * Role request carrying the Race value chosen to start with.
 */
using Game.Model;

namespace Game.Request
{ 
    public  class SelectStartRaceRequest : RoleRequestBase
    {
        public Race StartRace;
    }
}
