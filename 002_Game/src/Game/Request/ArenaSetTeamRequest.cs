/*
 * Role request carrying the full list of arena team members.
 */
using System.Collections.Generic;
using Game.Model;

namespace Game.Request
{ 
    public class ArenaSetTeamRequest : RoleRequestBase
    {
	    public List<ArenaTeamMember> Team;
	    
    }
}
