/*
 * Role request naming a boss Guid and the hero ids to sweep with.
 */
using System.Collections.Generic;

namespace Game.Request
{ 
    public class BattleSweepRequest : RoleRequestBase
    {
	    public string BossGuid;
	    public List<string> HeroIds;
	    
    }
}
