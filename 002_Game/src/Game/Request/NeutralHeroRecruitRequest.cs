/*
 * Role request naming a hero to recruit and an int recruit type.
 */
namespace Game.Request
{ 
	public class NeutralHeroRecruitRequest : RoleRequestBase
	{
		public string RecruitHeroId;
		public int RecruitType;
	}
}
