/*
 * Places one hero, by id, at a numbered slot in the arena team.
 */
namespace Game.Model
{
    public class ArenaTeamMember
    {
        public string HeroId;
        public int PosIndex;
    }
}
